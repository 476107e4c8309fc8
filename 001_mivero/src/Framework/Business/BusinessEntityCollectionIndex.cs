/*
 * Keeps a lookup from index-field values to the entities of a BusinessEntityCollection, so an
 * entity can be fetched by its key values without scanning the collection. BuildIndex reads the
 * fields by reflection. With one field it fills a flat HybridDictionary; with several it fills a
 * tree of nested HybridDictionary objects whose last level holds the entity. Handlers on the
 * collection's EntityAdded and EntityRemoved events then patch the same tree, and GetObject walks
 * it with keys given in IndexFields order. The collection must be set before IndexFields, because
 * setting the fields rebuilds the index at once from the collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace MiveRo.Framework.Business
{
    /// <summary>
    /// Implementa un indice univoco per gli oggetti del tipo BusinessEntityCollection.
    /// </summary>
    /// <remarks>
    /// Data la collection sarà possibile beneficiare di un rapido recupero dinamico delle entity.
    /// Gli indici potranno escere ad una sola o a più dimensione (tramite i campi specificati).
    /// E' inoltre previsto l'aggiornamento dell'indice al variare della collection 
    /// (ritaglia le parti di indice modificate o rimuove l'indice).
    /// </remarks>
    public class BusinessEntityCollectionIndex
    {
        /// <summary>
        /// Root of the index. It is null when there are no index fields. With one field it maps
        /// value to entity. With more fields each level maps a value to the next dictionary, and
        /// the last level maps to the entity.
        /// </summary>
        HybridDictionary m_oDictionary;
        BusinessEntityCollection m_oIndexedCollection;
        /// <summary>
        /// Property names read from each entity, in key order; this order is also the order of keys
        /// expected by GetObject.
        /// </summary>
        String[] m_asIndexFields;

        /// <summary>
        /// Collection stata indicizzata.
        /// </summary>
        public BusinessEntityCollection IndexedCollection
        {
            get { return m_oIndexedCollection; }
            set 
            {
                // Handlers come off the old collection before the swap, so it no longer updates
                // this index. The index itself is not rebuilt here, so RebuildIndex or setting
                // IndexFields must follow for it to reflect the new collection's contents.
                DetachCollectionEvents();
                m_oIndexedCollection = value;
                AttachCollectionEvents();
            }

        }

        /// <summary>
        /// Campi della collection utilizzati per indicizzare i dati.
        /// </summary>
        public String[] IndexFields
        {
            get { return m_asIndexFields; }
            set
            {
                m_asIndexFields = value;
                // Rebuilds at once from the current collection, so IndexedCollection has to be set
                // first.
                BuildIndex();
            }
        }

        /// <summary>
        /// With no collection and no fields, no events are attached and no dictionary exists until
        /// the properties are set.
        /// </summary>
        public BusinessEntityCollectionIndex()
        {
            m_oIndexedCollection = null;
            m_asIndexFields = new String[] { };
            
        }
        /// <summary>
        /// Costruttore usato per inizializzare un indice univoco per la collection .
        /// </summary>
        /// <param name="oCollection">La collection di cui indiciszare gli oggetti.</param>
        /// <param name="asIndexFields">I campi dell'oggetto da utilizzare come indice.</param>
        public BusinessEntityCollectionIndex(BusinessEntityCollection oCollection, String[] asIndexFields)
        {
            m_oIndexedCollection = oCollection;
            m_asIndexFields = asIndexFields;

            // The index is built from the existing entities before subscribing, so later adds and
            // removes only need to patch it.
            BuildIndex();
            
            AttachCollectionEvents();
        }

        /// <summary>
        /// Resolves each index field to a public instance property of the entity's runtime type,
        /// keeping the order of m_asIndexFields.
        /// </summary>
        private PropertyInfo[] GetKeysProperties(BusinessEntity oEntity)
        {
            Type oEntityType = oEntity.GetType();
            PropertyInfo[] aProperties = new PropertyInfo[m_asIndexFields.Length];

            for (int i = 0; i < aProperties.Length; i++)
            {
                aProperties[i] = oEntityType.GetProperty(m_asIndexFields[i],
                    BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Instance);
            }
            return aProperties;
        }
        /// <summary>
        /// Reads the key values of one entity; the event handlers use them to find the entity's
        /// place in the tree.
        /// </summary>
        private Object[] GetKeysValues(BusinessEntity oEntity)
        {
            PropertyInfo[] aProperties = GetKeysProperties(oEntity);
            Object[] aValues = new object[m_asIndexFields.Length];
            for (int i = 0; i < aValues.Length; i++)
            {
                aValues[i] = aProperties[i].GetValue(oEntity, null);
            }
            return aValues;
        }

        /// <summary>
        /// Replaces m_oDictionary with a freshly filled one. Properties are resolved once from the
        /// first entity and reused for every entity. An empty collection leaves aProperties null,
        /// so the loops add nothing and the result is an empty dictionary.
        /// </summary>
        private void BuildIndex() 
        {
            PropertyInfo[] aProperties = null;
            if (m_oIndexedCollection.Count > 0)
            {
                aProperties = GetKeysProperties(m_oIndexedCollection[0]);
            }

            // Zero fields means no index at all, not an empty one.
            switch (m_asIndexFields.Length)
            {
                case 0:
                    m_oDictionary = null;
                    break;

                case 1:
                    m_oDictionary = new HybridDictionary();
                    for (int i = 0; i < m_oIndexedCollection.Count; i++)
                    {
                        if (aProperties != null)
                        {
                            Object oValue = aProperties[0].GetValue(m_oIndexedCollection[i], null);
                            try
                            {
                                // HybridDictionary.Add rejects a key already present. With
                                // duplicate values the first entity in collection order stays
                                // indexed, and the exception is handed to RepleaseIfDebug.
                                m_oDictionary.Add(oValue, m_oIndexedCollection[i]);
                            }
                            catch (Exception ex)
                            {
                                ex.RepleaseIfDebug();
                            }
                            
                        }
                    }
                    break;

                // Example with fields A and B: an entity with A = 1 and B = "x" ends up at
                // m_oDictionary[1]["x"]. A second entity with A = 1 and B = "y" reuses the same
                // inner dictionary under 1.
                default:
                    {
                        m_oDictionary = new HybridDictionary();
                        HybridDictionary oInnerDict = null;
                        for (int i = 0; i < m_oIndexedCollection.Count; i++)
                        {
                            Object[] aValues = new Object[m_asIndexFields.Length];
                            // Every entity starts its descent from the root.
                            oInnerDict = m_oDictionary;
                            for (int j = 0; j < aValues.Length; j++)
                            {
                                if (aProperties != null)
                                {
                                    aValues[j] = aProperties[j].GetValue(m_oIndexedCollection[i], null);
                                    if (j < aValues.Length - 1)
                                    {
                                        // Intermediate dictionaries are created the first time a
                                        // value appears and are shared by later entities with the
                                        // same leading values.
                                        if (!oInnerDict.Contains(aValues[j]))
                                        {
                                            oInnerDict.Add(aValues[j], new HybridDictionary());
                                        }
                                        oInnerDict = (HybridDictionary)oInnerDict[aValues[j]];
                                    }
                                    else
                                    {
                                        // The last field stores the entity itself at the deepest
                                        // level.
                                        oInnerDict.Add(aValues[j], m_oIndexedCollection[i]);
                                    }
                                }
                            }

                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Genera un nuovo indice data la collection.
        /// </summary>
        public void RebuildIndex()
        {
            // Needed after IndexedCollection changes or after an entity's key values change, since
            // only additions and removals are tracked.
            BuildIndex();
        }

        /// <summary>
        /// Only EntityAdded and EntityRemoved are tracked.
        /// </summary>
        private void AttachCollectionEvents()
        {
            if (m_oIndexedCollection != null)
            {
                m_oIndexedCollection.EntityAdded += new EventHandler<BusinessEntityCollectionEventArgs>(IndexedCollection_EntityAdded);
                m_oIndexedCollection.EntityRemoved += new EventHandler<BusinessEntityCollectionEventArgs>(IndexedCollection_EntityRemoved);
            }

        }

        private void DetachCollectionEvents()
        {
            if (m_oIndexedCollection != null)
            {
                // Removing with a new delegate works because delegates to the same method on the
                // same instance compare equal.
                m_oIndexedCollection.EntityAdded -= new EventHandler<BusinessEntityCollectionEventArgs>(IndexedCollection_EntityAdded);
                m_oIndexedCollection.EntityRemoved -= new EventHandler<BusinessEntityCollectionEventArgs>(IndexedCollection_EntityRemoved);
            }
        }

        /// <summary>
        /// Walks the tree with the removed entity's key values and deletes only the leaf entry.
        /// Inner dictionaries left empty stay in the tree.
        /// </summary>
        private void IndexedCollection_EntityRemoved(object sender, BusinessEntityCollectionEventArgs e)
        {
            HybridDictionary oInnerDict = m_oDictionary;
            Object[] aValues = GetKeysValues(e.Entity);
            for (int j = 0; j < aValues.Length; j++)
            {
                if (j < aValues.Length - 1)
                {
                    if (oInnerDict.Contains(aValues[j]))
                    {
                        oInnerDict = (HybridDictionary)oInnerDict[aValues[j]];
                    }
                    else
                    {
                        // Il valore non esiste non c'è nessun bisgono di rimuoverlo
                        return;
                    }
                }
                else
                {
                    // Rimuovo se il valore è presente.
                    if (oInnerDict.Contains(aValues[j]))
                    {
                        oInnerDict.Remove(aValues[j]);
                    }
                }
            }

        }
        /// <summary>
        /// Descends with the new entity's key values, creating missing intermediate levels, and
        /// writes the entity at the leaf through the indexer. An already indexed key is therefore
        /// replaced by the newer entity, whereas BuildIndex keeps the first.
        /// </summary>
        private void IndexedCollection_EntityAdded(object sender, BusinessEntityCollectionEventArgs e)
        {
            Object[] aValues = GetKeysValues(e.Entity);
            HybridDictionary oInnerDict = m_oDictionary;

            for (int i = 0; i < aValues.Length; i++)
            {
                if (i < aValues.Length - 1)
                {
                    if (!oInnerDict.Contains(aValues[i]))
                    {
                        oInnerDict[aValues[i]] = new HybridDictionary();
                    }
                    oInnerDict = (HybridDictionary)oInnerDict[aValues[i]];
                }
                else
                {
                    // With a single field the root itself is the leaf, and if no root exists yet
                    // one is created here.
                    if (oInnerDict== null)
                    {
                        m_oDictionary = new HybridDictionary();
                        oInnerDict = m_oDictionary;
                    }

                    if (oInnerDict != null)
                    {
                        oInnerDict[aValues[i]] = e.Entity;
                    }
                }
            }
        }

        /// <summary>
        /// Recupera l'oggetto con il particolare indice indicato.
        /// </summary>
        /// <param name="aKeys">I valori dell'indice, in ordine, con cui si vuole accedere all'oggetto.</param>
        /// <returns>L'oggetto indicizzato o NULL se non esiste.</returns>
        public BusinessEntity GetObject(params Object[] aKeys)
        {
            // Each key but the last selects an inner dictionary, and a missing one ends the search
            // with null. Example with fields A and B: GetObject(1, "x") reads m_oDictionary[1] and
            // then ["x"].
            HybridDictionary st = m_oDictionary;
            BusinessEntity o = null;
            for (int i = 0; i < aKeys.Length; i++)
            {
                if (i < aKeys.Length - 1)
                {
                    if (st.Contains(aKeys[i]))
                    {
                        st = (HybridDictionary)st[aKeys[i]];
                    }
                    else
                    {
                        return (BusinessEntity)o;
                    }
                }
                else
                {
                    if (st.Contains(aKeys[i]))
                    {
                        o = (BusinessEntity)st[aKeys[i]];
                    }
                }
            }
            // Also null when the last key is absent or when no keys were passed.
            return o;
        }
    }
}
