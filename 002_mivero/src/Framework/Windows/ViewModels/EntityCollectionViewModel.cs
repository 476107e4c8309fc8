/*
 * Presents a list of business entities as a list of per-entity view models that UI code can bind
 * to, edit, add to and remove from, and later writes those changes back to the entity list. The
 * view models are built lazily: SetCollection wraps every entity, and most list members call it
 * first while the state is Empty. Additions and removals go through the item connectors, which
 * record them in pending added and deleted lists, raise CollectionChanged and mark the collection
 * modified. GetCollection applies the pending lists to Model, while ResetCollection rebuilds the
 * wrappers from Model and drops pending changes. All changes to the three view model lists happen
 * under one lock object, which is also exposed as SyncRoot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Windows.ViewModels
{
    public class EntityCollectionViewModel<T> : StateViewModel, IList<EntityViewModel<T>>, IList, INotifyCollectionChanged where T : BusinessEntity
    {
        protected bool m_bAutoSet = false;
        public bool AutoSet
        {
            get { return m_bAutoSet; }
            set { m_bAutoSet = value; }
        }

        /// <summary>
        /// Guards the three view model lists; ICollection.SyncRoot returns it, so outside code that
        /// locks SyncRoot is excluded from these methods.
        /// </summary>
        private object m_oSyncObject = new object();

        /// <summary>
        /// The entity list the view models mirror; SetCollection and ResetCollection only read it,
        /// and GetCollection is what changes it.
        /// </summary>
        private IList m_oCollection;
        /// <summary>
        /// The current view models in display order; this is the list every IList member reads.
        /// </summary>
        private List<EntityViewModel<T>> m_oInnerList = new List<EntityViewModel<T>>();
        /// <summary>
        /// Items added since the last write-back, whose entities are not yet in Model; removing one
        /// again before write-back just drops it from here.
        /// </summary>
        private List<EntityViewModel<T>> m_oAddedList = new List<EntityViewModel<T>>();
        /// <summary>
        /// Items removed since the last write-back whose entities are still in Model; adding one
        /// back takes it off this list instead of recording an add.
        /// </summary>
        private List<EntityViewModel<T>> m_oDeletedList = new List<EntityViewModel<T>>();
        private bool m_bSettingCollection = false;

        /// <summary>
        /// Assigning a new list rebuilds nothing by itself; the wrappers follow it only after
        /// SetCollection, including its lazy call while Empty, or after ResetCollection.
        /// </summary>
        public IList Model
        {
            get { return m_oCollection; }
            set { m_oCollection = value; }
        }

        #region Events

        private NotifyCollectionChangedEventHandler m_oCollectionChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add { m_oCollectionChanged += value; }
            remove { m_oCollectionChanged -= value; }
        }

        /// <summary>
        /// While the flag is set the event is held back, but Modify still runs whenever the state
        /// is not Empty, so every add, remove or reset after the first build marks the collection.
        /// </summary>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs oArgs)
        {
            if (!m_bSettingCollection && m_oCollectionChanged != null)
                m_oCollectionChanged(this, oArgs);

            if (m_eState != ViewModelState.Empty)
                Modify();
        }

        #endregion /Events

        #region Methods

        /// <summary>
        /// Bubbles an item's edit up: an item entering Modified calls Modify on the collection, and
        /// other state changes are ignored.
        /// </summary>
        private void ContainedViewModelStateChanged(object sender, StateChangedEventArgs e)
        {
            if (e.NewState == ViewModelState.Modified)
                Modify();
        }

        /// <summary>
        /// Requires Model to be set and the state to be Empty, else InvalidStateException. Each
        /// entity gets the view model type registered for T, built with the entity as constructor
        /// argument, or a plain EntityViewModel&lt;T&gt; if none is registered. A registered type
        /// that is not an EntityViewModel&lt;T&gt; gives null from the cast, and that entity is
        /// skipped.
        /// </summary>
        public virtual void SetCollection()
        {
            if (m_oCollection == null)
                throw new InvalidStateException("Model not initialized");

            if (m_eState != ViewModelState.Empty)
                throw new InvalidStateException("Model not empty");

            try
            {
                // The flag is cleared in finally, so an exception from a constructor or from
                // SetEntity cannot leave events held back.
                m_bSettingCollection = true;

                Type oViewModelType;
                EntityViewModel<T> oViewModel;
                lock (m_oSyncObject)
                {
                    // Starts from an empty list, so wrappers from an earlier build are replaced
                    // rather than duplicated.
                    m_oInnerList.Clear();

                    foreach (T oModel in m_oCollection)
                    {
                        if (EntityViewModelProvider.TryGetType(typeof(T), out oViewModelType))
                            oViewModel = Activator.CreateInstance(oViewModelType, oModel) as EntityViewModel<T>;
                        else
                            oViewModel = new EntityViewModel<T>(oModel);

                        if (oViewModel != null)
                        {
                            oViewModel.SetEntity();
                            oViewModel.StateChanged += new EventHandler<StateChangedEventArgs>(ContainedViewModelStateChanged);
                            m_oInnerList.Add(oViewModel);
                        }
                    }
                }
            }
            finally
            {
                m_bSettingCollection = false;
            }

            // Set runs outside the lock and after the flag is cleared, only once every entity is
            // wrapped; if the build throws, Set is never reached.
            Set();
        }

        /// <summary>
        /// Writes pending changes back to Model according to the state: Empty throws, Modified
        /// applies adds, removes and edits, Deleted removes every wrapped entity, and any other
        /// state does nothing.
        /// </summary>
        public virtual void GetCollection()
        {
            if (m_oCollection == null)
                throw new InvalidStateException("Model not initialized");

            switch (m_eState)
            {
                case ViewModelState.Empty:
                    throw new InvalidStateException("Model is empty");

                case ViewModelState.Modified:
                    lock (m_oSyncObject)
                    {
                        // Adds are applied first, then removes, then GetEntity on every current
                        // item. Example: with A and B added and C removed, Model gets A's and B's
                        // entities appended and C's entity removed, and both pending lists end
                        // empty.
                        for (int iIndex = 0; iIndex < m_oAddedList.Count; iIndex++)
                        {
                            m_oAddedList[iIndex].GetEntity();
                            T oModel = m_oAddedList[iIndex].Model;
                            m_oCollection.Add(oModel);
                        }

                        for (int iIndex = 0; iIndex < m_oDeletedList.Count; iIndex++)
                        {
                            m_oDeletedList[iIndex].GetEntity();
                            T oModel = m_oDeletedList[iIndex].Model;
                            m_oCollection.Remove(oModel);
                        }

                        for (int iIndex = 0; iIndex < m_oInnerList.Count; iIndex++)
                            m_oInnerList[iIndex].GetEntity();

                        // The pending lists are cleared only after the write, so a second
                        // GetCollection does not add the same entities again.
                        m_oAddedList.Clear();
                        m_oDeletedList.Clear();
                    }
                    Update();
                    break;

                case ViewModelState.Deleted:
                    lock (m_oSyncObject)
                    {
                        // Each current item is marked deleted and its entity removed; items
                        // already in the deleted list only need their entities removed.
                        for (int iIndex = 0; iIndex < m_oInnerList.Count; iIndex++)
                        {
                            m_oInnerList[iIndex].DeleteViewModel();
                            m_oInnerList[iIndex].GetEntity();
                            T oModel = m_oInnerList[iIndex].Model;
                            m_oCollection.Remove(oModel);
                        }
                        for (int iIndex = 0; iIndex < m_oDeletedList.Count; iIndex++)
                        {
                            m_oDeletedList[iIndex].GetEntity();
                            T oModel = m_oDeletedList[iIndex].Model;
                            m_oCollection.Remove(oModel);
                        }
                        // After a delete the inner list is emptied.
                        m_oInnerList.Clear();
                        m_oAddedList.Clear();
                        m_oDeletedList.Clear();
                    }
                    Update();
                    break;
            }
        }

        /// <summary>
        /// Requires Model to be set and the state not to be Empty. Rebuilds the current list in
        /// Model order, reusing any wrapper whose Model is == to an entity and creating wrappers
        /// for the rest. Example: with A and B current, C pending add and D pending delete, and
        /// Model holding the entities of A, B and D, the wrappers A, B and D are kept and C is
        /// dropped, because its entity was never written back.
        /// </summary>
        public virtual void ResetCollection()
        {
            if (m_oCollection == null)
                throw new InvalidStateException("Model not initialized");

            if (m_eState == ViewModelState.Empty)
                throw new InvalidStateException("ViewModel is empty");

            try
            {
                m_bSettingCollection = true;

                lock (m_oSyncObject)
                {
                    // The three lists are pooled so that a wrapper removed but not yet written
                    // back is found again, since its entity is still in Model.
                    List<EntityViewModel<T>> oAllViewModels = new List<EntityViewModel<T>>();
                    oAllViewModels.AddRange(m_oInnerList);
                    oAllViewModels.AddRange(m_oAddedList);
                    oAllViewModels.AddRange(m_oDeletedList);

                    m_oInnerList.Clear();
                    m_oAddedList.Clear();
                    m_oDeletedList.Clear();

                    foreach (T oModel in m_oCollection)
                    {
                        EntityViewModel<T> oViewModel = null;

                        // This is a linear search per entity, so the cost grows with the square of
                        // the list size; if two wrappers share an entity, the first one found
                        // wins.
                        foreach (EntityViewModel<T> oSearchViewModel in oAllViewModels)
                        {
                            if (oSearchViewModel.Model == oModel)
                            {
                                oViewModel = oSearchViewModel;
                                break;
                            }
                        }

                        if (oViewModel == null)
                        {
                            Type oViewModelType;
                            if (EntityViewModelProvider.TryGetType(typeof(T), out oViewModelType))
                                oViewModel = Activator.CreateInstance(oViewModelType, oModel) as EntityViewModel<T>;
                            else
                                oViewModel = new EntityViewModel<T>(oModel);

                            if (oViewModel != null)
                            {
                                oViewModel.SetEntity();
                                oViewModel.StateChanged += new EventHandler<StateChangedEventArgs>(ContainedViewModelStateChanged);
                                m_oInnerList.Add(oViewModel);
                            }
                        }
                        else
                        {
                            // The handler is detached first so the state change from ResetEntity
                            // does not call Modify on the collection, and it is attached again
                            // afterwards so the item stays followed.
                            oViewModel.StateChanged -= new EventHandler<StateChangedEventArgs>(ContainedViewModelStateChanged);
                            oViewModel.Model = oModel;
                            oViewModel.ResetEntity();
                            oViewModel.StateChanged += new EventHandler<StateChangedEventArgs>(ContainedViewModelStateChanged);
                            m_oInnerList.Add(oViewModel);
                        }
                    }
                }
            }
            finally
            {
                m_bSettingCollection = false;
            }

            // Raised after the flag is cleared, so listeners get one Reset instead of per-item
            // events. It also calls Modify, which is why Reset comes after it as the last state
            // change.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

            Reset();
        }

        /// <summary>
        /// When Empty, the wrappers are built first so the inner list covers every entity in Model,
        /// which GetCollection's Deleted branch then removes.
        /// </summary>
        public virtual void DeleteViewModel()
        {
            if (m_oCollection == null)
                throw new InvalidStateException("Model not initialized");

            if (m_eState == ViewModelState.Empty)
                SetCollection();

            Delete();
        }

        /// <summary>
        /// Drops every wrapper and pending change without touching Model and without raising
        /// CollectionChanged, then calls Clear; pending adds and removes are lost, not written
        /// back.
        /// </summary>
        public virtual void ClearViewModel()
        {
            if (m_oCollection == null)
                throw new InvalidStateException("Model not initialized");

            if (m_eState == ViewModelState.Empty)
                throw new InvalidStateException("Model is empty");

            lock (m_oSyncObject)
            {
                m_oInnerList.Clear();
                m_oAddedList.Clear();
                m_oDeletedList.Clear();
            }

            Clear();
        }

        #endregion /Methods

        #region Item Connectors

        /// <summary>
        /// Shared by every add path; the caller has already placed the item in the inner list and
        /// holds the lock.
        /// </summary>
        private void ItemAdded(EntityViewModel<T> oItem)
        {
            if (m_eState == ViewModelState.Empty)
                SetCollection();

            // A new item is filled from its entity as the wrapped items are, so GetCollection can
            // write it back, and it is followed like them; the handler is detached first so an
            // item added again is not followed twice.
            if (oItem.State == ViewModelState.Empty)
                oItem.SetEntity();
            oItem.StateChanged -= new EventHandler<StateChangedEventArgs>(ContainedViewModelStateChanged);
            oItem.StateChanged += new EventHandler<StateChangedEventArgs>(ContainedViewModelStateChanged);

            // Example: removing an item that was already written back puts it in the deleted list,
            // and adding it back takes it off again, so GetCollection neither removes nor re-adds
            // its entity.
            if (m_oDeletedList.Contains(oItem))
                m_oDeletedList.Remove(oItem);
            else
                m_oAddedList.Add(oItem);

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, oItem));
        }

        /// <summary>
        /// An item added since the last write-back is simply forgotten, because its entity is not
        /// in Model. Any other item is marked deleted and queued so that GetCollection removes its
        /// entity.
        /// </summary>
        private void ItemRemoved(EntityViewModel<T> oItem)
        {
            if (m_eState == ViewModelState.Empty)
                SetCollection();

            if (m_oAddedList.Contains(oItem))
                m_oAddedList.Remove(oItem);
            else
            {
                oItem.DeleteViewModel();
                m_oDeletedList.Add(oItem);
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oItem));
        }

        /// <summary>
        /// An index past the end makes List.Insert throw before ItemAdded runs, so nothing is
        /// recorded or raised.
        /// </summary>
        protected virtual void InsertItem(int index, EntityViewModel<T> item)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
            {
                m_oInnerList.Insert(index, item);
                ItemAdded(item);
            }
        }

        /// <summary>
        /// The item is read before it is removed so it can be handed to ItemRemoved; a bad index
        /// throws from the indexer before anything changes.
        /// </summary>
        protected virtual void RemoveItem(int index)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
            {
                EntityViewModel<T> oItem = m_oInnerList[index];
                m_oInnerList.RemoveAt(index);
                ItemRemoved(oItem);
            }
        }

        /// <summary>
        /// Each item gets its own ItemRemoved bookkeeping and Remove event rather than one Reset.
        /// The list is emptied only after the loop, because clearing it during enumeration would
        /// throw.
        /// </summary>
        protected virtual void ClearItems()
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
            {
                foreach (EntityViewModel<T> oItem in m_oInnerList)
                    ItemRemoved(oItem);

                m_oInnerList.Clear();
            }
        }

        /// <summary>
        /// A replace is recorded as removing the old item and then adding the new one, raising a
        /// Remove event followed by an Add event rather than a Replace.
        /// </summary>
        protected virtual void SetItem(int index, EntityViewModel<T> item)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
            {
                EntityViewModel<T> oItem = m_oInnerList[index];
                m_oInnerList[index] = item;
                ItemRemoved(oItem);
                ItemAdded(item);
            }
        }

        protected virtual void AddItem(EntityViewModel<T> item)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
            {
                m_oInnerList.Add(item);
                ItemAdded(item);
            }
        }

        /// <summary>
        /// Only an item that is actually found goes to ItemRemoved; a missing item returns false
        /// with no event or bookkeeping.
        /// </summary>
        protected virtual bool RemoveItem(EntityViewModel<T> item)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
            {
                if (m_oInnerList.Remove(item))
                {
                    ItemRemoved(item);
                    return true;
                }
                return false;
            }
        }

        #endregion /Item Connectors

        #region IList<EntityViewModel<T>>

        public int IndexOf(EntityViewModel<T> item)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
                return m_oInnerList.IndexOf(item);
        }

        public void Insert(int index, EntityViewModel<T> item)
        {
            InsertItem(index, item);
        }

        public void RemoveAt(int index)
        {
            RemoveItem(index);
        }

        public EntityViewModel<T> this[int index]
        {
            get
            {
                if (m_eState == ViewModelState.Empty) SetCollection();

                lock (m_oSyncObject)
                    return m_oInnerList[index];
            }
            set { SetItem(index, value); }
        }

        #endregion /IList<T>

        #region ICollection<EntityViewModel<T>>

        public void Add(EntityViewModel<T> item)
        {
            AddItem(item);
        }

        void ICollection<EntityViewModel<T>>.Clear()
        {
            ClearItems();
        }

        public bool Contains(EntityViewModel<T> item)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
                return m_oInnerList.Contains(item);
        }

        public void CopyTo(EntityViewModel<T>[] array, int arrayIndex)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            lock (m_oSyncObject)
                m_oInnerList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                if (m_eState == ViewModelState.Empty) SetCollection();

                lock (m_oSyncObject)
                    return m_oInnerList.Count;
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(EntityViewModel<T> item)
        {
            return RemoveItem(item);
        }

        #endregion /ICollection<T>

        #region IEnumerable<EntityViewModel<T>>

        /// <summary>
        /// Hands out the live inner list's enumerator outside the lock, so the list must not change
        /// while it is being walked; List's enumerator throws on the next step if it does.
        /// </summary>
        public IEnumerator<EntityViewModel<T>> GetEnumerator()
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            return m_oInnerList.GetEnumerator();
        }

        #endregion /IEnumerable<T>

        #region IEnumerable

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            return m_oInnerList.GetEnumerator() as System.Collections.IEnumerator;
        }

        #endregion /IEnumerable

        #region IList

        /// <summary>
        /// Values of any other type are ignored and give -1. The index is found by searching after
        /// the add, so an item already in the list reports its earlier position.
        /// </summary>
        int IList.Add(object value)
        {
            if (value is EntityViewModel<T>)
            {
                AddItem(value as EntityViewModel<T>);
                return ((IList<EntityViewModel<T>>)this).IndexOf(value as EntityViewModel<T>);
            }
            return -1;
        }

        void IList.Clear()
        {
            ClearItems();
        }

        bool IList.Contains(object value)
        {
            return value is EntityViewModel<T> && m_oInnerList.Contains(value as EntityViewModel<T>);
        }

        int IList.IndexOf(object value)
        {
            if (value is EntityViewModel<T>)
                return ((IList<EntityViewModel<T>>)this).IndexOf(value as EntityViewModel<T>);
            return -1;
        }

        void IList.Insert(int index, object value)
        {
            if (value is EntityViewModel<T>)
                InsertItem(index, value as EntityViewModel<T>);
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        void IList.Remove(object value)
        {
            if (value is EntityViewModel<T>)
                RemoveItem(value as EntityViewModel<T>);
        }

        void IList.RemoveAt(int index)
        {
            RemoveItem(index);
        }

        object IList.this[int index]
        {
            get
            {
                if (m_eState == ViewModelState.Empty) SetCollection();

                return m_oInnerList[index];
            }
            set
            {
                if (value is EntityViewModel<T>)
                    SetItem(index, value as EntityViewModel<T>);
            }
        }

        #endregion /IList

        #region ICollection

        /// <summary>
        /// A null array is ignored. Otherwise items go to positions index, index + 1 and so on, and
        /// SetValue throws if the array is too short or has an incompatible element type.
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            if (m_eState == ViewModelState.Empty) SetCollection();

            if (array != null)
            {
                for (int iIndex = 0; iIndex < m_oInnerList.Count; iIndex++)
                    array.SetValue(m_oInnerList[iIndex], index + iIndex);
            }
        }

        int ICollection.Count
        {
            get
            {
                if (m_eState == ViewModelState.Empty) SetCollection();

                lock (m_oSyncObject)
                    return m_oInnerList.Count;
            }
        }

        /// <summary>
        /// Reports true because most members lock m_oSyncObject; callers that need several calls to
        /// act as one can lock SyncRoot.
        /// </summary>
        bool ICollection.IsSynchronized
        {
            get { return true; }
        }

        object ICollection.SyncRoot
        {
            get { return m_oSyncObject; }
        }

        #endregion /ICollection
    }
}
