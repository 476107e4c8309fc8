/*
 * Discovers, by reflection, the related entities of a business entity. Every public property whose
 * type derives from BusinessEntity and carries a RelationAttribute becomes a BusinessEntityBag
 * describing the relation. Each bag also receives the parent-side key values, read from the
 * entity's own properties whose ColumnAttribute name matches one of the relation's parent column
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Reflection
{
    internal class EnitiesHandlingHelper
    {
        internal EnitiesHandlingHelper()
        {

        }

        /// <summary>
        /// Restituisce le entità sotto forma di Bag che hanno relzione master-child rispetto ad oEntity
        /// </summary>
        /// <remarks>
        /// Le entità trovate sono tutte in relazione 1 a molti con l'entità genitore oEntity
        /// </remarks>
        /// <param name="oEntity">L'entità genitore</param>
        internal BusinessEntityBag[] FindEntities(BusinessEntity oEntity)
        {
            List<BusinessEntityBag> aoChildEntities = new List<BusinessEntityBag>();

            Type oType = oEntity.GetType();
            PropertyInfo[] oProperties = oType.GetProperties();
            // Itero tra tutte le proprietà per reperire informazioni sulle relazioni
            for (int i = 0; i < oProperties.Length; i++)
            {
                // Only properties typed as a BusinessEntity subclass are considered; properties of
                // other types are skipped even if they carry a RelationAttribute.
                if (oProperties[i].PropertyType.IsSubclassOf(typeof(BusinessEntity)))
                {
                    object[] oRelations = oProperties[i].GetCustomAttributes(typeof(RelationAttribute), true);

                    if ((oRelations != null) && (oRelations.Length > 0))
                    {
                        BusinessEntityBag oCurrentBag = new BusinessEntityBag();                        
                        // When several RelationAttributes are present, only the first one returned
                        // is used.
                        oCurrentBag.RelationName = ((RelationAttribute)oRelations[0]).RelationName;
                        oCurrentBag.DeleteChildren = ((RelationAttribute)oRelations[0]).DeleteChildren;
                        oCurrentBag.CreateBeforeObject = ((RelationAttribute)oRelations[0]).CreateBeforeObject;
                        oCurrentBag.LazyLoad = ((RelationAttribute)oRelations[0]).LazyLoad;
                        
                        string[] asParentColumnsNames, asChildColumnsNames; 
                        ((RelationAttribute)oRelations[0]).GetColumnNames(out asParentColumnsNames, out asChildColumnsNames);
                        oCurrentBag.ParentColumnsNames = asParentColumnsNames;
                        oCurrentBag.ChildColumnsNames = asChildColumnsNames;
                        // ParentColumnsValues is index-aligned with ParentColumnsNames; slots with
                        // no matching column stay null.
                        oCurrentBag.ParentColumnsValues = new object[oCurrentBag.ParentColumnsNames.Length];

                        int hits = 0;
                        // Scans every property again for ColumnAttribute names; e.g. a relation
                        // with parent columns {"Id"} and a property whose ColumnAttribute Name is
                        // "Id" holding 7 gives ParentColumnsValues {7} and hits = 1.
                        for (int j = 0; j < oProperties.Length; j++)
                        {
                            object[] oColumns = oProperties[j].GetCustomAttributes(typeof(ColumnAttribute), true);

                            if (oRelations != null)
                            {
                                for (int index = 0; index < oColumns.Length; index++)
                                {
                                    string sColumnName = ((ColumnAttribute)oColumns[index]).Name;
                                    for (int k = 0; k < oCurrentBag.ParentColumnsNames.Length; k++)
                                    {
                                        if (sColumnName == oCurrentBag.ParentColumnsNames[k])
                                        {
                                            oCurrentBag.ParentColumnsValues[k] = oProperties[j].GetValue(oEntity, null);
                                            hits++;
                                        }
                                    }

                                }
                            }
                        }
                        // A mismatch between matched values and expected parent columns only logs
                        // a warning; the bag is still returned, with its unmatched values null.
                        // Name matching is exact and case-sensitive.
                        if (hits != oCurrentBag.ParentColumnsNames.Length)
                            mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.DataLayer, mivero.Logger.SeverityLevels.Warning, "EntitiesHandling Helper.FindEntities: non tutte le colonne sono valorizzate.",
                                                null,
                                                new string[] { "Il nome della colonna Id del Child nell'entità Parent potrebbe avere uno spelling diverso da quello indicato nel RelationAttribute: Controllare che i nomi delle colonne negli attributi Column siano uguali a quelli usati negli attributi RelationAttribute" });

                        // Records which parent property this bag describes.
                        oCurrentBag.Property = oProperties[i];
                        aoChildEntities.Add(oCurrentBag);
                    }
                }
            }
            // Returns an empty array when no property qualifies.
            return aoChildEntities.ToArray();
        }
    }
}
