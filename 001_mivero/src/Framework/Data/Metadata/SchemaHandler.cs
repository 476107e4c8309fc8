/*
 * Moves a DatabaseSchema between XML files and memory, builds a schema from the registered entity
 * handlers, and writes a readable text dump of a schema. ReadSchema and WriteSchema use
 * XmlSerializer over DatabaseSchema, so the file layout follows how that type serializes.
 * InferSchemaFromEntities walks EntityHandler.EntityHandlers, resolves each handler's entity type,
 * and lets ReflectionHelper add tables and relations into one schema shared across all handlers.
 * DumpSchema only reads the schema and lists tables with their columns, then relations with their
 * tables and column pairs.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using MiveRo.Framework.Data.Reflection;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Metadata
{
    public class SchemaHandler
    {
        public static DatabaseSchema ReadSchema(string sDBSchemaFile)
        {
            XmlSerializer oSerializer = new XmlSerializer(typeof(DatabaseSchema));
            DatabaseSchema oSchema = null;
            // With DtdProcessing.Prohibit, a file that contains a DOCTYPE makes reading throw.
            // With a null XmlResolver, external resources are not fetched.
            XmlReaderSettings oSettings = new XmlReaderSettings();
            oSettings.DtdProcessing = DtdProcessing.Prohibit;
            oSettings.XmlResolver = null;

            using (TextReader reader = new StreamReader(sDBSchemaFile))
            using (XmlReader xmlReader = XmlReader.Create(reader, oSettings))
            {
                // The as-cast gives null when the deserialized root is not a DatabaseSchema.
                oSchema = oSerializer.Deserialize(xmlReader) as DatabaseSchema;
            }

            return oSchema;
        }

        /// <summary>
        /// StreamWriter on a path creates the file or overwrites an existing one.
        /// </summary>
        public static void WriteSchema(string sDBSchemaFile, DatabaseSchema oSchema)
        {
            XmlSerializer oSerializer = new XmlSerializer(typeof(DatabaseSchema));

            using (TextWriter writer = new StreamWriter(sDBSchemaFile))
            {
                oSerializer.Serialize(writer, oSchema);
            }
        }

        /// <summary>
        /// Infers the metadata from Ientitytype data handlers
        /// </summary>
        public static DatabaseSchema InferSchemaFromEntities()
        {
            DatabaseSchema oSchema = new DatabaseSchema();
            IEntityHandler oHandler;
            System.Type oEntityType;
            BusinessEntity oEntity;

            // One pass per registered handler; a handler whose entity type cannot be found adds
            // nothing.
            foreach (string k in EntityHandler.EntityHandlers.Keys)
            {
                oHandler = EntityHandler.EntityHandlers[k];

                // The entity type is taken from the handler class through reflection first. Only
                // when that gives null is a new entity created and its runtime type used.
                oEntityType = ReflectionHelper.GetHandledType(oHandler.GetType());

                if (oEntityType == null)
                {
                    oEntity = oHandler.NewObject();
                    if (oEntity != null)
                        oEntityType = oEntity.GetType();
                }

                if (oEntityType != null)
                {
                    // Both calls add into oSchema, which builds up across all handlers.
                    ReflectionHelper.BuildTableFromType(oSchema, oEntityType);
                    ReflectionHelper.BuildRelationsFromType(oSchema, oEntityType);
                }
            }

            return oSchema;
        }

        public static void DumpSchema(DatabaseSchema oSchema, string sPath)
        {
            using (TextWriter textWriter = File.CreateText(sPath))
            {
                textWriter.WriteLine("*** TABLES ***");
                foreach (string k in oSchema.Tables.Keys)
                {
                    textWriter.WriteLine(k + ":");

                    foreach (string ck in oSchema.Tables[k].Columns.Keys)
                    {
                        // Primary-key columns get a PK marker, printed as Name(Type,PK); other
                        // columns print as Name(Type).
                        if (oSchema.Tables[k].Columns[ck].IsPrimaryKey)
                        {
                            textWriter.WriteLine(string.Format("{0}({1},PK)", oSchema.Tables[k].Columns[ck].ColumnName, oSchema.Tables[k].Columns[ck].ColumnType));
                        }
                        else
                        {
                            textWriter.WriteLine(string.Format("{0}({1})", oSchema.Tables[k].Columns[ck].ColumnName, oSchema.Tables[k].Columns[ck].ColumnType));
                        }
                    }

                    textWriter.WriteLine();
                }

                textWriter.WriteLine();
                textWriter.WriteLine();

                textWriter.WriteLine("*** RELATIONS ***");
                foreach (string k in oSchema.Relations.Keys)
                {
                    textWriter.WriteLine(k);

                    // Parent and child tables are looked up by the names stored in the relation.
                    // When a lookup gives null, the dump prints <null> in place of the table name.
                    Table parentTable = oSchema.Tables[oSchema.Relations[k].ParentTable];
                    Table childTable = oSchema.Tables[oSchema.Relations[k].ChildTable];

                    string parentTableName = "<null>";
                    string childTableName = "<null>";

                    if (parentTable != null)
                        parentTableName = parentTable.TableName;

                    if (childTable != null)
                        childTableName = childTable.TableName;

                    textWriter.WriteLine("Parent table:" + parentTableName);
                    textWriter.WriteLine("Child table:" + childTableName);

                    // Each related column pair is printed as left=right on its own line.
                    foreach (ColumnsPair cp in oSchema.Relations[k].RelatedColumns)
                    {
                        textWriter.WriteLine(string.Format("{0}={1}", cp.LeftColumn, cp.RightColumn));
                    }

                    textWriter.WriteLine();
                }
            }
        }
    }
}
