using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Xml.Schema;
using System.Collections;
using System.Reflection;

namespace MiveRo.Framework.Business
{
    /// <summary>
    /// Un oggetto di questo tipo può gestire un insieme di oggetti derivanti da BusinessEntity
    /// </summary>
    [Serializable]
    public class BusinessEntityCollection : System.Collections.Generic.IList<BusinessEntity>, System.Xml.Serialization.IXmlSerializable, System.Collections.IList
    {
        /// <summary>
        /// Memorizza le tipologie degli entity serializzati e i relativi serializer
        /// </summary>
        private static Dictionary<string, XmlSerializer> s_oSerializers = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// Restituisce il serializer riferito al tipo del nome passato
        /// </summary>
        /// <param name="sQualifiedName">nome qualificato del tipo</param>
        public static XmlSerializer GetSerializer(string sQualifiedName)
        {
            // Serializers are cached per qualified type name in a static dictionary shared by
            // every collection; the dictionary has no locking, so concurrent first calls for the
            // same name can race.
            XmlSerializer oSer = null;
            if (s_oSerializers.ContainsKey(sQualifiedName))
            {
                oSer = s_oSerializers[sQualifiedName];
            }
            else
            {
                // Type.GetType returns null for a name it cannot resolve, and FromTypes is then
                // handed a null element; a serializer is only cached when FromTypes yields at
                // least one.
                Type oType = Type.GetType(sQualifiedName);
                XmlSerializer[] oSerializers = XmlSerializer.FromTypes(new Type[] { oType });
                if (oSerializers.Length > 0)
                {
                    oSer = oSerializers[0];
                    s_oSerializers[sQualifiedName] = oSer;
                }
            }
            return oSer;
        }

        /// <summary>
        /// Mantiene aggiornata la lista delle entità originali
        /// </summary>
        private List<BusinessEntity> m_aoOriginalList = new List<BusinessEntity>();

        /// <summary>
        /// Lista contenente gli oggetti cancellati
        /// </summary>
        private List<BusinessEntity> m_aoDeletedEntities = new List<BusinessEntity>();

        /// <summary>
        /// Lista interna contenete tutti gli oggetti inseriti nella collezione
        /// </summary>
        private List<BusinessEntity> m_aoInnerList = new List<BusinessEntity>();

        /// <summary>
        /// Lista che contiene tutti gli oggetti aggiunti alla collezione
        /// </summary>
        private List<BusinessEntity> m_aoAddedList = new List<BusinessEntity>();

        /// <summary>
        /// Identifica se un oggetto nella lista è stato modificato
        /// o la collezione stessa è stata modificata
        /// </summary>
        private bool m_bListModified = false;

        /// <summary>
        /// Identifica l'oggetto padre di questa lista, ovvero l'oggetto che contiene questa lista in qualità di membro
        /// </summary>
        private BusinessEntity m_oOwner;

        /// <summary>
        /// Restituisce l'oggetto padre di questa lista
        /// </summary>
        [XmlIgnore]
        public BusinessEntity Owner
        {
            get { return m_oOwner; }
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="oOwnerEntity">oggetto padre di questa collezione</param>
        public BusinessEntityCollection(BusinessEntity oOwnerEntity)
        {
            // When an owner is given, every ListModified raised here is forwarded to the owner's
            // ListModified handler, so changes bubble up to the containing entity.
            m_oOwner = oOwnerEntity;
            if (m_oOwner != null)
                this.ListModified += new EventHandler(m_oOwner.ListModified);
        }

        // costruttore senza parametri
        public BusinessEntityCollection()
        {
            m_oOwner = null;
        }

        /// <summary>
        /// Imposta l'oggetto padre di questa collezione
        /// </summary>
        /// <param name="oOwner">padre della collezione</param>
        public void SetOwner(BusinessEntity oOwner)
        {
            // The handler is detached from the previous owner first; without this, a re-parented
            // collection would keep notifying its old owner as well as the new one.
            if (m_oOwner != null)
                this.ListModified -= new EventHandler(m_oOwner.ListModified);

            m_oOwner = oOwner;
            
            if (m_oOwner != null)
                this.ListModified += new EventHandler(m_oOwner.ListModified);
        }

        /// <summary>
        /// Indica se  la collezione di oggetti è stata modificata, con l'aggiunta o la rimozione di elementi
        /// </summary>
        public bool Modified
        {
            get
            {
                return m_bListModified;
            }
            set
            {
                m_bListModified = value;
            }
        }

        /// <summary>
        /// Evento scatenato quando la lista viene modificata
        /// </summary>
        public event EventHandler ListModified;

        /// <summary>
        /// Evento scatenato quando viene aggiunto un nuovo figlio
        /// </summary>
        public event EventHandler<BusinessEntityCollectionEventArgs> EntityAdded;

        /// <summary>
        /// Evento scatenato quando un figlio viene rimosso
        /// </summary>
        public event EventHandler<BusinessEntityCollectionEventArgs> EntityRemoved;

        /// <summary>
        /// Richiama l'evento EntityAdded
        /// </summary>
        /// <param name="oEntity">entity inserita nella lista</param>
        protected virtual void OnEntityAdded(BusinessEntity oEntity)
        {
            if (EntityAdded != null)
                EntityAdded(this, new BusinessEntityCollectionEventArgs(oEntity));
        }

        /// <summary>
        /// Richiama l'evento EntityRemoved
        /// </summary>
        /// <param name="oEntity">entity rimossa dalla lista</param>
        protected virtual void OnEntityRemoved(BusinessEntity oEntity)
        {
            if (EntityRemoved != null)
                EntityRemoved(this, new BusinessEntityCollectionEventArgs(oEntity));
        }

        #region IList<BusinessEntity> Members

        /// <summary>
        /// Restituisce l'indice dell'oggetto passato come parametro all'interno della lista
        /// </summary>
        /// <param name="item">ocjetto da trovare nella lusta</param>
        public int IndexOf(BusinessEntity item)
        {
            return m_aoInnerList.IndexOf(item);
        }

        /// <summary>
        /// Inserisce un oggetto BusinessEntity nell'indice specificato
        /// </summary>
        /// <param name="index">indice in cui verrà inserito l'oggetto</param>
        /// <param name="item">BusinessEntity da inserire nella lista</param>
        public void Insert(int index, BusinessEntity item)
        {
            // As in Add, an item that was previously removed is taken back out of the deleted list
            // instead of being marked as added.
            m_aoInnerList.Insert(index, item);
            if (m_aoDeletedEntities.Contains(item))
                m_aoDeletedEntities.Remove(item);
            else
                m_aoAddedList.Add(item);
            OnEntityAdded(item);
            this.SetListModified();
        }

        /// <summary>
        /// Rimuove l'oggetto presente nell'indice indicato.
        /// </summary>
        /// <param name="index">indice dell'oggetto da rimuovere</param>
        public void RemoveAt(int index)
        {
            // Removal goes through Remove so the added/deleted bookkeeping stays consistent, and
            // then ListModified fires a second time here.
            if (index < 0 || index >= m_aoInnerList.Count)
                throw new ArgumentOutOfRangeException("index", index, "BusinessEntityCollection.RemoveAt: index fuori dai limiti consentiti");
            else
                this.Remove(m_aoInnerList[index]);
            this.SetListModified();
        }

        /// <summary>
        /// Applica il sort degli entity della lista interna
        /// </summary>
        public void Sort()
        {
            // Sorting reorders only the visible list and uses the entities' default comparison;
            // the added, deleted and original lists are left untouched.
            m_aoInnerList.Sort();
        }

        /// <summary>
        /// Imposta l'oggetto presente nell'indice richiesto, con quello passato come nuovo valore
        /// </summary>
        /// <param name="index">indice dell'oggetto da impostare con il nuovo valore</param>
        public BusinessEntity this[int index]
        {
            get
            {
                return m_aoInnerList[index];
            }
            set
            {
                // Assigning an entity equal to the one already at the index is a no-op and raises
                // no events; value must not be null, since Equals is called on it.
                if (!value.Equals(m_aoInnerList[index]))
                {
                    // A replaced entity that had been added in this session simply disappears from
                    // tracking; one that came from the data source is recorded as deleted so it
                    // can be removed on save.
                    if (m_aoAddedList.Contains(m_aoInnerList[index]))
                        m_aoAddedList.Remove(m_aoInnerList[index]);
                    else
                        m_aoDeletedEntities.Add(m_aoInnerList[index]);

                    OnEntityRemoved(m_aoInnerList[index]);
                    if (m_aoDeletedEntities.Contains(value))
                        m_aoDeletedEntities.Remove(value);
                    else
                        m_aoAddedList.Add(value);
                    m_aoInnerList[index] = value;
                    OnEntityAdded(m_aoInnerList[index]);
                    this.SetListModified();
                }
            }
        }
        #endregion

        #region ICollection<BusinessEntity> Members

        /// <summary>
        /// Aggiunge alla lista un oggetto di tipo BusinessEntity
        /// </summary>
        /// <param name="item">Oggetto da aggiungere alla fine della lista</param>
        public void Add(BusinessEntity item)
        {
            // Re-adding an entity that was removed in this session cancels its deletion instead of
            // marking it as new, so an add-remove-add round trip leaves it as it was originally.
            if (m_aoDeletedEntities.Contains(item))
                this.m_aoDeletedEntities.Remove(item);
            else
               m_aoAddedList.Add(item);
            
            m_aoInnerList.Add(item);
            OnEntityAdded(item);
            this.SetListModified();
        }

        /// <summary>
        /// Rimuove tutti gli elementi presenti nella lista
        /// </summary>
        public void Clear()
        {
            // Items are removed from the end backwards, because Remove shrinks the list being
            // walked; each entity is classified as a dropped addition or a deletion, exactly as in
            // Remove.
            for (int i = m_aoInnerList.Count - 1; i >= 0; i--)
                this.Remove(m_aoInnerList[i]);

            this.SetListModified();
        }

        /// <summary>
        /// Controlla se la l'oggetto passato è presente nella lista
        /// </summary>
        /// <param name="item">oggetto da cercare nella lista</param>
        public bool Contains(BusinessEntity item)
        {
            return m_aoInnerList.Contains(item);
        }

        /// <summary>
        /// Controlla se l'oggetto con la chiave indicata è presente nella lista
        /// </summary>
        /// <param name="iEntityId">chiave da ricercare negli elementi della lista</param>
        public bool ContainsById(int iEntityId)
        {
            // The scan stops with false at the first entity that is not an IdBusinessEntity, so a
            // match placed after such an entity is not found.
            foreach (BusinessEntity oEntity in m_aoInnerList)
            {
                if (oEntity is IdBusinessEntity)
                {
                    IdBusinessEntity oIdEntity = oEntity as IdBusinessEntity;
                    if (oIdEntity.EntityId == iEntityId)
                        return true;
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Copia elementi della lista all'interno dell'array passato come parametro
        /// </summary>
        /// <param name="array">array di BusinessEntity</param>
        /// <param name="arrayIndex">Indice da cui iniziare la copia</param>
        public void CopyTo(BusinessEntity[] array, int arrayIndex)
        {
            m_aoInnerList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Restituisce la count del numero degli elementi presenti nella lista
        /// </summary>
        public int Count
        {
            get { return m_aoInnerList.Count; }
        }

        /// <summary>
        /// Restituisce trus se la lista è readonly
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Rimuove l'item passato come parametro nella lista
        /// </summary>
        /// <param name="item">item da rimuovere dalla lista</param>
        public bool Remove(BusinessEntity item)
        {
            // An entity added in this session is dropped without a trace; only entities that were
            // there before go into the deleted list. The return is false when the item is in
            // neither list.
            if (m_aoAddedList.Contains(item))
            {
                m_aoAddedList.Remove(item);
                m_aoInnerList.Remove(item);
                this.SetListModified();
                OnEntityRemoved(item);
                return true;
            }
            else
                if (m_aoInnerList.Contains(item))
                {
                    m_aoInnerList.Remove(item);
                    m_aoDeletedEntities.Add(item);
                    this.SetListModified();
                    OnEntityRemoved(item);
                    return true;
                }
            return false;
        }
        #endregion

        #region IEnumerable<BusinessEntity> Members

       public IEnumerator<BusinessEntity> GetEnumerator()
       {
          return m_aoInnerList.GetEnumerator();
       }

       #endregion

       #region IEnumerable Members

       System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
       {
          return m_aoInnerList.GetEnumerator();
       }

        #endregion

        #region IList Members

        /// <summary>
        /// Aggiunte un item oggetto alla lista
        /// </summary>
        /// <param name="value">Entity da inserire nella lista</param>
        public int Add(object value)
        {
            this.Add((BusinessEntity)value);
            // The new item is appended, so its index is the last one.
            return Count - 1;
        }

        /// <summary>
        /// Controlla se è presente un oggetto nella lista
        /// </summary>
        /// <param name="value">Oggetyo da cercare nella lista</param>
        public bool Contains(object value)
        {
            return this.Contains((BusinessEntity)value);
        }

        /// <summary>
        /// Restituisce l'indice di un oggetto nella lista
        /// </summary>
        /// <param name="value">Oggetto a cui restituire l'indice della lista</param>
        public int IndexOf(object value)
        {
            return this.IndexOf((BusinessEntity)value);
        }

        /// <summary>
        /// Inserisce un oggetto in una determinata posizione
        /// </summary>
        /// <param name="index">Indice in cui inseriree l'oggetto</param>
        /// <param name="value">Oggetto da inserire</param>
        public void Insert(int index, object value)
        {
           this.Insert(index, (BusinessEntity)value);
        }

        /// <summary>
        /// Restituisce la dimensione fissa della lista interna
        /// </summary>
        public bool IsFixedSize
        {
            get { return false; }
        }

        /// <summary>
        /// Rimuove un'oggetto dalla lista
        /// </summary>
        /// <param name="value">Oggetto da rimuovere dalla lista</param>
        public void Remove(object value)
        {
            this.Remove((BusinessEntity)value);
        }

        /// <summary>
        /// Restituisce o imposta un oggetto nella lista attraverso l'indice
        /// </summary>
        /// <param name="index">Indice degli oggetti nella lista</param>
        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (BusinessEntity)value;
            }
        }

        #endregion

        #region ICollection Members
        public void CopyTo(Array array, int index)
        {
           // The array must actually be a BusinessEntity[]; any other array type makes the cast
           // throw InvalidCastException.
           this.CopyTo((BusinessEntity[])array, index);
        }

        /// <summary>
        /// Restituisce il valore false
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Restituisce l'entity della lista
        /// </summary>
        public object SyncRoot
        {
            get { return this; }
        }

        #endregion
        
        #region Extension Methods
        /// <summary>
        /// Restituisce il primo oggetto BusinessEntity presente nella lista,
        /// che ha chiave primaria uguale a quella specificata come parametro
        /// </summary>
        /// <param name="aKeys">Chiavi da ricercare negli oggetti della lista</param>
        public BusinessEntity FindByKey(params object[] aKeys)
        { 
            // Every match is collected, but only the first one is returned. Each entity must
            // expose at least as many Keys as there are arguments, and keys are compared
            // positionally with Equals. With no arguments at all, the first entity matches.
            List<BusinessEntity> oList = new List<BusinessEntity>();
            for (int i = 0; i < m_aoInnerList.Count; i++)
            {
                bool bFound = true;
                for (int j = 0; j < aKeys.Length; j++)
                {
                    if (!m_aoInnerList[i].Keys[j].Equals(aKeys[j]))
                        bFound = false;
                }
                if (bFound)
                    oList.Add(m_aoInnerList[i]);
            }
            if (oList.Count > 0)
                return oList[0];
            return null;
        }

        /// <summary>
        /// Aggiunge un'entity alla lista interna senza influenzare la lista delle entity modificate
        /// </summary>
        /// <param name="oEntity">BusinessEntity aggiunta alla lista</param>
        public void DataHandlerAdd(BusinessEntity oEntity)
        {
            // This is used while loading from the data source: the entity counts as original, so
            // it is neither added nor deleted, and no events or ListModified are raised.
            m_aoInnerList.Add(oEntity);
            m_aoOriginalList.Add(oEntity);
        }

        /// <summary>
        /// Rimuove un'entity dalla lista interna senza influenzare la lista delle entity modificate
        /// </summary>
        /// <param name="oEntity">BusinessEntity</param>
        public void DataHandlerRemove(BusinessEntity oEntity)
        {
            // The entity is forgotten everywhere except the added list, without being recorded as
            // deleted, so nothing for it will be written back.
            if (m_aoInnerList.Contains(oEntity))
                m_aoInnerList.Remove(oEntity);
            if (m_aoOriginalList.Contains(oEntity))
                m_aoOriginalList.Remove(oEntity);
            if (m_aoDeletedEntities.Contains(oEntity))
                m_aoDeletedEntities.Remove(oEntity);
        }

        /// <summary>
        /// Pulisce la lista interna, senza influenzare la lista delle entity modificate
        /// </summary>
        public void DataHandlerClear()
        {
            m_aoOriginalList.Clear();
            m_aoInnerList.Clear();
            m_aoAddedList.Clear();
            m_aoDeletedEntities.Clear();
        }

        /// <summary>
        /// Restituisce una lista che contiene tutti gli oggetti BusinessEntity della collezione,
        /// (lista interna e lista delle cancellazioni)
        /// </summary>
        public List<BusinessEntity> DataHanlderGetTotalList()
        {
            // Deleted entities come first, followed by the live ones; this is the full set a
            // persistence pass has to visit.
            List<BusinessEntity> oList = new List<BusinessEntity>();
            oList.AddRange(m_aoDeletedEntities);
            oList.AddRange(m_aoInnerList);
            return oList;
        }

        /// <summary>
        /// Restituisce la lista delle entity marcate come deleted
        /// </summary>
        public List<BusinessEntity> GetDeletedList()
        {
            // The live internal lists are returned, not copies; a caller that edits them changes
            // the collection's tracking directly.
            return m_aoDeletedEntities;
        }

        /// <summary>
        /// Restituisce la lista delle entity aggiunte manualmente
        /// </summary>
        public List<BusinessEntity> GetAddedList()
        {
            return m_aoAddedList;
        }

        /// <summary>
        /// Restituisce la lista delle entity date come originali
        /// </summary>
        public List<BusinessEntity> GetOriginalList()
        {
            return m_aoOriginalList;
        }

        /// <summary>
        /// Restituisce la lista delle entity in stato Modified
        /// </summary>
        public List<BusinessEntity> GetModifiedList()
        {
            List<BusinessEntity> oModifiedList = new List<BusinessEntity>();
            for (int i = 0; i < m_aoInnerList.Count; i++)
            {
                BusinessEntity oEntity = m_aoInnerList[i];
                // Modification is read from each entity's own State, not from the added or deleted
                // lists, so added or deleted entities show up here only if their State says
                // Modified.
                if (oEntity.State == EntityState.Modified)
                    oModifiedList.Add(oEntity);
            }
            return oModifiedList;
        }

        /// <summary>
        /// Marks the list as modified and raises the ListModified event.
        /// </summary>
        protected void SetListModified()
        {
            m_bListModified = true;
            if (this.ListModified != null)
                this.ListModified(this, new System.EventArgs());
        }

        /// <summary>
        /// Restituisce gli oggetti della lista interna nell'array passato come parametro
        /// </summary>
        public object[] ToArray()
        {
            return m_aoInnerList.ToArray();
        }

        /// <summary>
        /// Imposta il valore stato Unchanged a tutti gli oggetti BusinessEntity presenti nella lista
        /// </summary>
        public void AcceptChanges()
        {
            // The current contents become the new baseline; entity State values are not touched
            // here.
            m_aoOriginalList = new List<BusinessEntity>();
            m_aoOriginalList.AddRange(m_aoInnerList);
            m_aoAddedList = new List<BusinessEntity>();
            m_aoDeletedEntities = new List<BusinessEntity>();
            m_bListModified = false;
        }

        /// <summary>
        /// Ripristina il valore di stato Unchanged a tutti gli oggetti della lista interna
        /// </summary>
        public void ResetToOriginalState()
        {
            // Only entities in the original list get their State set back to Unchanged; entities
            // added since then are simply dropped.
            foreach (BusinessEntity oEntity in m_aoOriginalList)
            {
                oEntity.State = EntityState.Unchanged;
            }
            // The lists are replaced with new objects rather than cleared, so lists handed out
            // earlier by the Get*List methods keep their old contents.
            m_aoInnerList = new List<BusinessEntity>();
            m_aoInnerList.AddRange(m_aoOriginalList);
            m_aoAddedList = new List<BusinessEntity>();
            m_aoDeletedEntities = new List<BusinessEntity>();
            m_bListModified = false;
        }

        /// <summary>
        /// Converte la collezione in entity "leggere"
        /// </summary>
        public List<IdBusinessItem> ToIdBusinessItemList()
        {
            List<IdBusinessItem> oOutList = new List<IdBusinessItem>();
            foreach (BusinessEntity oEntity in m_aoInnerList)
            {
                if (oEntity is IdBusinessEntity)
                {
                    oOutList.Add(((IdBusinessEntity)oEntity).ToIdBusinessItem());
                }
            }
            return oOutList;
        }
        #endregion

        #region IXmlSerializable Members
        public XmlSchema GetSchema()
        {
            // The schema only describes the three header elements; the serialized bag elements
            // that follow them in WriteXml are not part of it.
            string tns = "http://schemas.example/BusinessEntityCollection";
            XmlSchema oSchema = new XmlSchema();
            oSchema.Namespaces.Add("xsd", "http://www.w3.org/2001/XMLSchema");
            oSchema.Namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oSchema.Namespaces.Add("tns", tns);
            oSchema.Id = "BusinessEntityCollectionSchema";
            oSchema.TargetNamespace = tns;

            XmlSchemaElement oCollection = new XmlSchemaElement();
            oCollection.Name = "BusinessEntityCollection";
            XmlSchemaComplexType oComplexType = new XmlSchemaComplexType();

            XmlSchemaSequence oSeqItems = new XmlSchemaSequence();

            XmlSchemaElement oModifiedProp = new XmlSchemaElement();
            oModifiedProp.Name = "ListModifiedFlag";
            oModifiedProp.SchemaTypeName = new XmlQualifiedName("boolean", "http://www.w3.org/2001/XMLSchema");
            oModifiedProp.MinOccursString = "1";
            oModifiedProp.MaxOccursString = "1";
            oSeqItems.Items.Add(oModifiedProp);

            XmlSchemaElement oContainedType = new XmlSchemaElement();
            oContainedType.Name = "ContainedType";
            oContainedType.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
            oContainedType.MinOccursString = "1";
            oContainedType.MaxOccursString = "1";
            oSeqItems.Items.Add(oContainedType);

            XmlSchemaElement oSerializeCount = new XmlSchemaElement();
            oSerializeCount.Name = "SerializeListCount";
            oSerializeCount.SchemaTypeName = new XmlQualifiedName("integer", "http://www.w3.org/2001/XMLSchema");
            oSerializeCount.MinOccursString = "1";
            oSerializeCount.MaxOccursString = "1";
            oSeqItems.Items.Add(oSerializeCount);

            oComplexType.Particle = oSeqItems;

            oCollection.SchemaType = oComplexType;

            oSchema.Items.Add(oCollection);

            return oSchema;
        }

        private void ValidationCallback(object sender, ValidationEventArgs args)
        {
            Trace.WriteLine(args.Message);
        }

        public void ReadXml(XmlReader oReader)
        {
            // "NONE" is the sentinel WriteXml emits when there was nothing to serialize, and it
            // makes reading skip item deserialization.
            string sContainedType = "NONE";
            int iDepth = 0; 
            int iListCount = 0;
            XmlSerializer oSer = null;

            m_aoInnerList.Clear();
            m_aoDeletedEntities.Clear();
            m_aoOriginalList.Clear();
            m_aoAddedList.Clear();

            // Any wrapper elements around BusinessEntityCollection are consumed and counted, so
            // the same number of end elements can be read back at the end.
            while (oReader.IsStartElement())
            {
                if (oReader.LocalName == "BusinessEntityCollection") break;
                oReader.ReadStartElement();
                iDepth++;
            }

            oReader.ReadStartElement("BusinessEntityCollection");

            // The header elements must appear in exactly the order WriteXml writes them: flag,
            // contained type, count.
            oReader.ReadStartElement("ListModifiedFlag");
            m_bListModified = oReader.ReadContentAsBoolean();
            oReader.ReadEndElement();

            oReader.ReadStartElement("ContainedType");
            sContainedType = oReader.ReadString();
            oReader.ReadEndElement();

            oReader.ReadStartElement("SerializeListCount");
            iListCount = oReader.ReadContentAsInt();
            oReader.ReadEndElement();

            if (sContainedType != "NONE")
            {
                Type oContainedType = Type.GetType(sContainedType, false);
                // A serializer is obtained only when the named type resolves and is a
                // BusinessEntitySerializableBag, so the XML cannot make the reader build
                // serializers for arbitrary types.
                if (oContainedType != null && typeof(BusinessEntitySerializableBag).IsAssignableFrom(oContainedType))
                    oSer = GetSerializer(sContainedType);
            }
            
            BusinessEntitySerializableBag oDeserialized = null;
            if (oSer != null && iListCount != 0)
            {
                for (int i = 0; i < iListCount; i++)
                {
                    // Exactly iListCount bags are read. A bag with any ListState other than A, U
                    // or D, or one that does not deserialize, is silently dropped.
                    oDeserialized = oSer.Deserialize(oReader) as BusinessEntitySerializableBag;
                    if (oDeserialized != null)
                    {
                        if (oDeserialized.ListState == "A")
                        {
                            m_aoAddedList.Add(oDeserialized.BusinessEntity);
                            m_aoInnerList.Add(oDeserialized.BusinessEntity);
                        }
                        else
                            if (oDeserialized.ListState == "U")
                            {
                                m_aoOriginalList.Add(oDeserialized.BusinessEntity);
                                m_aoInnerList.Add(oDeserialized.BusinessEntity);
                            }
                        else
                            if (oDeserialized.ListState == "D")
                            {
                                // A deleted entity goes into the original list but not into the
                                // visible list, so ResetToOriginalState will restore it.
                                m_aoOriginalList.Add(oDeserialized.BusinessEntity);
                                m_aoDeletedEntities.Add(oDeserialized.BusinessEntity);
                            }
                    }
                }
            }
            oReader.ReadEndElement();
            for (int i = 0; i < iDepth; i++)
            {
                oReader.ReadEndElement();
            }
        }

        public void WriteXml(XmlWriter oWriter)
        {
            string sContainedType = "NONE";
            XmlSerializer oSer = null;
            
            List<BusinessEntitySerializableBag> aoSerList = new List<BusinessEntitySerializableBag>();

            BusinessEntitySerializableBag oBag;
            // inserisco per primi gli oggetti aggiunti
            if (m_aoAddedList.Count > 0)
            {
                foreach (BusinessEntity oEntity in this.m_aoAddedList)
                {
                    oBag = new BusinessEntitySerializableBag();
                    oBag.ListState = "A";
                    oBag.BusinessEntity = oEntity;
                    aoSerList.Add(oBag);
                }
            }

            // seguono gli oggetti cancellati
            BusinessEntitySerializableBag oDelBag;
            if (m_aoDeletedEntities.Count > 0)
            {
                foreach (BusinessEntity oEntity in m_aoDeletedEntities)
                {
                    oDelBag = new BusinessEntitySerializableBag();
                    oDelBag.ListState = "D";
                    oDelBag.BusinessEntity = oEntity;
                    aoSerList.Add(oDelBag);
                }
            }
            // seguono gli oggetti rimaneneti (da inserire per ultimi nel caso contengano altri oggetti)
            BusinessEntitySerializableBag oUBag;
            if (m_aoInnerList.Count > 0)
            {
                foreach (BusinessEntity oEntity in m_aoInnerList)
                {
                    oUBag = new BusinessEntitySerializableBag();
                    oUBag.ListState = "U";
                    oUBag.BusinessEntity = oEntity;
                    // Contains compares freshly created bags, so unless the bag type overrides
                    // Equals this check never matches and added entities are written twice, once
                    // as A and once as U.
                    if (!aoSerList.Contains(oUBag))
                        aoSerList.Add(oUBag);
                }
            }

            if (aoSerList.Count > 0)
            {
                // The type name written is that of the bag wrapper, not of the entity, which is
                // what ReadXml's IsAssignableFrom check expects.
                sContainedType = aoSerList[0].GetType().AssemblyQualifiedName;
                oSer = GetSerializer(sContainedType);
            }

            oWriter.WriteStartElement("BusinessEntityCollection");

            oWriter.WriteStartElement("ListModifiedFlag");
            oWriter.WriteValue(m_bListModified);
            oWriter.WriteEndElement();

            oWriter.WriteStartElement("ContainedType");
            oWriter.WriteValue(sContainedType);
            oWriter.WriteEndElement();

            oWriter.WriteStartElement("SerializeListCount");
            oWriter.WriteValue(aoSerList.Count);
            oWriter.WriteEndElement();

            // The count is written even when no serializer could be obtained, in which case no
            // items follow and the reader's count will not match.
            for (int i = 0; i < aoSerList.Count && oSer != null; i++)
            {
                oSer.Serialize(oWriter, aoSerList[i]);
            }

            oWriter.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// Riassegna le proprietà della lista e dei suoi figli per ogni proprietà di tipo lista
        /// </summary>
        public static void ResetBusinessEntityCollections(BusinessEntity oEntity)
        {
            // se oggetto è nullo, esce
            if (oEntity == null) return;
            // prelevo tutti i campi dell'oggetto
            FieldInfo[] aoFields = oEntity.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            // Only non-public instance fields declared on the runtime type are scanned; private
            // fields of base classes are not returned by GetFields.
            for (int i = 0; i < aoFields.Length; i++ )
            {
                if (aoFields[i].FieldType == typeof(BusinessEntityCollection))
                {
                    // A collection field that is null makes SetOwner throw here. This re-links
                    // owners after deserialization, because the owner is marked XmlIgnore and so
                    // is not restored.
                    BusinessEntityCollection oSubCollection = aoFields[i].GetValue(oEntity) as BusinessEntityCollection;
                    oSubCollection.SetOwner(oEntity);
                    foreach (BusinessEntity oSubEntity in oSubCollection)
                    {
                        ResetBusinessEntityCollections(oSubEntity);
                    }
                }
                else
                    if (aoFields[i].FieldType.IsSubclassOf(typeof(BusinessEntity)))
                    {
                        // Field types are matched exactly or as subclasses, so fields declared as
                        // interfaces or as object are skipped.
                        BusinessEntity oSubEntity = aoFields[i].GetValue(oEntity) as BusinessEntity;
                        ResetBusinessEntityCollections(oSubEntity);
                    }
            }
        }

        /// <summary>
        /// String qualificatore dell'oggetto
        /// </summary>
        public override string ToString()
        {
            string sOut = "BusinessEntityCollection: Owner = ";
            if (m_oOwner != null)
                sOut += m_oOwner.ToString();
            else
                sOut += "null";
            if (m_aoInnerList != null)
                sOut += " Items = " + m_aoInnerList.Count;
            if (m_aoAddedList != null)
                sOut += " Added = " + m_aoAddedList.Count;
            if (m_aoDeletedEntities != null)
                sOut += " Deleted = " + m_aoDeletedEntities.Count;

            return sOut;
        }

        /// <summary>
        /// restituisce una copia delle entity business contenute
        /// </summary>
        public BusinessEntityCollection Clone()
        {
            // The clone has no owner, and every cloned entity is tracked as added, so the clone's
            // original list is empty.
            BusinessEntityCollection oCollection = new BusinessEntityCollection();
            foreach (BusinessEntity oEntity in this.m_aoInnerList)
            {
                oCollection.Add(oEntity.Clone());
            }
            return oCollection;
        }
    }

    /// <summary>
    /// Rappresenta gli argomenti impiegati dagli eventi di modifica collezione
    /// </summary>
    public class BusinessEntityCollectionEventArgs : System.EventArgs
    {
        private BusinessEntity m_oEntity;

        /// <summary>
        /// Restituisce o imposta l'entità riferita all'evento
        /// </summary>
        public BusinessEntity Entity
        {
            get
            {
                return m_oEntity;
            }
            set
            {
                m_oEntity = value;
            }
        }

        /// <summary>
        /// costruttore senza parametri
        /// </summary>
        public BusinessEntityCollectionEventArgs()
        {
        }
        /// <summary>
        /// costruttore a partire da entity
        /// </summary>
        public BusinessEntityCollectionEventArgs(BusinessEntity oEntity)
        {
            m_oEntity = oEntity;
        }
    }
}
