/*
 * Extension methods that use reflection to gather the related objects of a BusinessEntity from its
 * connector properties. Child collections come from ChildrenConnector<> properties, single
 * children from ChildConnector<>, and parents from ParentConnector<>. Each connector is accessed
 * by member name (IsLoaded, Connection, Collection or Value), and only loaded connectors
 * contribute. Each result is paired with its Connection in a small bag class. Child collection
 * bags come back sorted by the connection's Order, and a delete operation first forces unloaded
 * collections to load.
 */
using System;
using System.Collections.Generic;
using System.Reflection;



namespace MiveRo.Framework.Business
{
    internal static class BusinessEntityExtender
    {
        /// <summary>
        /// Returns child collection bags in ascending Connection.Order; bags with the same Order
        /// keep the order in which GetProperties listed the properties. Example: connectors with
        /// Order 2, 0 and 2 give the Order 0 bag first, then the two Order 2 bags as found.
        /// </summary>
        internal static ChildrenBag[] ExtractChildrenLists(this BusinessEntity oEntity, OperationType eOperation)
        {
            if (oEntity == null) throw new ArgumentNullException("Entity");
            Dictionary<int, List<ChildrenBag>> bags = new Dictionary<int, List<ChildrenBag>>();

            Type entityTyoe = oEntity.GetType();
            PropertyInfo[] properties = entityTyoe.GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                if (properties[i].PropertyType.IsGenericType && properties[i].PropertyType.GetGenericTypeDefinition() == typeof(ChildrenConnector<>))
                {

                    // carico la lista se non è stata caricata e sto eliminando l'oggetto
                    // perchè tanto ne ho bisogno..
                    object o = properties[i].GetValue(oEntity, null);
                    Type t = o.GetType();
                    MethodInfo mi = t.GetMethod("IsLoaded");                    
                    bool loaded = (bool)mi.Invoke(o, null);

                    // For any operation other than Delete, connectors not yet loaded are skipped
                    // rather than loaded.
                    if (eOperation == OperationType.Delete && !loaded)
                    {
                        mi = t.GetMethod("Load");
                        mi.Invoke(o, null);

                        // La primisione è stata fatta con il reflecion, mi tocca fare
                        // rifless pure al contratrio.
                        mi = t.GetMethod("SetLoaded", BindingFlags.NonPublic | BindingFlags.Instance);
                        mi.Invoke(o, null);

                        loaded = true;
                    }

                    if (loaded)
                    {
                        PropertyInfo pi = t.GetProperty("Connection");
                        Connection cOut = pi.GetValue(o, null) as Connection;
                        pi = t.GetProperty("Collection");
                        BusinessEntityCollection collection = pi.GetValue(o, null) as BusinessEntityCollection;
                        
                        // Grouping by Order lets the key sort below fix the processing sequence.
                        if (!bags.ContainsKey(cOut.Order))
                        {
                            bags[cOut.Order] = new List<ChildrenBag>();
                        }
                        bags[cOut.Order].Add(new ChildrenBag() 
                        {                            
                            Collection = collection, 
                            Relation = cOut
                        });
                    }
                }
            }

            int[] keys = new int[bags.Keys.Count];
            bags.Keys.CopyTo(keys, 0);
            // Sorting the distinct Order values and then flattening yields the ascending sequence.
            // An entity with no loaded connectors gives an empty array.
            Array.Sort<int>(keys);
            List<ChildrenBag> lList = new List<ChildrenBag>();
            for (int j = 0; j < keys.Length; j++)
            {
                foreach (ChildrenBag item in bags[keys[j]])
                {
                    lList.Add(item);
                }
            }


            return lList.ToArray();
        }
        /// <summary>
        /// Collects loaded ChildConnector&lt;&gt; properties whose Value is a non-null
        /// BusinessEntity, each paired with its Connection; unloaded or empty connectors are left
        /// out.
        /// </summary>
        internal static ChildBag[] ExtractChildren(this BusinessEntity oEntity)
        {
            if (oEntity == null) throw new ArgumentNullException("Entity");
            List<ChildBag> list = new List<ChildBag>();

            Type entityTyoe = oEntity.GetType();
            PropertyInfo[] properties = entityTyoe.GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                if (properties[i].PropertyType.IsGenericType && properties[i].PropertyType.GetGenericTypeDefinition() == typeof(ChildConnector<>))
                {
                    object o = properties[i].GetValue(oEntity, null);
                    Type t = o.GetType();

                    if ((bool)(t.GetMethod("IsLoaded").Invoke(o, null)))
                    {
                        PropertyInfo pi = t.GetProperty("Connection");
                        Connection cOut = pi.GetValue(o, null) as Connection;
                        pi = t.GetProperty("Value");
                        BusinessEntity entity = pi.GetValue(o, null) as BusinessEntity;
                        if (entity != null)
                        {
                            list.Add(new ChildBag() 
                            {
                                Relation = cOut,
                                Child = entity
                            });
                        }
                    }
                }
            }

            return list.ToArray();
        }
        /// <summary>
        /// Same scan as ExtractChildren, but over ParentConnector&lt;&gt; properties, yielding the
        /// loaded, non-null parents.
        /// </summary>
        internal static ParentBag[] ExtractParents(this BusinessEntity oEntity)
        {
            if (oEntity == null) throw new ArgumentNullException("Entity");
            List<ParentBag> list = new List<ParentBag>();

            Type entityTyoe = oEntity.GetType();
            PropertyInfo[] properties = entityTyoe.GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                if (properties[i].PropertyType.IsGenericType && properties[i].PropertyType.GetGenericTypeDefinition() == typeof(ParentConnector<>))
                {
                    object o = properties[i].GetValue(oEntity, null);
                    Type t = o.GetType();

                    if ((bool)(t.GetMethod("IsLoaded").Invoke(o, null)))
                    {
                        PropertyInfo pi = t.GetProperty("Connection");
                        Connection cIn = pi.GetValue(o, null) as Connection;
                        pi = t.GetProperty("Value");
                        BusinessEntity entity = pi.GetValue(o, null) as BusinessEntity;
                        if (entity != null)
                        {
                            list.Add(new ParentBag() 
                            {
                                Relation = cIn,
                                Parent = entity
                            });
                        }
                    }
                }
            }

            return list.ToArray();
        }
    }
    #region Internal Class

    /// <summary>
    /// Pairs a parent entity with the Connection through which it was reached; produced by
    /// ExtractParents.
    /// </summary>
    class ParentBag
    {
        public Connection Relation { get; set; }
        public BusinessEntity Parent { get; set; }

    }
    /// <summary>
    /// Pairs a child collection with its Connection; produced by ExtractChildrenLists.
    /// </summary>
    class ChildrenBag
    {
        public Connection Relation { get; set; }
        public BusinessEntityCollection Collection { get; set; }
    }
    /// <summary>
    /// Pairs one child entity with its Connection; produced by ExtractChildren.
    /// </summary>
    class ChildBag
    {
        public Connection Relation { get; set; }
        public BusinessEntity Child { get; set; }
    }
    #endregion
}
