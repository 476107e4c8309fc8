/*
 * Supplies the Oracle-specific parts of schema reading, as overrides of SchemaBuilder hooks. The
 * first is a catalogue query that lists every column of the tables owned by a schema, with flags
 * for nullability and key constraints. The second is a mapping from Oracle type names to .NET
 * types.
 */
using System;

namespace MiveRo.Framework.Data.Metadata
{
    public class OracleSchemaBuilder : SchemaBuilder
    {
        public OracleSchemaBuilder()
            : base()
        {

        }

        public OracleSchemaBuilder(string sConnectionString)
            : base(sConnectionString)
        {
        }

        protected override string GetTablesNamesQuery(DatabaseSchema oSchema)
        {
            // The owner is upper-cased because Oracle stores unquoted names that way. Single
            // quotes are doubled so that a name such as O'X stays inside the string literals
            // below.
            string sOwner = oSchema.SchemaName.ToUpper().Replace("'", "''");
            // Returns one row per column of all_tab_columns for the owner. Each constraint flag
            // runs a correlated subquery that joins all_cons_columns to all_constraints on
            // constraint name for the same table and column. DECODE then turns a found type ('P',
            // 'R' or 'U') into 1 and no match into 0.
            return "SELECT all_tab_columns.table_name,all_tab_columns.column_name,all_tab_columns.data_type,"+
                    "DECODE(all_tab_columns.nullable, 'Y',1,0)  as IsNullable,"+
                    "DECODE((SELECT b.constraint_type FROM all_cons_columns a, all_constraints b WHERE a.owner = '" + sOwner + "' and a.constraint_name = b.constraint_name and b.constraint_type = 'P' AND a.table_name = all_tab_columns.table_name AND a.column_name = all_tab_columns.column_name and rownum = 1), 'P', 1, 0) as IsPrimaryKey,"+
                    "DECODE((SELECT b.constraint_type FROM all_cons_columns a, all_constraints b WHERE a.owner = '" + sOwner + "' and a.constraint_name = b.constraint_name and b.constraint_type = 'R' AND a.table_name = all_tab_columns.table_name AND a.column_name = all_tab_columns.column_name and rownum = 1), 'R', 1, 0) as IsForeignKey,"+
                    "DECODE((SELECT b.constraint_type FROM all_cons_columns a, all_constraints b WHERE a.owner = '" + sOwner + "' and a.constraint_name = b.constraint_name and b.constraint_type = 'U' AND a.table_name = all_tab_columns.table_name AND a.column_name = all_tab_columns.column_name and rownum = 1), 'U', 1, 0) as HasUniqueConstraint,"+
                    "DECODE((select sequence_name from all_sequences where sequence_owner = '" + sOwner + "' and rownum = 1), null, 0, 0) as IsIdentity "+
                    "FROM all_tab_columns WHERE all_tab_columns.owner = '" + sOwner + "'";
        }

        /// <summary>
        /// Restituisce la tipo che descrive meglio la tipologia di colonna indicata
        /// </summary>
        protected override Type GetColumnType(string sTypeName, bool bIsNullable)
        {
            // Matching ignores case. Numeric and date types become Nullable<> when the column
            // allows nulls, while strings and byte arrays do not, and any unlisted type name falls
            // back to object; e.g. a nullable NUMBER gives decimal?, and XMLTYPE gives object.
            if (sTypeName.ToUpper() == "CHAR" || sTypeName.ToUpper() == "NCHAR" ||
                sTypeName.ToUpper() == "CLOB" || sTypeName.ToUpper() == "NCLOB" ||
                sTypeName.ToUpper() == "VARCHAR2" || sTypeName.ToUpper() == "NVARCHAR2")
                return typeof(string);

            if (sTypeName.ToUpper() == "NUMBER" || sTypeName.ToUpper() == "FLOAT")
                if (bIsNullable)
                    return typeof(Nullable<decimal>);
                else
                    return typeof(decimal);

            if (sTypeName.ToUpper() == "DATE" || sTypeName.ToUpper() == "TIMESTAMP")
                if (bIsNullable)
                    return typeof(Nullable<DateTime>);
                else
                    return typeof(DateTime);

            if (sTypeName.ToUpper() == "LONG" || sTypeName.ToUpper() == "BLOB" || sTypeName.ToUpper() == "BFILE" ||
                sTypeName.ToUpper() == "RAW" || sTypeName.ToUpper() == "LONG RAW")
                return typeof(byte[]);

            if (sTypeName.ToUpper() == "ROWID" || sTypeName.ToUpper() == "UROWID")
                if (bIsNullable)
                    return typeof(Nullable<decimal>);
                else
                    return typeof(decimal);

            return typeof(object);
        }
    }
}
