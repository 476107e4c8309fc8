using System;
using System.Collections.Generic;
using System.Reflection;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Data.Metadata;
using mivero.Logger;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Reflection
{
    /// <summary>
    /// Classe di utility per le operazioni di reflection in fase di caricamento/update/delete dati
    /// </summary>
    public class ReflectionHelper
    {
        /// <summary>
        /// Ritorna il tipo di entità gestito dal EntityHandler specificato
        /// </summary>
        /// <param name="oHandlerType">Il tipo di EntityHandler specificato</param>
        /// <returns>L'oggetto Type</returns>
        public static Type GetHandledType(Type oHandlerType)
        {
            // Only the first EntityAttribute found, including inherited ones, decides the handled
            // type; a handler without the attribute yields null.
            object[] arrAttributes;

            arrAttributes = oHandlerType.GetCustomAttributes(typeof(EntityAttribute), true);
            if (arrAttributes != null && arrAttributes.Length > 0 && arrAttributes[0] is EntityAttribute)
            {
                return ((EntityAttribute)arrAttributes[0]).HandledType;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Ritorna l'attributo di tabella del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>L'attributo di tabella</returns>
        public static TableAttribute GetTableAttribute(Type oEntityType)
        {
            // Returns null when the type carries no TableAttribute, so callers must check before
            // using the result.
            object[] arrAttributes;

            arrAttributes = oEntityType.GetCustomAttributes(typeof(TableAttribute), true);
            if (arrAttributes != null && arrAttributes.Length > 0 && arrAttributes[0] is TableAttribute)
            {
                return (TableAttribute)arrAttributes[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Ritorna il nome della tabella del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>Il nome della tabella</returns>
        public static string GetTableName(Type oEntityType)
        {
            // Unlike GetTableAttribute, a type without TableAttribute yields an empty string
            // rather than null, so schema lookups receive an empty name instead of failing here.
            object[] arrAttributes;

            arrAttributes = oEntityType.GetCustomAttributes(typeof(TableAttribute), true);
            if (arrAttributes != null && arrAttributes.Length > 0 && arrAttributes[0] is TableAttribute)
            {
                return ((TableAttribute)arrAttributes[0]).Name;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Ritorna il nome della tabella del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>Il nome della tabella</returns>
        public static string[] GetUniqueTableName(Type oEntityType)
        {
            // Always a two-element array, schema first and table name second; both stay empty when
            // the attribute is missing, and the schema stays empty when the attribute has none.
            string[] arrParts = new string[] { string.Empty, string.Empty };

            object[] arrAttributes;

            arrAttributes = oEntityType.GetCustomAttributes(typeof(TableAttribute), true);
            if (arrAttributes != null && arrAttributes.Length > 0 && arrAttributes[0] is TableAttribute)
            {
                if (!string.IsNullOrEmpty(((TableAttribute)arrAttributes[0]).Schema))
                {
                    arrParts[0] = ((TableAttribute)arrAttributes[0]).Schema;
                }
                arrParts[1] = ((TableAttribute)arrAttributes[0]).Name;

                return arrParts;
            }
            else
            {
                return arrParts;
            }
        }

        /// <summary>
        /// Ritorna l'insieme di nomi di colonne caratterizzate come primary key del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>L'insieme della colonne appartenenti alla chiave primaria</returns>
        public static string[] GetPrimaryKeyColumns(Type oEntityType)
        {
            // Primary key columns come back in the order reflection returns the properties, which
            // is not guaranteed to match declaration order; callers pairing them with values must
            // match by name.
            List<string> oPrimaryKeyColumns = new List<string>();

            if (oEntityType != null)
            {
                // FlattenHierarchy with Instance only adds nothing beyond inherited public
                // instance properties, which GetProperties already returns, so keys declared on
                // base entities are included.
                foreach (PropertyInfo propertyInfo in oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy))
                {
                    object[] propAttributes = propertyInfo.GetCustomAttributes(typeof(ColumnAttribute), true);
                    if (propAttributes != null)
                    {
                        for (int j = 0; j < propAttributes.Length; j++)
                        {
                            if (((ColumnAttribute)propAttributes[j]).IsPrimaryKey)
                            {
                                oPrimaryKeyColumns.Add(((ColumnAttribute)propAttributes[j]).Name);
                            }
                        }
                    }
                }
            }

            return oPrimaryKeyColumns.ToArray();
        }

        /// <summary>
        /// Ritorna il Dictionary dei nomi delle colonne e delle proprietà del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>Il Dictionary dei nomi delle colonne e delle proprietà del tipo di entità specificato</returns>
        public static Dictionary<string, PropertyInfo> GetColumnProperties(Type oEntityType)
        {
            // A null type is logged as an exception and returns null rather than an empty
            // dictionary; the hints point at a missing [Entity] attribute or a NewObject override
            // returning the wrong type.
            if (oEntityType == null)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Exception, "Reflection-based GetColumnProperties argument is null"
                    , null, new string[] { "Verificare la presenza dell'attributo [Entity] sulla dichiarazione della classe", "Verificare l'implementazione dell'override del metodo NewObject()" });
                return null;
            }

            Dictionary<string, PropertyInfo> oColumnProperties = new Dictionary<string, PropertyInfo>();

            if (oEntityType != null)
            {
                PropertyInfo[] propertyInfos = oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                for (int i = 0; i < propertyInfos.Length; i++)
                {
                    object[] propAttributes = propertyInfos[i].GetCustomAttributes(typeof(ColumnAttribute), true);
                    if (propAttributes != null)
                    {
                        for (int j = 0; j < propAttributes.Length; j++)
                        {
                            string sColumnName = ((ColumnAttribute)propAttributes[j]).Name;
                            // Add throws ArgumentException if two properties map to the same
                            // column name, so column names must be unique within an entity,
                            // including inherited properties.
                            oColumnProperties.Add(sColumnName, propertyInfos[i]);
                        }
                    }

                    // Extern columns share the same dictionary as regular columns, so an extern
                    // name or alias equal to a regular column name also throws on Add.
                    object[] oExternColumnAttributes = propertyInfos[i].GetCustomAttributes(typeof(ExternColumnAttribute), true);
                    if (propAttributes != null)
                    {
                        for (int j = 0; j < oExternColumnAttributes.Length; j++)
                        {
                            string sColumnName = ((ExternColumnAttribute)oExternColumnAttributes[j]).Name;
                            string sColumnAlias = ((ExternColumnAttribute)oExternColumnAttributes[j]).Alias;

                            // The alias, when present, becomes the key instead of the column name;
                            // for example Name "DESCR" with Alias "CLI_DESCR" is keyed as
                            // "CLI_DESCR".
                            if (string.IsNullOrEmpty(sColumnAlias))
                            {
                                oColumnProperties.Add(sColumnName, propertyInfos[i]);
                            }
                            else
                            {
                                oColumnProperties.Add(sColumnAlias, propertyInfos[i]);
                            }
                        }
                    }
                }
            }

            return oColumnProperties;
        }

        /// <summary>
        /// Ritorna la lista degli attributi di colonna del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>La lista degli attributi di colonna del tipo di entità specificato</returns>
        public static List<ColumnAttribute> GetColumnAttributes(Type oEntityType)
        {
            if (oEntityType == null)
            {
                return null;
            }

            // One entry per ColumnAttribute, so a property with several column attributes appears
            // several times in the list.
            List<ColumnAttribute> oColumnAttributes = new List<ColumnAttribute>();

            if (oEntityType != null)
            {
                foreach (PropertyInfo propertyInfo in oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy))
                {
                    object[] arrColumnAttributes = propertyInfo.GetCustomAttributes(typeof(ColumnAttribute), true);
                    if (arrColumnAttributes != null)
                    {
                        for (int j = 0; j < arrColumnAttributes.Length; j++)
                        {
                            oColumnAttributes.Add((ColumnAttribute)arrColumnAttributes[j]);
                        }
                    }
                }
            }

            return oColumnAttributes;
        }

        /// <summary>
        /// Ritorna il Dictionary dei nomi delle proprietà e degli attributi di colonna del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>il Dictionary dei nomi delle proprietà e degli attributi di colonna del tipo di entità specificato</returns>
        public static Dictionary<string, ColumnAttribute> GetColumnsAttributesTable(Type oEntityType)
        {
            if (oEntityType == null)
            {
                return null;
            }

            // Keyed by property name, not column name; if a property carries several
            // ColumnAttributes the indexer keeps only the last one.
            Dictionary<string, ColumnAttribute> oColumnAttributes = new Dictionary<string, ColumnAttribute>();

            if (oEntityType != null)
            {
                PropertyInfo[] oProperties = oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                for (int i = 0; i < oProperties.Length; i++)
                {
                    object[] arrColumnAttributes = oProperties[i].GetCustomAttributes(typeof(ColumnAttribute), true);
                    if (arrColumnAttributes != null)
                    {
                        for (int j = 0; j < arrColumnAttributes.Length; j++)
                        {
                            oColumnAttributes[oProperties[i].Name] = (ColumnAttribute)arrColumnAttributes[j];
                        }
                    }
                }
            }

            return oColumnAttributes;
        }

        /// <summary>
        /// Ritorna il Dictionary dei nomi delle proprietà e degli attributi generator del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>il Dictionary dei nomi delle proprietà e degli attributi di generator del tipo di entità specificato</returns>
        public static Dictionary<string, GeneratorAttribute> GetGeneratorsAttributesTable(Type oEntityType)
        {
            if (oEntityType == null)
            {
                return null;
            }

            // Keyed by property name like the column table; properties without GeneratorAttribute
            // are simply absent, and with several only the last is kept.
            Dictionary<string, GeneratorAttribute> oGeneratorAttributes = new Dictionary<string, GeneratorAttribute>();

            if (oEntityType != null)
            {
                PropertyInfo[] oProperties = oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                for (int i = 0; i < oProperties.Length; i++)
                {
                    object[] arrGeneratorAttributes = oProperties[i].GetCustomAttributes(typeof(GeneratorAttribute), true);
                    if (arrGeneratorAttributes != null)
                    {
                        for (int j = 0; j < arrGeneratorAttributes.Length; j++)
                        {
                            oGeneratorAttributes[oProperties[i].Name] = (GeneratorAttribute)arrGeneratorAttributes[j];
                        }
                    }
                }
            }

            return oGeneratorAttributes;
        }


        /// <summary>
        /// Ritorna la lista degli attributi di colonna esterna del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>La lista degli attributi di colonna del tipo di entità specificato</returns>
        public static List<ExternColumnAttribute> GetExternColumnAttributes(Type oEntityType)
        {
            if (oEntityType == null)
            {
                return null;
            }

            List<ExternColumnAttribute> oExternColumnAttributes = new List<ExternColumnAttribute>();

            if (oEntityType != null)
            {
                foreach (PropertyInfo propertyInfo in oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy))
                {
                    object[] arrColumnAttributes = propertyInfo.GetCustomAttributes(typeof(ExternColumnAttribute), true);
                    if (arrColumnAttributes != null)
                    {
                        for (int j = 0; j < arrColumnAttributes.Length; j++)
                        {
                            oExternColumnAttributes.Add((ExternColumnAttribute)arrColumnAttributes[j]);
                        }
                    }
                }
            }

            return oExternColumnAttributes;
        }

        /// <summary>
        /// Ritorna il Dictionary dei nomi delle proprietà e degli attributi di colonna esterna del tipo di entità specificato
        /// </summary>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>il Dictionary dei nomi delle proprietà e degli attributi di colonna esterna del tipo di entità specificato</returns>
        public static Dictionary<string, ExternColumnAttribute> GetExternColumnAttributesTable(Type oEntityType)
        {
            if (oEntityType == null)
            {
                return null;
            }

            // Keyed by property name; a property with more than one ExternColumnAttribute keeps
            // only the last one seen.
            Dictionary<string, ExternColumnAttribute> oExternColumnAttributes = new Dictionary<string, ExternColumnAttribute>();

            if (oEntityType != null)
            {
                PropertyInfo[] oProperties = oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                for (int i = 0; i < oProperties.Length; i++)
                {
                    object[] arrColumnAttributes = oProperties[i].GetCustomAttributes(typeof(ExternColumnAttribute), true);
                    if (arrColumnAttributes != null)
                    {
                        for (int j = 0; j < arrColumnAttributes.Length; j++)
                        {
                            oExternColumnAttributes[oProperties[i].Name] = (ExternColumnAttribute)arrColumnAttributes[j];
                        }
                    }
                }
            }

            return oExternColumnAttributes;
        }

        /// <summary>
        /// Mediante reflection, ritorna il valore assunto dalla colonna identificata con il nome specificato
        /// all'interno dell'entità specificata
        /// </summary>
        /// <param name="oEntity">L'entità specificata</param>
        /// <param name="sColumnName">Il nome della colonna che si vuole ricercare</param>
        /// <returns>Il valore presente sulla colonna. Null se la colonna non viene trovata</returns>
        public static object GetValueOfColumn(BusinessEntity oEntity, string sColumnName)
        {
            // Returns null both when no column matches and when the matching property holds null,
            // so callers cannot tell the two cases apart.
            object oColumnValue = null;
            Type oEntityType = oEntity.GetType();
            // Plain GetProperties returns public instance and static properties, so results can
            // differ from the FlattenHierarchy lookups above on types with static column
            // properties.
            PropertyInfo[] propertyInfos = oEntityType.GetProperties();
            for (int i = 0; i < propertyInfos.Length; i++)
            {
                object[] propAttributes = propertyInfos[i].GetCustomAttributes(typeof(ColumnAttribute), true);
                if (propAttributes != null)
                {
                    for (int j = 0; j < propAttributes.Length; j++)
                    {
                        string sCurrColumnName = ((ColumnAttribute)propAttributes[j]).Name;
                        if (sCurrColumnName == sColumnName)
                        {
                            oColumnValue = propertyInfos[i].GetValue(oEntity, null);
                            // The break leaves only the attribute loop; scanning continues over
                            // the remaining properties, so if two properties share the column name
                            // the last one's value wins.
                            break;
                        }
                    }
                }
            }

            return oColumnValue;
        }

        /// <summary>
        /// Mediante reflection, imposta il valore specificato alla colonna identificata con il nome specificato
        /// all'interno dell'entità specificata
        /// </summary>
        /// <param name="oEntity">L'entità specificata</param>
        /// <param name="sColumnName">Il nome della colonna che si vuole impostare</param>
        /// <param name="oValue">Il valore da impostare alla colonna</param>
        /// <returns>True se il valore è stato impostato. False se la colonna non viene trovata</returns>
        public static bool SetValueOfColumn(BusinessEntity oEntity, string sColumnName, object oValue)
        {
            if (oEntity == null)
            {
                return false;
            }
            Type oEntityType = oEntity.GetType();
            PropertyInfo[] propertyInfos = oEntityType.GetProperties();
            for (int i = 0; i < propertyInfos.Length; i++)
            {
                object[] propAttributes = propertyInfos[i].GetCustomAttributes(typeof(ColumnAttribute), true);
                if (propAttributes != null)
                {
                    for (int j = 0; j < propAttributes.Length; j++)
                    {
                        string sCurrColumnName = ((ColumnAttribute)propAttributes[j]).Name;
                        if (sCurrColumnName == sColumnName)
                        {
                            // The current value is read first so that a null property is always
                            // assigned, while an equal non-null value is left untouched.
                            object oCheck = propertyInfos[i].GetValue(oEntity, null);
                            if (oValue == null)
                            {
                                if (oCheck == null)
                                    break;
                                propertyInfos[i].SetValue(oEntity, null, null);
                                return true;
                            }
                            if (oCheck == null)
                            {
                                Type oValueType = oValue.GetType();
                                // A Nullable<T> property accepts the value directly when it is of
                                // type T; other type mismatches go through Convert.ChangeType.
                                if (oValueType.Equals(propertyInfos[i].PropertyType) 
                                    || oValueType.Equals(Nullable.GetUnderlyingType(propertyInfos[i].PropertyType)))
                                {
                                    propertyInfos[i].SetValue(oEntity, oValue, null);
                                }
                                else
                                {
                                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "ReflectionHelper.SetValueOfColumn: il tipo non corrisponde fra il valore da impostare"
                                        + " e la proprità dell'entità. Provo a fare la conversione. Nome Proprietà: " + propertyInfos[i].Name, null, new string[0]);
                                    // Convert.ChangeType throws when the value is not IConvertible
                                    // or cannot be converted, and it does not handle Nullable
                                    // target types.
                                    propertyInfos[i].SetValue(oEntity, Convert.ChangeType(oValue, Nullable.GetUnderlyingType(propertyInfos[i].PropertyType) ?? propertyInfos[i].PropertyType), null);
                                }
                                return true;
                            }

                            // Equal values skip the setter entirely, avoiding setter side effects;
                            // the break then continues with the remaining properties and the
                            // method returns false unless another property matches.
                            if (oCheck.Equals(oValue))
                            {
                                break;
                            }

                            // A null oValue has already cleared the property above, so oValue is
                            // not null here.
                            Type oValueType2 = oValue.GetType();
                            if (oValueType2.Equals(propertyInfos[i].PropertyType)
                                    || oValueType2.Equals(Nullable.GetUnderlyingType(propertyInfos[i].PropertyType)))
                            {
                                propertyInfos[i].SetValue(oEntity, oValue, null);
                            }
                            else
                            {
                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.DataLayer, SeverityLevels.Info, "ReflectionHelper.SetValueOfColumn: il tipo non corrisponde fra il valore da impostare"
                                    + " e la proprità dell'entità. Provo a fare la conversione. Nome Proprietà: " + propertyInfos[i].Name, null, new string[0]);
                                propertyInfos[i].SetValue(oEntity, Convert.ChangeType(oValue, Nullable.GetUnderlyingType(propertyInfos[i].PropertyType) ?? propertyInfos[i].PropertyType), null);
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ritorna il metodo figlio associato alla relazione identificata con il nome specificato
        /// </summary>
        /// <param name="oHandler">L'handler a cui afferisce il tipo di entità figlia</param>
        /// <param name="sRelationName">Il nome della relazione</param>
        /// <param name="sInnerHandlerKey">Il nome dell'handler che contiene il medoto richiesto</param>
        /// <returns>Il metodo associato alla relazione</returns>
        public static MethodInfo GetChildrenReader(DataEntityHandler oHandler, string sRelationName, out string sInnerHandlerKey)
        {
            // The out key stays null when no inner handler declares a ChildrenReader for the
            // relation, together with a null return.
            sInnerHandlerKey = null;
            // Dictionary key order is not defined, so if two inner handlers declare the same
            // relation name either one may be returned.
            foreach (string key in oHandler.InnerHandlers.Keys)
            {
                Type oHandlerType = oHandler.InnerHandlers[key].GetType();

                MethodInfo[] methods = oHandlerType.GetMethods();

                for (int i = 0; i < methods.Length; i++)
                {
                    object[] amAttributes = methods[i].GetCustomAttributes(typeof(ChildrenReaderAttribute), true);
                    foreach (object oChildrenReaderAttribute in amAttributes)
                    {
                        if (((ChildrenReaderAttribute)oChildrenReaderAttribute).RelationName == sRelationName)
                        {
                            sInnerHandlerKey = key;
                            return methods[i];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Ricostruisce una tabella a partire dal tipo di entità specificato
        /// </summary>
        /// <param name="oSchema">Lo schema del database</param>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>La tabella ricostruita</returns>
        public static MiveRo.Framework.Data.Metadata.Table BuildTableFromType(DatabaseSchema oSchema, Type oEntityType)
        {
            if (oEntityType == null)
            {
                return null;
            }

            // The table comes from the schema and is filled in place, so columns added here
            // persist in the shared schema object.
            MiveRo.Framework.Data.Metadata.Table oTable = oSchema.GetTable(ReflectionHelper.GetTableName(oEntityType));

            PropertyInfo[] propertyInfos = oEntityType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            for (int i = 0; i < propertyInfos.Length; i++)
            {
                object[] propAttributes = propertyInfos[i].GetCustomAttributes(typeof(ColumnAttribute), true);
                if (propAttributes != null)
                {
                    for (int j = 0; j < propAttributes.Length; j++)
                    {
                        MiveRo.Framework.Data.Metadata.Column oColumn = new MiveRo.Framework.Data.Metadata.Column();

                        oColumn.ColumnName = ((ColumnAttribute)propAttributes[j]).Name;
                        oColumn.IsPrimaryKey = ((ColumnAttribute)propAttributes[j]).IsPrimaryKey;
                        oColumn.ColumnType = propertyInfos[i].PropertyType;

                        // Columns already known to the table, for example from a previous call,
                        // are not overwritten, which makes repeated calls on the same type
                        // harmless.
                        if (!oTable.Columns.ContainsKey(oColumn.ColumnName))
                        {
                            oTable.Columns.Add(oColumn.ColumnName, oColumn);
                        }
                    }
                }
            }

            return oTable;
        }

        /// <summary>
        /// Ricostruisce la lista delle relazioni a partire dal tipo di entità specificato
        /// </summary>
        /// <param name="oSchema">Lo schema del database</param>
        /// <param name="oEntityType">Il tipo di entità specificato</param>
        /// <returns>La lista ricostruita delle relazioni</returns>
        public static List<MiveRo.Framework.Data.Metadata.Relation> BuildRelationsFromType(DatabaseSchema oSchema, Type oEntityType)
        {
            List<MiveRo.Framework.Data.Metadata.Relation> olRelations = new List<MiveRo.Framework.Data.Metadata.Relation>();
            // The parent table is resolved before the loop and dereferenced for every relation, so
            // oSchema.GetTable must not return null for the entity's table name.
            MiveRo.Framework.Data.Metadata.Table oParentTable = oSchema.GetTable(ReflectionHelper.GetTableName(oEntityType));

            PropertyInfo[] propertyInfos = oEntityType.GetProperties();
            for (int i = 0; i < propertyInfos.Length; i++)
            {
                // Only properties typed as a BusinessEntity subclass are treated as 1-to-1; a
                // property typed exactly as BusinessEntity fails IsSubclassOf and is skipped.
                if (propertyInfos[i].PropertyType.IsSubclassOf(typeof(BusinessEntity)))
                {
                    // Relazione 1 a 1
                    MiveRo.Framework.Data.Metadata.Table oChildTable = oSchema.GetTable(ReflectionHelper.GetTableName(propertyInfos[i].PropertyType));

                    object[] propAttributes = propertyInfos[i].GetCustomAttributes(typeof(RelationAttribute), true);
                    if (propAttributes != null && propAttributes.Length > 0)
                    {
                        string sRelationName = ((RelationAttribute)propAttributes[0]).RelationName;
                        // GetRelation returns a schema-owned relation, so column pairs are
                        // appended to it on every call; repeated calls on the same type add
                        // duplicate pairs.
                        MiveRo.Framework.Data.Metadata.Relation oRelation = oSchema.GetRelation(sRelationName);
                        oRelation.ParentTable = oParentTable.TableName;
                        oRelation.ChildTable = oChildTable.TableName;

                        string[] sRaw;
                        string[] sRelated;
                        ((RelationAttribute)propAttributes[0]).GetColumnNames(out sRaw, out sRelated);

                        // Pairs are built up to the shorter of the two name arrays, so extra names
                        // on either side are ignored silently.
                        for (int i1 = 0; i1 < sRelated.Length && i1 < sRaw.Length; i1++)
                        {
                            ColumnsPair pair = new ColumnsPair();
                            // A column name not present in the table leaves that side of the pair
                            // unset, yet the pair is still added to the relation.
                            if (oParentTable.Columns.ContainsKey(sRaw[i1]))
                            {
                                pair.LeftColumn = sRaw[i1];
                            }
                            if (oChildTable.Columns.ContainsKey(sRelated[i1]))
                            {
                                pair.RightColumn = sRelated[i1];
                            }
                            oRelation.RelatedColumns.Add(pair);
                        }

                        olRelations.Add(oRelation);
                    }
                }
                else if (propertyInfos[i].PropertyType == typeof(BusinessEntityCollection))
                {
                    // Relazione 1 a n
                    object[] propAttributes = propertyInfos[i].GetCustomAttributes(typeof(RelationAttribute), true);
                    if (propAttributes != null && propAttributes.Length > 0)
                    {
                        string sRelationName = ((RelationAttribute)propAttributes[0]).RelationName;
                        MiveRo.Framework.Data.Metadata.Relation oRelation = oSchema.GetRelation(sRelationName);

                        MiveRo.Framework.Data.Metadata.Table oChildTable = null;
                        if (((RelationAttribute)propAttributes[0]).RelatedType != null)
                        {
                            oChildTable = oSchema.GetTable(ReflectionHelper.GetTableName(((RelationAttribute)propAttributes[0]).RelatedType));
                        }
                        else
                        {
                            // Without an explicit RelatedType the child table is found only via
                            // the registered handler's ChildrenReader; the indexer on
                            // EntityHandlers must hold the entity's full type name.
                            DataEntityHandler oEntityHandler = EntityHandler.EntityHandlers[oEntityType.FullName] as DataEntityHandler;
                            if (oEntityHandler != null)
                            {
                                string oInnerHandlerKey = null;
                                MethodInfo oInfo = GetChildrenReader(oEntityHandler, sRelationName, out oInnerHandlerKey);
                                if (oInfo != null)
                                {
                                    Type oRelatedEntityType = Type.GetType(oInnerHandlerKey);
                                    if (oRelatedEntityType != null)
                                    {
                                        oChildTable = oSchema.GetTable(ReflectionHelper.GetTableName(oRelatedEntityType));
                                    }
                                }
                            }
                        }
                        // A 1-to-n relation whose child table cannot be resolved is skipped
                        // entirely and not returned.
                        if (oChildTable != null)
                        {
                            oRelation.ParentTable = oParentTable.TableName;
                            oRelation.ChildTable = oChildTable.TableName;

                            string[] sRaw;
                            string[] sRelated;
                            ((RelationAttribute)propAttributes[0]).GetColumnNames(out sRaw, out sRelated);

                            // Unlike the 1-to-1 case, names are copied here without checking that
                            // they exist in either table.
                            for (int i1 = 0; i1 < sRelated.Length && i1 < sRaw.Length; i1++)
                            {
                                ColumnsPair pair = new ColumnsPair();
                                pair.LeftColumn = sRaw[i1];
                                pair.RightColumn = sRelated[i1];

                                oRelation.RelatedColumns.Add(pair);
                            }

                            olRelations.Add(oRelation);
                        }
                    }
                }
            }

            return olRelations;
        }
    }
}
