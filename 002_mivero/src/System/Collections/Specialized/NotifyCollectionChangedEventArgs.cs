/*
 * Carries the description of one collection change: the action, the added and removed items, and
 * the positions where they start. Every value is fixed by a constructor and then only read through
 * getters, so a NotifyCollectionChangedEventHandler sees what the raiser passed in. Each overload
 * accepts a limited set of actions: Reset alone; Add, Remove or Reset with changed items; Replace
 * with new and old items; Move with a target and a source index. Replace or Move given to the
 * wrong overload throws ArgumentException. Outside Move, a side that does not apply gets an empty
 * ArrayList and an index of -1.
 */
namespace System.Collections.Specialized
{
	using System;

	public class NotifyCollectionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Written only inside the constructors; the properties below expose them without setters.
		/// </summary>
		private NotifyCollectionChangedAction _action;
		private IList _newItems;
		private int _newStartingIndex;
		private IList _oldItems;
		private int _oldStartingIndex;

		public NotifyCollectionChangedAction Action
		{
			get
			{
				return this._action;
			}
		}

		/// <summary>
		/// When a change has no new items, the constructors put an empty ArrayList here rather than
		/// null.
		/// </summary>
		public IList NewItems
		{
			get
			{
				return this._newItems;
			}
		}

		public int NewStartingIndex
		{
			get
			{
				return this._newStartingIndex;
			}
		}

		/// <summary>
		/// Holds removed or replaced items; for Add, Reset and Move it is an empty ArrayList.
		/// </summary>
		public IList OldItems
		{
			get
			{
				return this._oldItems;
			}
		}

		/// <summary>
		/// Is -1 where nothing was removed, except for Move, where it carries the source position
		/// the caller gave.
		/// </summary>
		public int OldStartingIndex
		{
			get
			{
				return this._oldStartingIndex;
			}
		}

		/// <summary>
		/// Only Reset is allowed here because no items or positions are supplied; any other action
		/// throws ArgumentException.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action)
		{
			if (action != NotifyCollectionChangedAction.Reset)
			{
				throw new ArgumentException("action");
			}
			this._action = action;
			this._newItems = new ArrayList();
			this._oldItems = new ArrayList();
			this._newStartingIndex = -1;
			this._oldStartingIndex = -1;
		}

		/// <summary>
		/// Add and Remove store the caller's list as is and fix the start at 0; Reset is accepted
		/// only with a null list; Replace and Move throw and are left to the overloads that take
		/// their extra arguments.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems)
		{
			NotifyCollectionChangedAction notifyCollectionChangedAction = action;
			if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Add)
			{
				this._action = action;
				this._newItems = changedItems;
				this._oldItems = new ArrayList();
				this._newStartingIndex = 0;
				this._oldStartingIndex = -1;
				return;
			}
			if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Remove)
			{
				if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Reset)
				{
					// A Reset cannot list items, so a non-null list throws even though it would
					// never be stored.
					if (changedItems != null)
					{
						throw new ArgumentException("changedItems");
					}
					else
					{
						this._action = action;
						this._newItems = new ArrayList();
						this._oldItems = new ArrayList();
						this._newStartingIndex = -1;
						this._oldStartingIndex = -1;
						return;
					}
				}
				if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Replace)
				{
					if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Move)
					{
						throw new ArgumentException("action");
					}
				}
				else
				{
					throw new ArgumentException("action");
				}
			}
			else
			{
				this._action = action;
				this._newItems = new ArrayList();
				this._oldItems = changedItems;
				this._newStartingIndex = -1;
				this._oldStartingIndex = 0;
			}
		}

		/// <summary>
		/// Same action rules as the list overload, but the single item is wrapped in a new
		/// one-element ArrayList; a null item on Add or Remove is still stored as one null element.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object changedItem)
		{
			NotifyCollectionChangedAction notifyCollectionChangedAction = action;
			if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Add)
			{
				this._action = action;
				this._newItems = new ArrayList();
				this._newItems.Add(changedItem);
				this._oldItems = new ArrayList();
				this._newStartingIndex = 0;
				this._oldStartingIndex = -1;
				return;
			}
			if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Remove)
			{
				if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Reset)
				{
					this._action = action;
					if (changedItem != null)
					{
						throw new ArgumentException("changedItem");
					}
					else
					{
						this._newItems = new ArrayList();
						this._oldItems = new ArrayList();
						this._newStartingIndex = -1;
						this._oldStartingIndex = -1;
						return;
					}
				}
				if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Replace)
				{
					if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Move)
					{
						throw new ArgumentException("action");
					}
				}
				else
				{
					throw new ArgumentException("action");
				}
			}
			else
			{
				this._action = action;
				this._newItems = new ArrayList();
				this._oldItems = new ArrayList();
				this._oldItems.Add(changedItem);
				this._newStartingIndex = -1;
				this._oldStartingIndex = 0;
			}
		}

		/// <summary>
		/// Only Replace passes the first check. Both lists must then be non-null, and both indexes
		/// are set to 0.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems, IList oldItems)
		{
			if (action != NotifyCollectionChangedAction.Replace)
			{
				throw new ArgumentException("action");
			}
			else
			{
				// newItems is checked first, so passing null for both lists throws
				// ArgumentNullException naming newItems.
				if (newItems != null)
				{
					if (oldItems != null)
					{
						this._action = action;
						this._newItems = newItems;
						this._oldItems = oldItems;
						this._newStartingIndex = 0;
						this._oldStartingIndex = 0;
					}
					else
					{
						throw new ArgumentNullException("oldItems");
					}
				}
				else
				{
					throw new ArgumentNullException("newItems");
				}
			}
		}

		/// <summary>
		/// Like the two-argument list overload, but the caller supplies the start position.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems, int startingIndex)
		{
			NotifyCollectionChangedAction notifyCollectionChangedAction = action;
			if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Add)
			{
				// -1 is the lowest accepted value: startingIndex -1 is stored as given, -2 throws
				// ArgumentException.
				if (startingIndex < -1)
				{
					throw new ArgumentException("startingIndex");
				}
				else
				{
					this._action = action;
					this._newItems = changedItems;
					this._oldItems = new ArrayList();
					this._newStartingIndex = startingIndex;
					this._oldStartingIndex = -1;
					return;
				}
			}
			if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Remove)
			{
				if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Reset)
				{
					// Reset accepts only the empty form of null items and index -1; for example
					// (Reset, null, 0) throws.
					if (changedItems != null || startingIndex != -1)
					{
						throw new ArgumentException("changedItems");
					}
					else
					{
						this._action = action;
						this._newItems = new ArrayList();
						this._oldItems = new ArrayList();
						this._newStartingIndex = -1;
						this._oldStartingIndex = -1;
						return;
					}
				}
				if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Replace)
				{
					if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Move)
					{
						throw new ArgumentException("action");
					}
				}
				else
				{
					throw new ArgumentException("action");
				}
			}
			else
			{
				// Same lower bound as for Add; OldStartingIndex takes the index and
				// NewStartingIndex stays -1.
				if (startingIndex < -1)
				{
					throw new ArgumentException("startingIndex");
				}
				else
				{
					this._action = action;
					this._newItems = new ArrayList();
					this._oldItems = changedItems;
					this._newStartingIndex = -1;
					this._oldStartingIndex = startingIndex;
				}
			}
		}

		/// <summary>
		/// Single-item form with a position; unlike the list overload, index is stored for Add and
		/// Remove without any range check.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object changedItem, int index)
		{
			NotifyCollectionChangedAction notifyCollectionChangedAction = action;
			if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Add)
			{
				this._action = action;
				this._newItems = new ArrayList();
				this._newItems.Add(changedItem);
				this._oldItems = new ArrayList();
				this._newStartingIndex = index;
				this._oldStartingIndex = -1;
				return;
			}
			if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Remove)
			{
				if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Reset)
				{
					this._action = action;
					// Reset still demands a null item and index -1, so (Reset, null, 3) throws.
					if (changedItem != null || index != -1)
					{
						throw new ArgumentException("changedItem");
					}
					else
					{
						this._newItems = new ArrayList();
						this._oldItems = new ArrayList();
						this._newStartingIndex = -1;
						this._oldStartingIndex = -1;
						return;
					}
				}
				if (notifyCollectionChangedAction != NotifyCollectionChangedAction.Replace)
				{
					if (notifyCollectionChangedAction == NotifyCollectionChangedAction.Move)
					{
						throw new ArgumentException("action");
					}
				}
				else
				{
					throw new ArgumentException("action");
				}
			}
			else
			{
				this._action = action;
				this._newItems = new ArrayList();
				this._oldItems = new ArrayList();
				this._oldItems.Add(changedItem);
				this._newStartingIndex = -1;
				this._oldStartingIndex = index;
			}
		}

		/// <summary>
		/// Each item is wrapped in its own one-element list, and both indexes are 0 because no
		/// position is given.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object newItem, object oldItem)
		{
			if (action != NotifyCollectionChangedAction.Replace)
			{
				throw new ArgumentException("action");
			}
			else
			{
				this._action = action;
				this._newItems = new ArrayList();
				this._newItems.Add(newItem);
				this._oldItems = new ArrayList();
				this._oldItems.Add(oldItem);
				this._newStartingIndex = 0;
				this._oldStartingIndex = 0;
			}
		}

		/// <summary>
		/// Both NewStartingIndex and OldStartingIndex receive the same startingIndex, which is not
		/// range-checked.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems, IList oldItems, int startingIndex)
		{
			if (action != NotifyCollectionChangedAction.Replace)
			{
				throw new ArgumentException("action");
			}
			else
			{
				if (newItems != null)
				{
					if (oldItems != null)
					{
						this._action = action;
						this._newItems = newItems;
						this._oldItems = oldItems;
						this._newStartingIndex = startingIndex;
						this._oldStartingIndex = startingIndex;
					}
					else
					{
						throw new ArgumentNullException("oldItems");
					}
				}
				else
				{
					throw new ArgumentNullException("newItems");
				}
			}
		}

		/// <summary>
		/// Move keeps the moved items only in NewItems; OldItems stays empty and the two indexes
		/// record target and source. Moving two items from 5 to 2 gives NewStartingIndex 2 and
		/// OldStartingIndex 5.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems, int index, int oldIndex)
		{
			if (action != NotifyCollectionChangedAction.Move)
			{
				throw new ArgumentException("action");
			}
			else
			{
				// Only the target index must be 0 or more; oldIndex is stored unchecked, so -1 is
				// accepted there.
				if (index >= 0)
				{
					this._action = action;
					this._newItems = changedItems;
					this._oldItems = new ArrayList();
					this._newStartingIndex = index;
					this._oldStartingIndex = oldIndex;
					return;
				}
				else
				{
					throw new ArgumentException("index");
				}
			}
		}

		/// <summary>
		/// Single-item Move: the item is wrapped in a one-element NewItems list, with the same
		/// index check.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object changedItem, int index, int oldIndex)
		{
			if (action != NotifyCollectionChangedAction.Move)
			{
				throw new ArgumentException("action");
			}
			else
			{
				if (index >= 0)
				{
					this._action = action;
					this._newItems = new ArrayList();
					this._newItems.Add(changedItem);
					this._oldItems = new ArrayList();
					this._newStartingIndex = index;
					this._oldStartingIndex = oldIndex;
					return;
				}
				else
				{
					throw new ArgumentException("index");
				}
			}
		}

		/// <summary>
		/// Single-item Replace at a known position: both start indexes get index, so replacing the
		/// item at 4 yields 4 and 4.
		/// </summary>
		public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, object newItem, object oldItem, int index)
		{
			if (action != NotifyCollectionChangedAction.Replace)
			{
				throw new ArgumentException("action");
			}
			else
			{
				this._action = action;
				this._newItems = new ArrayList();
				this._newItems.Add(newItem);
				this._oldItems = new ArrayList();
				this._oldItems.Add(oldItem);
				this._newStartingIndex = index;
				this._oldStartingIndex = index;
			}
		}
	}
}
