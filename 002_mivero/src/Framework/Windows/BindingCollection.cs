using System;
using System.Reflection;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Windows
{
	/// <summary>
	/// Items must derive from BusinessEntity. The column set comes from the browsable public
	/// properties of T, sorted by name.
	/// </summary>
	public class BindingCollection<T> : IBindingList, IList, ITypedList, ISupportInitialize where T:BusinessEntity
	{
		#region Private data members

		#region Collection of indexes
		/// <summary>
		/// Indexes are keyed by the property descriptor, with one index per property.
		/// </summary>
		private Dictionary<PropertyDescriptor, BusinessEntityCollectionIndex> m_oIndexes = new Dictionary<PropertyDescriptor, BusinessEntityCollectionIndex>();
		#endregion

		#region Collection
		private BusinessEntityCollection m_oCollection = null;
		public BusinessEntityCollection Collection
		{
			get {return m_oCollection;}
			set {m_oCollection = value;}
		}
		#endregion

		#region Read-only status
		private bool m_bReadOnly = false;
		public bool ReadOnly
		{
			get {return m_bReadOnly;}
			set {m_bReadOnly = value;}
		}
		#endregion

		#region Sorting options
		
		private ListSortDirection m_eSortDirection;
		private PropertyDescriptor m_oSortingProperty;
		
		#endregion

		#region Property descriptors
		/// <summary>
		/// The descriptors are built once in the constructor and reused for every top-level
		/// GetItemProperties call.
		/// </summary>
		[NonSerialized]
		private PropertyDescriptorCollection m_oProperties;
		#endregion

		#region List changed event

		private ListChangedEventHandler ListChangedEvent;

		#endregion
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public BindingCollection() 
		{
			InitializeProperties();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public BindingCollection(BusinessEntityCollection oCollection) 
		{
			m_oCollection = oCollection;
			InitializeProperties();
		}
		/// <summary>
		/// Initialize members reflecting on type T
		/// </summary>
		private void InitializeProperties()
		{
			// Initialize properties
			PropertyDescriptorCollection theseProperties = 
					TypeDescriptor.GetProperties(typeof(T), new Attribute[]{new BrowsableAttribute(true)});
			
			// Update local array
			m_oProperties = theseProperties.Sort();
		}
		/// <summary>
		/// Test entity 
		/// </summary>
		private void TestInstance()
		{
			// Most members go through this check, because Collection may be left null by the
			// parameterless constructor or set to null later.
			if(m_oCollection == null) throw new InvalidStateException("Collection property must be initialized");
		}
		/// <summary>
		/// Handle list changed event
		/// </summary>
		protected virtual void OnListChanged(ListChangedEventArgs eValue) 
		{
			// Raising a notification needs a collection, so with Collection unset even a
			// notify-only path throws.
			TestInstance();
			// During batch initialization notifications are dropped, not queued. The Reset sent by
			// the final EndInit is what tells bound controls to reload everything that changed
			// meanwhile.
			if(InBatchInitialization) return;
			int iNewIndex = eValue.NewIndex;
			int iOldIndex = eValue.OldIndex;
			// A fresh args object is forwarded with the same type and indexes, and the sender is
			// this wrapper rather than the inner collection.
			if(ListChangedEvent != null) ListChangedEvent(this, new ListChangedEventArgs(eValue.ListChangedType, iNewIndex, iOldIndex));
		}
		/// <summary>
		/// Add an index 
		/// </summary>
		public void AddIndex(PropertyDescriptor oField) 
		{
			TestInstance();
			if(oField != null)
			{
				// The index is built over the collection current at this moment. Adding the same
				// descriptor twice makes Dictionary.Add throw.
				m_oIndexes.Add(oField, new BusinessEntityCollectionIndex(m_oCollection, new string[]{oField.Name}));
			}
		}
		/// <summary>
		/// Add new
		/// </summary>
		public object AddNew() 
		{
			TestInstance();
			// Create a new instance of T
			BusinessEntity oNewInstance = (BusinessEntity)Activator.CreateInstance<T>();
			// Rows created from the grid are marked New.
			oNewInstance.State = EntityState.New;
			// Aggiungo l'entit di business
			m_oCollection.Add(oNewInstance);
			// Notify insertion	
			int iIndex = m_oCollection.IndexOf(oNewInstance);
			// The position is looked up after Add rather than assumed, and the event is skipped if
			// the new entity cannot be found.
			if(iIndex >= 0) OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, iIndex));
			return oNewInstance;
		}

		#region IBindingList Members

		/// <summary>
		/// Can edit elements 
		/// </summary>
		public bool AllowEdit
		{
			// ReadOnly only drives what bound controls are told through AllowEdit, AllowNew and
			// AllowRemove. The mutating methods themselves do not check it.
			get {return !m_bReadOnly;}
		}
		/// <summary>
		/// Can add elements 
		/// </summary>
		public bool AllowNew
		{
			get {return !m_bReadOnly;}
		}
		/// <summary>
		/// Can remove elements
		/// </summary>
		public bool AllowRemove
		{
			get {return !m_bReadOnly;}
		}
		/// <summary>
		/// Apply sorting to the collection
		/// </summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			// The sort settings are only stored. SupportsSorting and IsSorted stay false, so the
			// row order is unchanged.
			m_eSortDirection = direction;
			m_oSortingProperty = property;
		}
		/// <summary>
		/// Find an entity
		/// </summary>
		public int Find(PropertyDescriptor property, object key)
		{
			return 0;
		}
		/// <summary>
		/// Is the collection sorted 
		/// </summary>
		public bool IsSorted
		{
			get {return false;}
		}
		/// <summary>
		/// List Changed event
		/// </summary>
		public event ListChangedEventHandler ListChanged
		{
			// The add and remove accessors lock on the instance so subscribing from several
			// threads does not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {ListChangedEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {ListChangedEvent -= value;}
		}
		/// <summary>
		/// Remove an index 
		/// </summary>
		public void RemoveIndex(PropertyDescriptor property)
		{
			if(m_oIndexes.ContainsKey(property)) m_oIndexes.Remove(property);
		}
		/// <summary>
		/// Remove a sorting
		/// </summary>
		public void RemoveSort()
		{
			m_oSortingProperty = null;
		}
		/// <summary>
		/// Sort direction
		/// </summary>
		public ListSortDirection SortDirection
		{
			get {return m_eSortDirection;}
		}
		/// <summary>
		/// Property used for sorting
		/// </summary>
		public PropertyDescriptor SortProperty
		{
			get {return m_oSortingProperty;}
		}
		/// <summary>
		/// Supports change notification 
		/// </summary>
		public bool SupportsChangeNotification
		{
			get {return true;}
		}
		/// <summary>
		/// Supports search 
		/// </summary>
		public bool SupportsSearching
		{
			get {return false;}
		}
		/// <summary>
		/// Supports sorting 
		/// </summary>
		public bool SupportsSorting
		{
			get {return false;}
		}
		#endregion

		#region IList Members
		/// <summary>
		/// Add element by value
		/// </summary>
		public int Add(object value)
		{
			TestInstance();
			// Type ok
			int iIndex;
			BusinessEntity oEntity = value as BusinessEntity;
			if(oEntity!=null)
			{
				m_oCollection.Add(oEntity);
				// The reported index assumes the inner Add appends at the end. For example, with 3
				// items the new row is reported at index 3.
				iIndex = m_oCollection.Count - 1;
			}else
				iIndex = -1;
			// Values that are not BusinessEntity are rejected with -1 and raise no event.
			if(iIndex >= 0) OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, iIndex));
			return iIndex;
		}
		/// <summary>
		/// Clear collection
		/// </summary>
		public void Clear()
		{
			TestInstance();
			// Cancello completamente la collezione di entit
			m_oCollection.Clear();
			// Notifico la cancellazione
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, 0));
		}
		/// <summary>
		/// Check if there is a value in the list
		/// </summary>
		public bool Contains(object value)
		{
			TestInstance();
			BusinessEntity oEntity = value as BusinessEntity;
			return (oEntity!=null && m_oCollection.Contains(oEntity));
		}
		/// <summary>
		/// Check the index of an element of the collection
		/// </summary>
		public int IndexOf(object value)
		{
			TestInstance();
			BusinessEntity oEntity = value as BusinessEntity;
			if(oEntity!=null) 
			{
				return m_oCollection.IndexOf(oEntity);
			}
			return -1;
		}
		/// <summary>
		/// Insert element
		/// </summary>
		public void Insert(int index, object value)
		{
			TestInstance();
			// Type ok
			BusinessEntity oEntity = value as BusinessEntity;
			if(oEntity!=null) 
			{
				m_oCollection.Insert(index, oEntity);
			}
			// Operazione riuscita
			if(oEntity!=null) OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}
		/// <summary>
		/// Is collection's size fixed 
		/// </summary>
		public bool IsFixedSize
		{
			get {return m_bReadOnly;}
		}
		/// <summary>
		/// Is read only 
		/// </summary>
		public bool IsReadOnly
		{
			get {return m_bReadOnly;}
		}
		/// <summary>
		/// Remove an element by value
		/// </summary>
		public void Remove(object value)
		{
			TestInstance();
			int iIndex = -1;
			// Cancelli solo Business Entity
			BusinessEntity oEntity = value as BusinessEntity;
			if(oEntity!=null) 
			{
				iIndex = m_oCollection.IndexOf(oEntity);
				// The index is taken before removal. If Remove then reports failure, it is reset
				// so no ItemDeleted is raised.
				if(!m_oCollection.Remove(oEntity)) iIndex = -1;
			}
			// Se ok genero solo evento
			if(iIndex >= 0) OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, iIndex));
		}
		/// <summary>
		/// Rimuove elemento per posizione
		/// </summary>
		public void RemoveAt(int iIndex)
		{
			TestInstance();
			// Rimuovo dalla collezione
			m_oCollection.RemoveAt(iIndex);
			// Notifico modifica collezione
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, iIndex));
		}
		/// <summary>
		/// Indexer
		/// </summary>
		public object this[int index]
		{
			get {
				TestInstance();
				// An out-of-range read returns null instead of throwing.
				if(index >= 0 && index < m_oCollection.Count) 
				{
					return m_oCollection[index];
				}
				return null;
			}
			set {
				TestInstance();
				// type ok 
				if(value is T && index >= 0 && index < m_oCollection.Count)
				{
					// The new value replaces the slot only when it is a different instance. The
					// replacement is done as a delete followed by an insert, so subscribers see
					// ItemDeleted then ItemAdded at the same index.
					if((object)m_oCollection[index] != (object)(T)value)
					{
						RemoveAt(index);
						Insert(index, value);
					}
				}
			}
		}
		#endregion

		#region ICollection Members

		/// <summary>
		/// Copy collection to array 
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			TestInstance();
			m_oCollection.CopyTo(array, index);
		}
		/// <summary>
		/// Numbers of entities in the collection 
		/// </summary>
		public int Count
		{
			get {TestInstance();return m_oCollection.Count;}
		}
		/// <summary>
		/// Is collection synchronized
		/// </summary>
		public bool IsSynchronized
		{
			get {return false;}
		}
		/// <summary>
		/// Sync root 
		/// </summary>
		public object SyncRoot
		{
			// The inner collection serves as the lock object, so it is null until Collection is
			// set.
			get {return m_oCollection;}
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Get an enumerator 
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			TestInstance();
			return m_oCollection.GetEnumerator();
		}

		#endregion

		#region ITypedList Members

		/// <summary>
		/// Return list of properties
		/// </summary>
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// If the array is null the reflection object will be used
			if(listAccessors == null) return m_oProperties;
			// If the listaccessors array is empty the reflection object
			// would be used
			if(listAccessors.Length == 0) return m_oProperties;
			// Otherwise use the type of the first element of listAccessors
			return ListBindingHelper.GetListItemProperties(listAccessors[0].PropertyType);
		}
		/// <summary>
		/// Return list name
		/// </summary>
		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			// The list name is the simple type name of T, whatever accessors are passed.
			return typeof(T).Name;
		}

		#endregion

		#region ISupportInitialize Members

		// In nested scenarios, we want to maintain a count of the number
		// of times we have been told to initialize so we can correctly
		// return the initialized state 

		/// <summary>
		/// Batch initialization counter
		/// </summary>
		private int m_initCounter = 0;
		
		/// <summary>
		/// Collection is being initialized
		/// </summary>
		public bool InBatchInitialization 
		{
			get { return m_initCounter > 0; }
		}
		/// <summary>
		/// Start initializing
		/// </summary>
		public void BeginInit() 
		{
			m_initCounter++;
		}
		/// <summary>
		/// End initialization
		/// </summary>
		public void EndInit() 
		{
			// An EndInit with no matching BeginInit is ignored. The counter never goes below zero.
			if (m_initCounter > 0) 
			{
				m_initCounter--;
				// Only the outermost EndInit raises the Reset. Nested Begin/End pairs just unwind
				// the counter, so bound controls refresh once after the whole batch.
				if (m_initCounter == 0)
				{
					// Invia un messaggio speciale che comunica la fine
					// della fase di inizializzazione
					OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
				}
			}
		}
		#endregion
	}
}
