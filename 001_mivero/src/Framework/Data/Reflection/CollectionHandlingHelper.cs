/*
 * Finds the child collections of an entity by reflection and copies the parent's key values into
 * their children. FindCollections builds one bag per BusinessEntityCollection property marked with
 * RelationAttribute. Each bag holds the relation settings, the paired parent and child column
 * names, and the parent's current values for those columns. SetForeingKeysValues then writes those
 * values into each child entity of a bag.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using MiveRo.Framework.Data.Attributes;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Reflection
{
    internal class CollectionHandlingHelper
    {
        internal CollectionHandlingHelper()
        {
        }

        /// <summary>
        /// Only properties declared exactly as BusinessEntityCollection count, and only the first
        /// RelationAttribute on each is used.
        /// </summary>
        internal BusinessEntityCollectionBag[] FindCollections(BusinessEntity oEntity)
        {

            List<BusinessEntityCollectionBag> list = new List<BusinessEntityCollectionBag>();
            Type t = oEntity.GetType();
            PropertyInfo[] properties = t.GetProperties();
            for (int j = 0; j < properties.Length; j++)
            {
                if (properties[j].PropertyType == typeof(BusinessEntityCollection))
                {
                    object[] attributes = properties[j].GetCustomAttributes(typeof(RelationAttribute), true);
                    if (attributes != null && attributes.Length > 0)
                    {                         
                        BusinessEntityCollectionBag col = new BusinessEntityCollectionBag();
                        col.RelationName = ((RelationAttribute)attributes[0]).RelationName;
                        col.DeleteChildren = ((RelationAttribute)attributes[0]).DeleteChildren;
                        col.CreateBeforeObject = ((RelationAttribute)attributes[0]).CreateBeforeObject;
                        col.Priority = ((RelationAttribute)attributes[0]).Priority;
                        col.LazyLoad = ((RelationAttribute)attributes[0]).LazyLoad;

                        string[] parentcolumns;
                        string[] childcolumns;
                        ((RelationAttribute)attributes[0]).GetColumnNames(out parentcolumns, out childcolumns);
                        col.ParentColumnsNames = parentcolumns;
                        col.ChildColumnsNames = childcolumns;
                        col.ParentColumnsValues = new Object[col.ParentColumnsNames.Length];
                        int count = 0;
                        // Parent values are found by matching every ColumnAttribute name on the
                        // entity's properties against the parent column names. Each value lands at
                        // the same position as its name, and a name with no matching column leaves
                        // null there.
                        for (int i = 0; i < properties.Length; i++)
                        {
                            object[] attributesInner = properties[i].GetCustomAttributes(typeof(ColumnAttribute), true);
                            if (attributes != null)
                            {
                                for (int n=0; n < attributesInner.Length; n++)
                                {
                                    string ColumnName = ((ColumnAttribute)attributesInner[n]).Name;
                                    for (int m = 0; m < col.ParentColumnsNames.Length ; m++)
                                    {
                                        if (ColumnName == col.ParentColumnsNames[m])
                                        {                                            
                                            col.ParentColumnsValues[m] = properties[i].GetValue(oEntity,null);
                                            count++;
                                        }
                                    }

                                }
                            }
                        }

                            
                        
                        col.Collection = (BusinessEntityCollection)properties[j].GetValue(oEntity,null);
                        list.Add(col);
                    }
                }
            }
            // Ordering follows the bag type's own comparison.
            list.Sort();
            return list.ToArray();
        }

        /// <summary>
        /// Child column i receives parent value i, so the names from GetColumnNames are paired by
        /// position. Example: parent column ID with value 7 and child column ParentID set ParentID
        /// to 7 on every child. A child is marked modified through Modify whenever SetValueOfColumn
        /// reports true.
        /// </summary>
        internal void SetForeingKeysValues(BusinessEntityCollectionBag oBag)
        {
            for (int n = 0; n < oBag.Collection.Count; n++)
            {
                for (int i = 0; i < oBag.ChildColumnsNames.Length; i++)
                {
                    if (ReflectionHelper.SetValueOfColumn(oBag.Collection[n], oBag.ChildColumnsNames[i], oBag.ParentColumnsValues[i]))
                    {
                        oBag.Collection[n].Modify();
                    }
                }               
            }
        }
    }
}
