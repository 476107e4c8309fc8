/*
 * Reads a database's structure into a DatabaseSchema over one OleDbConnection. RetriveSchema
 * copies the OLE DB schema rowsets for one schema into a MetaSchema dataset via RetriveMetaSchema,
 * then builds Table, Column and Relation entries from them; RetriveTables runs a subclass's
 * GetTablesNamesQuery and maps type names through the virtual string overload of GetColumnType.
 * Whenever they read, both open the connection and close it before returning.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data._Metadata;

namespace MiveRo.Framework.Data.Metadata
{
	public class SchemaBuilder
	{
		private OleDbConnection m_oConnection;

		public SchemaBuilder()
		{
			m_oConnection = new OleDbConnection();
		}

		public SchemaBuilder(string sConnectionString)
		{
			m_oConnection = new OleDbConnection(sConnectionString);
		}


		/// <summary>
		/// Returns null when there is no connection or connection string; otherwise fills a new
		/// MetaSchema with six rowsets for the named schema and closes the connection whether or
		/// not reading succeeded.
		/// </summary>
		protected virtual MetaSchema RetriveMetaSchema(string sSchemaName)
		{
			if (m_oConnection == null)
				return null;

			if (string.IsNullOrEmpty(m_oConnection.ConnectionString))
				return null;

			MetaSchema oSchema = new MetaSchema();

			try
			{
				// Each restriction array below follows its rowset's OLE DB restriction order, with
				// null meaning no filter; the tables one keeps only objects of type TABLE in
				// sSchemaName.
				m_oConnection.Open();

				//Tables
				DataTable odtTbls = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, sSchemaName, null, "TABLE" });
				oSchema._Tables.Merge(odtTbls, false);

				//Columns
				DataTable odtCols = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, sSchemaName, null, null });
				oSchema.Columns.Merge(odtCols, false);

				//Primary Keys
				DataTable odtPKey = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, sSchemaName, null });
				oSchema.Primary_Keys.Merge(odtPKey, false);

				//Foreign Keys
				DataTable odtFKey = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Foreign_Keys, new object[] { null, sSchemaName, null, null, sSchemaName, null });
				// These restrictions set the schema on both the primary key side and the foreign
				// key side, so only keys within sSchemaName are read.
				oSchema.Foreign_Keys.Merge(odtFKey, false);

				//Procedures
				DataTable odtProc = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Procedures, new object[] { null, sSchemaName, null, null });
				oSchema.Procedures.Merge(odtProc, false);

				//Procedures Parameters
				DataTable odtProcPar = m_oConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Procedure_Parameters, new object[] { null, sSchemaName, null, null });
				oSchema.Procedure_Parameters.Merge(odtProcPar, false);
			}
			finally
			{
				// Close does nothing on a connection that is not open, so this also covers a
				// failed Open.
				m_oConnection.Close();
			}

			return oSchema;
		}


		/// <summary>
		/// Rebuilds the tables from scratch, and resets the column pairs of each relation it
		/// fills, so calling it again does not repeat them.
		/// </summary>
		public virtual void RetriveSchema(DatabaseSchema oSchema)
		{
			//Retrieve
			MetaSchema oMetaSchema = RetriveMetaSchema(oSchema.SchemaName);

			//Clear
			oSchema.Tables.Clear();

			//Adding Tables
			foreach (MetaSchema.TablesRow oTableRow in oMetaSchema._Tables.Rows)
				oSchema.GetTable(oTableRow.TABLE_NAME);

			//Adding Columns
			foreach (MetaSchema.ColumnsRow oColumn in oMetaSchema.Columns.Rows)
			{
				// The columns rowset is not limited to type TABLE, so a column of any other object
				// still creates a Table here, because GetTable adds missing names.
				Table oTable = oSchema.GetTable(oColumn.TABLE_NAME);

				Column oDbColumn = new Column();
				oDbColumn.ColumnName = oColumn.COLUMN_NAME;
				// Example: an Integer column that allows nulls becomes int?, a non-nullable one
				// int.
				oDbColumn.ColumnType = GetColumnType(oColumn.DATA_TYPE, oColumn.IS_NULLABLE);
				oDbColumn.IsPrimaryKey = false;

				oTable.Columns.Add(oDbColumn.ColumnName, oDbColumn);
			}

			//Adding Primary Keys
			foreach (MetaSchema.Primary_KeysRow oPrimaryKey in oMetaSchema.Primary_Keys.Rows)
			{
				Table oTable = oSchema.GetTable(oPrimaryKey.TABLE_NAME);

				// Found by name among the columns added in the loop above, which is why primary
				// keys are processed after columns.
				Column oDbColumn = oTable.Columns[oPrimaryKey.COLUMN_NAME];
				oDbColumn.IsPrimaryKey = true;
			}

			//Adding Foreign Keys
			List<string> oFilledRelations = new List<string>();
			// Relations are not cleared with the tables, so existing relations persist across
			// calls and only those met again are refreshed.
			foreach (MetaSchema.Foreign_KeysRow oForeignKey in oMetaSchema.Foreign_Keys.Rows)
			{
				// Named parent_child, so two foreign keys between the same pair of tables fold
				// into one relation.
				string sRelationName = string.Format("{0}_{1}", oForeignKey.PK_TABLE_NAME, oForeignKey.FK_TABLE_NAME);

				Relation oRelation = oSchema.GetRelation(sRelationName);

				// The first row for a name in this call wipes its old pairs; later rows of a
				// multi-column key append.
				if (!oFilledRelations.Contains(sRelationName))
				{
					oFilledRelations.Add(sRelationName);
					oRelation.RelatedColumns.Clear();
				}

				oRelation.ParentTable = oForeignKey.PK_TABLE_NAME;
				oRelation.ChildTable = oForeignKey.FK_TABLE_NAME;

				// Left holds the parent's key column and right the child's referencing column.
				ColumnsPair oColPair = new ColumnsPair();
				oColPair.LeftColumn = oForeignKey.PK_COLUMN_NAME;
				oColPair.RightColumn = oForeignKey.FK_COLUMN_NAME;

				oRelation.RelatedColumns.Add(oColPair);
			}
		}


		/// <summary>
		/// Map from OleDb.OleDbType type to CLR type. Many many informations lost in conversion bur better than a TypeName fron the DB
		/// </summary>
		private Type GetColumnType(int iTypeId, bool bIsNullable)
		{
			//Oracle Type : http://docs.oracle.com/cd/B28359_01/win.111/b32009/featOraCommand.htm%23sthref1610

			OleDbType oType = (OleDbType)iTypeId;
			// The type code is cast to OleDbType; value types become Nullable when the column
			// allows nulls, while string, byte[] and object ignore the flag.
			switch (oType)
			{
				case OleDbType.Empty: return typeof (object);
				case OleDbType.SmallInt: return (bIsNullable) ? typeof (short?) : typeof (short);
				case OleDbType.Integer: return (bIsNullable) ? typeof (int?) : typeof (int);
				case OleDbType.Single: return (bIsNullable) ? typeof (float?) : typeof (float);
				case OleDbType.Double: return (bIsNullable) ? typeof (double?) : typeof (double);
				case OleDbType.Currency: return (bIsNullable) ? typeof (decimal?) : typeof (decimal);
				case OleDbType.Date: return (bIsNullable) ? typeof (DateTime?) : typeof (DateTime);
				case OleDbType.BSTR: return typeof (string);
				case OleDbType.IDispatch: return typeof (object);
				case OleDbType.Error: return typeof(Exception);
				case OleDbType.Boolean: return (bIsNullable) ? typeof (bool?) : typeof (bool);
				case OleDbType.Variant: return typeof (object);
				case OleDbType.IUnknown: return typeof (object);
				case OleDbType.Decimal: return (bIsNullable) ? typeof (decimal?) : typeof (decimal);
				// TinyInt is signed and maps to sbyte; only UnsignedTinyInt maps to byte.
				case OleDbType.TinyInt: return (bIsNullable) ? typeof (sbyte?) : typeof (sbyte);
				case OleDbType.UnsignedTinyInt: return (bIsNullable) ? typeof(byte?) : typeof (byte);
				case OleDbType.UnsignedSmallInt: return (bIsNullable) ? typeof(ushort?) : typeof (ushort);
				case OleDbType.UnsignedInt: return (bIsNullable) ? typeof (uint?) : typeof (uint);
				case OleDbType.BigInt: return (bIsNullable) ? typeof(long?) : typeof (long);
				case OleDbType.UnsignedBigInt: return (bIsNullable) ? typeof(ulong?) : typeof (ulong);
				case OleDbType.Filetime: return (bIsNullable) ? typeof (DateTime?) : typeof (DateTime);
				case OleDbType.Guid: return (bIsNullable) ? typeof(Guid?) : typeof (Guid);
				case OleDbType.Binary: return typeof (byte[]);
				case OleDbType.Char: return typeof (string);
				case OleDbType.WChar: return typeof (string);
				case OleDbType.Numeric: return (bIsNullable) ? typeof (decimal?) : typeof (decimal);
				case OleDbType.DBDate: return (bIsNullable) ? typeof (DateTime?) : typeof (DateTime);
				case OleDbType.DBTime: return (bIsNullable) ? typeof (TimeSpan?) : typeof (TimeSpan);
				case OleDbType.DBTimeStamp: return (bIsNullable) ? typeof (DateTime?) : typeof (DateTime);
				case OleDbType.PropVariant: return typeof (object);
				case OleDbType.VarNumeric: return (bIsNullable) ? typeof (decimal?) : typeof (decimal);
				case OleDbType.VarChar: return typeof (string);
				case OleDbType.LongVarChar: return typeof (string);
				case OleDbType.VarWChar: return typeof (string);
				case OleDbType.LongVarWChar: return typeof (string);
				case OleDbType.VarBinary: return typeof (byte[]);
				case OleDbType.LongVarBinary: return typeof (byte[]);
				default: return typeof (object); 
			}
		}


		/// <summary>
		/// Rebuilds the tables from scratch. Any failure while reading empties oSchema.Tables and
		/// is passed on to the caller.
		/// </summary>
		public virtual void RetriveTables(DatabaseSchema oSchema)
		{
			if (m_oConnection == null)
				return;

			if (string.IsNullOrEmpty(m_oConnection.ConnectionString))
				return;

			// GetTablesNamesQuery and the string overload of GetColumnType both throw here unless
			// a subclass overrides them.
			string sQuery = GetTablesNamesQuery(oSchema);
			OleDbCommand oCmd = new OleDbCommand(sQuery, m_oConnection);

			OleDbDataReader oReader = null;
			Table oTable = null;

			try
			{
				// Opens only if needed, but the finally block closes the connection even when it
				// was already open on entry.
				if (m_oConnection.State != ConnectionState.Open)
					m_oConnection.Open();

				oReader = oCmd.ExecuteReader(CommandBehavior.Default);
				oSchema.Tables.Clear();

				if (oReader != null)
				{
					while (oReader.Read())
					{
						// The query must return, by ordinal, the table name, column name, type
						// name, a value convertible to bool for nullability and one for the
						// primary key flag.
						oTable = oSchema.GetTable(oReader.GetValue(0).ToString());

						Column oColumn = new Column();
						oColumn.ColumnName = oReader.GetValue(1).ToString();
						oColumn.ColumnType = GetColumnType(oReader.GetValue(2).ToString(), Convert.ToBoolean(oReader.GetValue(3)));
						oColumn.IsPrimaryKey = Convert.ToBoolean(oReader.GetValue(4));

						oTable.Columns.Add(oColumn.ColumnName, oColumn);
					}
				}
			}
			catch
			{
				oSchema.Tables.Clear();
				throw;
			}
			finally
			{
				if (oReader != null)
					oReader.Close();

				if (m_oConnection != null && m_oConnection.State == ConnectionState.Open)
					m_oConnection.Close();
			}
		}



		protected virtual string GetTablesNamesQuery(DatabaseSchema oSchema)
		{
			throw new Exception("The method or operation is not implemented.");
		}


		protected virtual Type GetColumnType(string sTypeName, bool bIsNullable)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
