/*
 * SQL builder variant for RetriveTables: it supplies a query over the INFORMATION_SCHEMA views and
 * a mapping from type names to CLR types, passing connection strings straight to the base.
 */
using System;

namespace MiveRo.Framework.Data.Metadata
{
	public class SqlSchemaBuilder : SchemaBuilder
	{
		public SqlSchemaBuilder()
			: base()
		{ }

		public SqlSchemaBuilder(string sConnectionString)
			: base(sConnectionString)
		{ }


		/// <summary>
		/// Joins INFORMATION_SCHEMA.TABLES to COLUMNS on table name, keeps base tables except three
		/// named ones, orders by table name, and returns table name, table schema, column name,
		/// data type and the nullability text.
		/// </summary>
		protected override string GetTablesNamesQuery(DatabaseSchema oSchema)
		{
			return @"SELECT 
						INFORMATION_SCHEMA.TABLES.TABLE_NAME, 
						INFORMATION_SCHEMA.TABLES.TABLE_SCHEMA, 
						INFORMATION_SCHEMA.COLUMNS.column_name,
						INFORMATION_SCHEMA.COLUMNS.data_type, 
						INFORMATION_SCHEMA.COLUMNS.is_nullable as IsNullable

					FROM INFORMATION_SCHEMA.TABLES 
						INNER JOIN INFORMATION_SCHEMA.COLUMNS ON INFORMATION_SCHEMA.COLUMNS.TABLE_NAME 
								 = INFORMATION_SCHEMA.TABLES.TABLE_NAME 

					WHERE
						INFORMATION_SCHEMA.TABLES.TABLE_NAME != 'dtproperties' AND 
						INFORMATION_SCHEMA.TABLES.TABLE_NAME != 'sysconstraints' AND 
						INFORMATION_SCHEMA.TABLES.TABLE_NAME != 'syssegments' AND 
						INFORMATION_SCHEMA.TABLES.TABLE_TYPE = 'BASE TABLE'
					ORDER BY TABLE_NAME ASC";

		}


		/// <summary>
		/// Compares upper-cased names, so case does not matter: character and large text names give
		/// string, NUMBER and FLOAT decimal, DATE and TIMESTAMP DateTime, LONG and binary or file
		/// names byte[], ROWID and UROWID decimal, anything else object.
		/// </summary>
		protected override Type GetColumnType(string sTypeName, bool bIsNullable)
		{
			//- VARCHAR2(size [BYTE | CHAR])
			//- NVARCHAR2(size)
			//- NUMBER
			//- NUMBER(p,s)
			//- FLOAT
			//- FLOAT(p)
			//- DATE
			//- LONG
			//- BLOB
			//- CLOB
			//- NCLOB
			//- BFILE
			//- RAW
			//- LONG RAW
			//- ROWID
			//- UROWID
			//- TIMESTAMP

			if (sTypeName.ToUpper() == "CHAR" ||
				sTypeName.ToUpper() == "NCHAR" ||
				sTypeName.ToUpper() == "CLOB" ||
				sTypeName.ToUpper() == "NCLOB" ||
				sTypeName.ToUpper() == "VARCHAR2" ||
				sTypeName.ToUpper() == "NVARCHAR2")
			{
				return typeof(string);
			}

			if (sTypeName.ToUpper() == "NUMBER" ||
				sTypeName.ToUpper() == "FLOAT")
			{
				// Only value types react to bIsNullable: for example a nullable NUMBER gives
				// decimal?, a non-nullable one decimal.
				if (bIsNullable == true)
					return typeof(decimal?);
				else
					return typeof(decimal);
			}

			if (sTypeName.ToUpper() == "DATE" ||
				sTypeName.ToUpper() == "TIMESTAMP")
			{
				if (bIsNullable == true)
					return typeof(DateTime?);
				else
					return typeof(DateTime);
			}

			if (sTypeName.ToUpper() == "LONG" ||
				sTypeName.ToUpper() == "BLOB" ||
				sTypeName.ToUpper() == "BFILE" ||
				sTypeName.ToUpper() == "RAW" ||
				sTypeName.ToUpper() == "LONG RAW")
			{
				return typeof(byte[]);
			}


			if (sTypeName.ToUpper() == "ROWID" ||
				sTypeName.ToUpper() == "UROWID")
			{
				if (bIsNullable == true)
					return typeof(decimal?);
				else
					return typeof(decimal);
			}


			return typeof(object);
		}
	}
}
