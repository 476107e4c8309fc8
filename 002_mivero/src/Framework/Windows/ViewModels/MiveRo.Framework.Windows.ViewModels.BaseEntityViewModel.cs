/*
 * Gives editing screens a buffered copy of a business entity and links them to child view models
 * for the entity's lists, records and connectors. A view model starts Empty. SetEntity copies the
 * entity's plain property values into a dictionary, and the indexer reads and writes that
 * dictionary. GetEntity writes the edits back, and ResetEntity reloads them from the entity. Child
 * view model properties are found by reflection, cached per runtime type, and matched to model
 * properties by name prefix. The same copy and write-back is reached through the Accept and Cancel
 * commands, IEditableObject and IDataErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using MiveRo.Framework;
using MiveRo.Framework.Business;
using mivero.Logger;
using MiveRo.Framework.Windows.Messaging;

namespace MiveRo.Framework.Windows.ViewModels
{
	/// <summary>
	/// Base view model base on BusinessEntity.
	/// </summary>
	public abstract class BaseEntityViewModel<T> : StateViewModel
		, IEntityViewModel, IEditableObject, IDataErrorInfo
		where T : BusinessEntity
	{
		/// <summary>
		/// Guards the one-time scan of each view model type and the three contained-view-model
		/// tables filled by that scan.
		/// </summary>
		private static Object s_oReflectionSyncRoot = new Object();
		/// <summary>
		/// Keyed by the view model's runtime type FullName; true once that type's properties have
		/// been scanned, even when none matched.
		/// </summary>
		private static Dictionary<String, Boolean> s_oInializationFlags = new Dictionary<String, Boolean>();
		/// <summary>
		/// Runtime type name to (view model property name to descriptor) for properties whose open
		/// generic type is EntityCollectionViewModel&lt;&gt;.
		/// </summary>
		private static Dictionary<String, Dictionary<String, PropertyDescriptor>> s_oContainedCollectionViewModels = new Dictionary<String, Dictionary<String, PropertyDescriptor>>();
		private static Dictionary<String, Dictionary<String, PropertyDescriptor>> s_oContainedEntityViewModels = new Dictionary<String, Dictionary<String, PropertyDescriptor>>();
		private static Dictionary<String, Dictionary<String, PropertyDescriptor>> s_oContainedConnectorViewModels = new Dictionary<String, Dictionary<String, PropertyDescriptor>>();
		/// <summary>
		/// Caches TypeDescriptor results per runtime type name. Being static fields of a generic
		/// class, these caches are separate for each closed T.
		/// </summary>
		private static Dictionary<String, PropertyDescriptorCollection> s_oProperties = new Dictionary<String, PropertyDescriptorCollection>();

		/// <summary>
		/// The entity being edited; set through Model so that child view models are rewired.
		/// </summary>
		protected T m_oEntity;
		/// <summary>
		/// Cleared during bulk loads so that one empty-name notification replaces one per property.
		/// </summary>
		private Boolean m_bFirePropertyChanged = true;
		/// <summary>
		/// Holds the edited values by property name, separate from the entity until GetEntity
		/// copies them back.
		/// </summary>
		protected Dictionary<String, Object> m_oProperties = new Dictionary<String, Object>();
		/// <summary>
		/// Current validation message per property name; empty means IsValid.
		/// </summary>
		protected Dictionary<String, String> m_oErrors = new Dictionary<String, String>();

		#region ************* CONSTRUCTORS *************

		/// <summary>
		/// Binds each command to its overridable Execute and Can methods; both Can methods return
		/// true unless overridden.
		/// </summary>
		public BaseEntityViewModel()
		{
			Accept = new Command.RelayCommand<IView>(ExecuteAccept, CanAccept);
			Cancel = new Command.RelayCommand<IView>(ExecuteCancel, CanCancel);
		}
		
		#endregion

		#region ************* INTERNAL METHODS *************

		/// <summary>
		/// Returns the descriptors for the object's runtime type, computing them only on the first
		/// request for that type name.
		/// </summary>
		protected static PropertyDescriptorCollection GetProperties(Object oEntity)
		{
			if (oEntity == null) { throw new ArgumentNullException("Entity"); }

			String sType = oEntity.GetType().FullName;

			PropertyDescriptorCollection propertyDescriptorCollection;

			// Locks the dictionary itself, so this cache does not contend with
			// s_oReflectionSyncRoot.
			lock ( s_oProperties )
			{
				if (!s_oProperties.ContainsKey(sType))
				{
					s_oProperties.Add(sType, TypeDescriptor.GetProperties(oEntity));
				}
				propertyDescriptorCollection = s_oProperties[sType];
			}

			return propertyDescriptorCollection;
		}

		/// <summary>
		/// Scans the view model's own properties once per runtime type and files the child view
		/// model properties into the three static tables.
		/// </summary>
		private static void InitializeContainedViewModelDictionaries(Object oInstance)
		{
			if (oInstance == null) { throw new ArgumentNullException("Instance"); }

			String sType = oInstance.GetType().FullName;

			lock ( s_oReflectionSyncRoot )
			{
				Boolean hasBeenInizialized = false;

				if (s_oInializationFlags.ContainsKey(sType))
				{
					hasBeenInizialized = s_oInializationFlags[sType];
				}

				// A missing flag counts as not scanned, so the first call for each type does the
				// scan and later calls skip it.
				if (!hasBeenInizialized)
				{
					PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(oInstance);

					foreach (PropertyDescriptor property in properties)
					{
						// Only the exact open generic definition is matched. A property typed as a
						// non-generic subclass of one of these view models is not recorded.
						if (property.PropertyType.IsGenericType)
						{
							if (property.PropertyType.GetGenericTypeDefinition() == typeof(EntityCollectionViewModel<>))
							{
								if (!s_oContainedCollectionViewModels.ContainsKey(sType))
								{
									s_oContainedCollectionViewModels[sType] = new Dictionary<String, PropertyDescriptor>();
								}
								s_oContainedCollectionViewModels[sType][property.Name] = property;
							}
							else if (property.PropertyType.GetGenericTypeDefinition() == typeof(EntityViewModel<>))
							{
								if (!s_oContainedEntityViewModels.ContainsKey(sType))
								{
									s_oContainedEntityViewModels[sType] = new Dictionary<String, PropertyDescriptor>();
								}
								s_oContainedEntityViewModels[sType][property.Name] = property;
							}
							else if (property.PropertyType.GetGenericTypeDefinition() == typeof(EntityConnectorViewModel<>))
							{
								if (!s_oContainedConnectorViewModels.ContainsKey(sType))
								{
									s_oContainedConnectorViewModels[sType] = new Dictionary<String, PropertyDescriptor>();
								}
								s_oContainedConnectorViewModels[sType][property.Name] = property;
							}
						}
					}

					// Set even when no property matched, so a type with no child view models is
					// not scanned again.
					s_oInializationFlags[sType] = true;
				}
			}
		}

		/// <summary>
		/// Returns the first descriptor whose key starts with the trimmed model property name. For
		/// example, model property "Orders" finds view model property "OrdersView". If several keys
		/// share the prefix, the first one the dictionary enumerates wins, and null means no match.
		/// </summary>
		protected PropertyDescriptor GetViewModelProperty(Dictionary<String, PropertyDescriptor> oTable, String sModelPropertyName)
		{
			if (sModelPropertyName != null) { sModelPropertyName = sModelPropertyName.Trim(); }

			if (oTable == null) { throw new ArgumentNullException("Table"); }
			// A whitespace-only name has already been trimmed to empty here, so it is rejected
			// like null.
			if (String.IsNullOrEmpty(sModelPropertyName)) { throw new ArgumentException("Value cannot be null or empty", "EntityName"); }

			PropertyDescriptor property = null;

			foreach (String sKey in oTable.Keys)
			{
				if (sKey.StartsWith(sModelPropertyName))
				{
					property = oTable[sKey];
					break;
				}
			}

			return property;
		}

		/// <summary>
		/// Makes sure this type has been scanned, then looks up the collection table under the same
		/// lock. It returns null when the type declares no collection view models.
		/// </summary>
		protected PropertyDescriptor GetEntityCollectionViewModelProperty(String sModelPropertyName)
		{
			// Called before taking the lock because it takes s_oReflectionSyncRoot itself; Monitor
			// locks are reentrant, so nesting would also work.
			InitializeContainedViewModelDictionaries(this);

			lock ( s_oReflectionSyncRoot )
			{
				String sType = GetType().FullName;
				if (s_oContainedCollectionViewModels.ContainsKey(sType))
				{
					return GetViewModelProperty(s_oContainedCollectionViewModels[sType], sModelPropertyName);
				}
			}

			return null;
		}

		protected PropertyDescriptor GetEntityViewModelProperty(String sModelPropertyName)
		{
			InitializeContainedViewModelDictionaries(this);

			lock ( s_oReflectionSyncRoot )
			{
				String sType = GetType().FullName;
				if (s_oContainedEntityViewModels.ContainsKey(sType))
				{
					return GetViewModelProperty(s_oContainedEntityViewModels[sType], sModelPropertyName);
				}
			}

			return null;
		}

		protected PropertyDescriptor GetEntityConnectorViewModelProperty(String sModelPropertyName)
		{
			InitializeContainedViewModelDictionaries(this);

			lock ( s_oReflectionSyncRoot )
			{
				String sType = GetType().FullName;
				if (s_oContainedConnectorViewModels.ContainsKey(sType))
				{
					return GetViewModelProperty(s_oContainedConnectorViewModels[sType], sModelPropertyName);
				}
			}

			return null;
		}

		#endregion

		#region ************* IViewModel Members *************

		/// <summary>
		/// Entity used for get/set values. Setting it hands the entity's child lists and records to
		/// the child view models (AssignModel), after the handlers taken for the previous entity
		/// have been removed (UnassignModel).
		/// </summary>
		public virtual T Model
		{
			get { return m_oEntity; }
			set
			{
				if (m_oEntity != null) { UnassignModel(m_oEntity); }
				m_oEntity = value;
				if (m_oEntity != null) { AssignModel(m_oEntity); }
			}
		}

		/// <summary>
		/// Stores an edited value, marks the view model modified when it changes, and refreshes
		/// that key's validation error.
		/// </summary>
		protected void SetPropertyValue(String sKey, Object value)
		{
			// Loads the entity on first access. SetEntity fills m_oProperties directly rather than
			// through this method, so this does not recurse.
			if (m_eState == ViewModelState.Empty)
			{
				SetEntity();
				LogListener.DebugLog("Automatically setted entity on property assignment: " + sKey);
			}

			if (m_oProperties.ContainsKey(sKey))
			{
				// Object != compares references, so a different boxed instance counts as a change.
				// For a key not yet stored, only a non-null value marks the view model modified.
				if (m_oProperties[sKey] != value)
				{
					Modify();
				}
			}
			else if (value != null)
			{
				Modify();
			}
			m_oProperties[sKey] = value;

			// Validation runs after the store, so the error always describes the value now held.
			String sError = ValidatePropertyValue(sKey, value);
			if (!String.IsNullOrEmpty(sError))
			{
				m_oErrors[sKey] = sError;
			}
			else
			{
				if (m_oErrors.ContainsKey(sKey))
				{
					m_oErrors.Remove(sKey);
				}
			}
		}

		/// <summary>
		/// Returns the buffered value, or null for a key never loaded or set. An Empty view model
		/// is loaded first.
		/// </summary>
		protected Object GetPropertyValue(String sKey)
		{
			if (m_eState == ViewModelState.Empty)
			{
				SetEntity();
				LogListener.DebugLog("Automatically setted entity on property request: " + sKey);
			}

			if (m_oProperties.ContainsKey(sKey))
			{
				return m_oProperties[sKey];
			}

			return null;
		}

		/// <summary>
		/// The binding entry point: reads and writes do nothing while no Model is assigned.
		/// </summary>
		public virtual Object this[String sKey]
		{
			get
			{
				if (Model != null)
				{
					return GetPropertyValue(sKey);
				}
				return null;
			}
			set
			{
				if (Model != null)
				{
					SetPropertyValue(sKey, value);
					// The empty name tells bindings that every property may have changed, since
					// one value can affect validation or derived values elsewhere.
					OnPropertyChanged(String.Empty);
					// Hook for subclasses, called after the value is stored and bindings are
					// notified.
					EntityPropertyChange(sKey);
				}
			}
		}

		protected virtual void EntityPropertyChange(String sPropertyName)
		{
			LogListener.DebugLog("Property changed: " + sPropertyName);
		}

		public override void VerifyPropertyName(string propertyName)
		{
			if (String.IsNullOrEmpty(propertyName)) { }
		}

		/// <summary>
		/// Drops notifications while m_bFirePropertyChanged is false; callers raise one empty-name
		/// notification afterwards.
		/// </summary>
		protected override void OnPropertyChanged(string propertyName)
		{
			if (m_bFirePropertyChanged)
			{
				base.OnPropertyChanged(propertyName);
			}
		}

		/// <summary>
		/// Subscribed on each child view model by AssignModel. A child becoming Modified marks this
		/// parent Modified, so GetEntity on the parent then writes its children back.
		/// </summary>
		protected virtual void ChildStateChanged(Object oSender, StateChangedEventArgs e)
		{
			if (e.NewState == ViewModelState.Modified)
			{
				Modify();
			}
		}

		/// <summary>
		/// Walks the base type chain comparing open generic definitions; it stops at Object or at a
		/// null BaseType, as for an interface.
		/// </summary>
		protected Boolean IsSubclassOfRawGeneric(Type generic, Type toCheck)
		{
			// Example: toCheck MyConnector<> whose base is EntityConnector<X>; the first pass
			// compares MyConnector<>, the second reduces the base to EntityConnector<> and returns
			// true.
			while (toCheck != null && toCheck != typeof(Object))
			{
				Type cur = toCheck.IsGenericType ? toCheck.GetGenericTypeDefinition() : toCheck;

				if (generic == cur)
				{
					return true;
				}

				toCheck = toCheck.BaseType;
			}

			return false;
		}

		#region ************* VIEWMODEL/MODEL BINDING *************

		/// <summary>
		/// For each property of the new model, hands its value to the matching child view model and
		/// subscribes ChildStateChanged. The child receives Model for collections and entities, or
		/// Connector for connectors.
		/// </summary>
		protected virtual void AssignModel(Object oModel)
		{
			if (oModel == null) { throw new ArgumentNullException("Model"); }

			PropertyDescriptorCollection properties = GetProperties(oModel);
			foreach (PropertyDescriptor property in properties)
			{
				// ChildrenConnector<> is tested in this first branch, so such a property goes to a
				// collection view model and not to the connector branch below.
				if (property.PropertyType == typeof(BusinessEntityCollection) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntityCollection)) ||
					(property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(ChildrenConnector<>)))
				{
					PropertyDescriptor viewModelProperty = GetEntityCollectionViewModelProperty(property.Name);
					// The child view model is used only when its descriptor's ComponentType equals
					// this instance's runtime type.
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;

						IList list = property.GetValue(oModel) as IList;
						// The reflection lookup is skipped when the child view model property
						// value is null.
						PropertyInfo propertyInfo = oViewModel != null ? oViewModel.GetType().GetProperty("Model") : null;
						EventInfo stateChangedEventInfo = oViewModel != null ? oViewModel.GetType().GetEvent("StateChanged") : null;

						if (oViewModel != null && list != null && propertyInfo != null)
						{
							// Skipped when the entity's list is null, so the child keeps whatever
							// Model it already had.
							propertyInfo.SetValue(oViewModel, list, null);
						}

						if (oViewModel != null && stateChangedEventInfo != null)
						{
							// Each assignment adds a handler. UnassignModel removes it when Model
							// is replaced, because delegates to the same method and target compare
							// equal.
							stateChangedEventInfo.AddEventHandler(oViewModel, new EventHandler<StateChangedEventArgs>(this.ChildStateChanged));
						}
					}
				}
				else if (property.PropertyType == typeof(BusinessEntity) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntity)))
				{
					PropertyDescriptor viewModelProperty = GetEntityViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;

						// Any BusinessEntity-typed model property goes to the child whose property
						// name begins with the model property's name.
						BusinessEntity oEntity = property.GetValue(oModel) as BusinessEntity;
						PropertyInfo propertyInfo = oViewModel != null ? oViewModel.GetType().GetProperty("Model") : null;
						EventInfo stateChangedEventInfo = oViewModel != null ? oViewModel.GetType().GetEvent("StateChanged") : null;

						if (oViewModel != null && oEntity != null && propertyInfo != null)
						{
							propertyInfo.SetValue(oViewModel, oEntity, null);
						}

						if (oViewModel != null && stateChangedEventInfo != null)
						{
							stateChangedEventInfo.AddEventHandler(oViewModel, new EventHandler<StateChangedEventArgs>(this.ChildStateChanged));
						}
					}
				}
				else if (property.PropertyType.IsGenericType && IsSubclassOfRawGeneric(typeof(EntityConnector<>), property.PropertyType.GetGenericTypeDefinition()))
				{
					PropertyDescriptor viewModelProperty = GetEntityConnectorViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;

						IConnector oConnector = property.GetValue(oModel) as IConnector;
						PropertyInfo propertyInfo = null;
						EventInfo stateChangedEventInfo = null;

						if (oViewModel != null)
						{
							// Connector view models take the value through a Connector property,
							// not Model.
							propertyInfo = oViewModel.GetType().GetProperty("Connector");
							stateChangedEventInfo = oViewModel.GetType().GetEvent("StateChanged");
						}

						if (oViewModel != null && oConnector != null && propertyInfo != null)
						{
							propertyInfo.SetValue(oViewModel, oConnector, null);
						}

						if (oViewModel != null && stateChangedEventInfo != null)
						{
							stateChangedEventInfo.AddEventHandler(oViewModel, new EventHandler<StateChangedEventArgs>(this.ChildStateChanged));
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirrors AssignModel over the old model's properties, removing the ChildStateChanged
		/// handlers so that the old children no longer mark this view model modified.
		/// </summary>
		protected virtual void UnassignModel(Object oModel)
		{
			if (oModel == null) { throw new ArgumentNullException("Model"); }

			PropertyDescriptorCollection properties = GetProperties(oModel);
			foreach (PropertyDescriptor property in properties)
			{
				if (property.PropertyType == typeof(BusinessEntityCollection) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntityCollection)) ||
					(property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(ChildrenConnector<>)))
				{
					PropertyDescriptor viewModelProperty = GetEntityCollectionViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						EventInfo stateChangedEventInfo = oViewModel != null ? oViewModel.GetType().GetEvent("StateChanged") : null;

						if (oViewModel != null && stateChangedEventInfo != null)
						{
							stateChangedEventInfo.RemoveEventHandler(oViewModel, new EventHandler<StateChangedEventArgs>(this.ChildStateChanged));
						}
					}
				}
				else if (property.PropertyType == typeof(BusinessEntity) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntity)))
				{
					PropertyDescriptor viewModelProperty = GetEntityViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						EventInfo stateChangedEventInfo = oViewModel != null ? oViewModel.GetType().GetEvent("StateChanged") : null;

						if (oViewModel != null && stateChangedEventInfo != null)
						{
							stateChangedEventInfo.RemoveEventHandler(oViewModel, new EventHandler<StateChangedEventArgs>(this.ChildStateChanged));
						}
					}
				}
				else if (property.PropertyType.IsGenericType && IsSubclassOfRawGeneric(typeof(EntityConnector<>), property.PropertyType.GetGenericTypeDefinition()))
				{
					PropertyDescriptor viewModelProperty = GetEntityConnectorViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						property.GetValue(oModel);
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						EventInfo stateChangedEventInfo = null;

						if (oViewModel != null)
						{
							stateChangedEventInfo = oViewModel.GetType().GetEvent("StateChanged");
						}

						if (oViewModel != null && stateChangedEventInfo != null)
						{
							stateChangedEventInfo.RemoveEventHandler(oViewModel, new EventHandler<StateChangedEventArgs>(this.ChildStateChanged));
						}
					}
				}
			}
		}
		#endregion

		#region ************* MODEL/VIEW MODEL BINDING *************

		/// <summary>
		/// Loads the buffer from the entity: each Empty child view model is told to load, and every
		/// other property value is copied into m_oProperties.
		/// </summary>
		protected virtual void SetEntityProperties()
		{
			PropertyDescriptorCollection properties = GetProperties(m_oEntity);
			foreach (PropertyDescriptor property in properties)
			{
				if (property.PropertyType == typeof(BusinessEntityCollection) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntityCollection)))
				{
					PropertyDescriptor viewModelProperty = GetEntityCollectionViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("SetCollection") : null;

						// Only Empty children are loaded, because SetCollection on an already
						// loaded child is left to that child.
						if (oViewModel != null && methodInfo != null && oViewModel.State == ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(ChildrenConnector<>))
				{
					PropertyDescriptor viewModelProperty = GetEntityCollectionViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("SetCollection") : null;
						PropertyInfo autoSet = oViewModel != null ? oViewModel.GetType().GetProperty("AutoSet") : null;

						// Children bound to a ChildrenConnector load only when their AutoSet
						// property reads true.
						if (oViewModel != null && methodInfo != null && (Boolean)autoSet.GetValue(oViewModel, null) && oViewModel.State == ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType == typeof(BusinessEntity) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntity)))
				{
					PropertyDescriptor viewModelProperty = GetEntityViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("SetEntity") : null;

						if (oViewModel != null && methodInfo != null && oViewModel.State == ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType.IsGenericType && IsSubclassOfRawGeneric(typeof(EntityConnector<>), property.PropertyType.GetGenericTypeDefinition()))
				{
					PropertyDescriptor viewModelProperty = GetEntityConnectorViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						PropertyInfo autoSet = null;
						MethodInfo methodInfo = null;

						if (oViewModel != null)
						{
							autoSet = oViewModel.GetType().GetProperty("AutoSet");
							methodInfo = oViewModel.GetType().GetMethod("SetEntity");
						}

						// Connector children load only when AutoSet is true and they are still
						// Empty.
						if (oViewModel != null && autoSet != null && (Boolean)autoSet.GetValue(oViewModel, null) && oViewModel.State == ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else
				{
					// Properties that fit no child category are copied by value into the buffer,
					// overwriting any earlier edit.
					m_oProperties[property.Name] = property.GetValue(m_oEntity);
				}
			}
			// A fresh load has no pending edits, so earlier validation errors are dropped.
			m_oErrors.Clear();
		}

		/// <summary>
		/// Writes edits back: children in the right state are told to write themselves back, then
		/// buffered plain values are set on the entity.
		/// </summary>
		protected virtual void GetEntityProperties()
		{
			PropertyDescriptorCollection properties = GetProperties(m_oEntity);
			foreach (PropertyDescriptor property in properties)
			{
				if (property.PropertyType == typeof(BusinessEntityCollection) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntityCollection)) ||
					(property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(ChildrenConnector<>)))
				{
					PropertyDescriptor viewModelProperty = GetEntityCollectionViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("GetCollection") : null;

						// Collections write back only when Modified.
						if (oViewModel != null && methodInfo != null && oViewModel.State == ViewModelState.Modified && oViewModel.State != ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType == typeof(BusinessEntity) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntity)))
				{
					PropertyDescriptor viewModelProperty = GetEntityViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("GetEntity") : null;

						// Entity children also write back when Deleted, so that a child marked for
						// deletion deletes its entity.
						if (oViewModel != null && methodInfo != null && (oViewModel.State == ViewModelState.Modified || oViewModel.State == ViewModelState.Deleted) && oViewModel.State != ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType.IsGenericType && IsSubclassOfRawGeneric(typeof(EntityConnector<>), property.PropertyType.GetGenericTypeDefinition()))
				{
					PropertyDescriptor viewModelProperty = GetEntityConnectorViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = null;

						if (oViewModel != null)
						{
							methodInfo = oViewModel.GetType().GetMethod("GetEntity");
						}

						if (oViewModel != null && methodInfo != null && (oViewModel.State == ViewModelState.Modified || oViewModel.State == ViewModelState.Deleted) && oViewModel.State != ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (m_oProperties.ContainsKey(property.Name))
				{
				 property.SetValue(m_oEntity, m_oProperties[property.Name]);
				}
			}
		}

		/// <summary>
		/// Discards edits by reloading the buffer from the entity and telling loaded children to
		/// reset.
		/// </summary>
		protected virtual void ResetEntityProperties()
		{
			PropertyDescriptorCollection properties = GetProperties(m_oEntity);
			foreach (PropertyDescriptor property in properties)
			{
				if (property.PropertyType == typeof(BusinessEntityCollection) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntityCollection)))
				{
					PropertyDescriptor viewModelProperty = GetEntityCollectionViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("ResetCollection") : null;

						// Plain collection children reset only when Modified or Deleted, while
						// ChildrenConnector, entity and connector children below reset whenever
						// they are not Empty.
						if (oViewModel != null && methodInfo != null && (oViewModel.State == ViewModelState.Modified || oViewModel.State == ViewModelState.Deleted))
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(ChildrenConnector<>))
				{
					PropertyDescriptor viewModelProperty = GetEntityCollectionViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("ResetCollection") : null;

						if (oViewModel != null && methodInfo != null && oViewModel.State != ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType == typeof(BusinessEntity) ||
					property.PropertyType.IsSubclassOf(typeof(BusinessEntity)))
				{
					PropertyDescriptor viewModelProperty = GetEntityViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = oViewModel != null ? oViewModel.GetType().GetMethod("ResetEntity") : null;

						if (oViewModel != null && methodInfo != null && (oViewModel.State != ViewModelState.Empty))
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else if (property.PropertyType.IsGenericType && IsSubclassOfRawGeneric(typeof(EntityConnector<>), property.PropertyType.GetGenericTypeDefinition()))
				{
					PropertyDescriptor viewModelProperty = GetEntityConnectorViewModelProperty(property.Name);
					if (viewModelProperty != null && viewModelProperty.ComponentType == GetType())
					{
						INotifyStateChanged oViewModel = viewModelProperty.GetValue(this) as INotifyStateChanged;
						MethodInfo methodInfo = null;
						if (oViewModel != null)
						{
							methodInfo = oViewModel.GetType().GetMethod("ResetEntity");
						}

						if (oViewModel != null && oViewModel.State != ViewModelState.Empty)
						{
							methodInfo.Invoke(oViewModel, null);
						}
					}
				}
				else
				{
					// Overwrites the edited value with the entity's current value.
					m_oProperties[property.Name] = property.GetValue(m_oEntity);
				}
			}
			m_oErrors.Clear();
		}
		#endregion

		/// <summary>
		/// Loads the entity into an Empty view model. Notifications are held back during the load,
		/// and one empty-name notification follows.
		/// </summary>
		public virtual void SetEntity()
		{
			try
			{
				m_bFirePropertyChanged = false;

				if (m_oEntity == null)
				{
					// Throwing inside try still runs the finally block, so notifications are
					// re-enabled; the closing notification after the block is skipped.
					throw new InvalidStateException("Model not initialized");
				}
				if (m_eState != ViewModelState.Empty)
				{
					throw new InvalidStateException("Model not empty");
				}

				SetEntityProperties();
				// Set is called only after the buffer and children are loaded.
				Set();
			}
			finally
			{
				m_bFirePropertyChanged = true;
			}

			OnPropertyChanged(String.Empty);
		}

		/// <summary>
		/// Applies the view model's state to the entity. Modified copies edits and marks the entity
		/// modified, and Deleted deletes the entity. Both then call Update. Unchanged does nothing.
		/// </summary>
		public virtual void GetEntity()
		{
			if (m_oEntity == null)
			{
				throw new InvalidStateException("Model not initialized");
			}

			switch (m_eState)
			{
				case ViewModelState.Empty:
					{
						throw new InvalidStateException("Model is empty");
					}
				case ViewModelState.Modified:
					{
						// Children and values are written back before the entity itself is marked
						// modified.
						GetEntityProperties();
						m_oEntity.Modify();
						Update();
					}
					break;
				case ViewModelState.Deleted:
					{
						m_oEntity.Delete();
						Update();
					}
					break;
				case ViewModelState.Unchanged:
					{
					}
					break;
				default:
					{
					}
					break;
			}
		}

		/// <summary>
		/// Reloads edits from the entity. Unchanged only refreshes the values; Modified or Deleted
		/// also calls Reset to recompute the state.
		/// </summary>
		public virtual void ResetEntity()
		{
			if (m_oEntity == null)
			{
				throw new InvalidStateException("Model not initialized");
			}

			switch (m_eState)
			{
				case ViewModelState.Empty:
					{
						throw new InvalidStateException("Model is empty");
					}
				case ViewModelState.Unchanged:
					{
						try
						{
							m_bFirePropertyChanged = false;
							ResetEntityProperties();
						}
						finally
						{
							m_bFirePropertyChanged = true;
						}

						OnPropertyChanged(String.Empty);
					}
					break;
				case ViewModelState.Modified:
				case ViewModelState.Deleted:
					{
						try
						{
							m_bFirePropertyChanged = false;
							ResetEntityProperties();
							Reset();
						}
						finally
						{
							m_bFirePropertyChanged = true;
						}

						OnPropertyChanged(String.Empty);
					}
					break;
				default:
					{
					}
					break;
			}
		}

		/// <summary>
		/// Calls Delete; the entity itself is deleted only when GetEntity later runs in the Deleted
		/// state.
		/// </summary>
		public virtual void DeleteViewModel()
		{
			if (m_oEntity == null)
			{
				throw new InvalidStateException("Model not initialized");
			}

			Delete();
		}

		public virtual void ClearViewModel()
		{
			if (m_oEntity == null)
			{
				throw new InvalidStateException("Model not initialized");
			}

			if (m_eState == ViewModelState.Empty)
			{
				throw new InvalidStateException("Model is empty");
			}

			Clear();
		}

		/// <summary>
		/// Recomputes the state after a reset. An entity that is still New or Modified keeps the
		/// view model Modified; otherwise it becomes Unchanged. Example: a Deleted view model over
		/// a New entity becomes Modified. StateChanged is raised with the old and new states.
		/// </summary>
		protected override void Reset()
		{
			if (m_eState == ViewModelState.Empty)
			{
				throw new InvalidStateException("ViewModel is empty");
			}
			ViewModelState oPreviousState = m_eState;

			// An Unchanged view model keeps its state and raises no StateChanged.
			if (m_eState != ViewModelState.Unchanged)
			{
				if (m_oEntity.State == EntityState.New || m_oEntity.State == EntityState.Modified)
				{
					m_eState = ViewModelState.Modified;
				}
				else
				{
					m_eState = ViewModelState.Unchanged;
				}

				OnStateChanged(oPreviousState, m_eState);
			}
		}
		#endregion

		#region ************* COMMANDS *************

		public ICommand Accept { get; private set; }
		protected virtual Boolean CanAccept(IView oValue) { return true; }
		/// <summary>
		/// Validates every buffered value. If any error remains, bindings are refreshed so that
		/// error displays update and the view stays open. Otherwise the edits are written back, and
		/// a given view is closed with DialogResult true and announced through the Mediator.
		/// </summary>
		protected virtual void ExecuteAccept(IView oValue)
		{
			ValidateEntity();

			if (!IsValid)
			{
				OnPropertyChanged(String.Empty);
				return;
			}
			// Runs only after validation passed, so invalid values never reach the entity.
			GetEntity();

			if (oValue != null)
			{
				oValue.DialogResult = true;
				oValue.Close();

				Mediator.SendMessage(new Messages.ViewClosedMessage() { ViewModel = this, View = oValue });
			}
		}

		public ICommand Cancel { get; private set; }
		protected virtual Boolean CanCancel(IView oValue) { return true; }
		/// <summary>
		/// Discards edits before closing, so the entity and buffer match again; a null view only
		/// resets.
		/// </summary>
		protected virtual void ExecuteCancel(IView oValue)
		{
			ResetEntity();

			if (oValue != null)
			{
				oValue.DialogResult = false;
				oValue.Close();

				Mediator.SendMessage(new Messages.ViewClosedMessage() { ViewModel = this, View = oValue });
			}
		}
		#endregion

		#region ************* IEntityViewModel interface members *************

		ICommand IEntityViewModel.Accept { get { return Accept; } }
		ICommand IEntityViewModel.Cancel { get { return Cancel; } }

		void IEntityViewModel.DeleteViewModel()
		{
			DeleteViewModel();
		}

		void IEntityViewModel.ClearViewModel()
		{
			ClearViewModel();
		}

		void IEntityViewModel.GetEntity()
		{
			GetEntity();
		}

		void IEntityViewModel.ResetEntity()
		{
			ResetEntity();
		}

		void IEntityViewModel.SetEntity()
		{
			SetEntity();
		}

		ViewModelState IEntityViewModel.State { get { return State; } }
		/// <summary>
		/// The cast to T throws InvalidCastException when callers pass a BusinessEntity of another
		/// type.
		/// </summary>
		BusinessEntity IEntityViewModel.Model { get { return Model; } set { Model = (T)value; } }

		Object IEntityViewModel.this[String sKey]
		{
			get { return this[sKey]; }
			set { this[sKey] = value; }
		}
		#endregion

		#region ************* IEditableObject interface members *************

		/// <summary>
		/// Set by BeginEdit and cleared by CancelEdit and EndEdit.
		/// </summary>
		public Boolean IsInEdit { get; protected set;}

		/// <summary>
		/// Loads the entity if needed so that bound editors see its values as soon as editing
		/// starts.
		/// </summary>
		public virtual void BeginEdit()
		{
			IsInEdit = true;
			if (this.m_eState == ViewModelState.Empty)
			{
				this.SetEntity();
			}
		}

		public virtual void CancelEdit()
		{
			// Skipped when Empty because ResetEntity throws for an Empty view model.
			if (this.m_eState != ViewModelState.Empty)
			{
				this.ResetEntity();
			}

			IsInEdit = false;
		}

		public virtual void EndEdit()
		{
			// Skipped when Empty because GetEntity throws for an Empty view model.
			if (this.m_eState != ViewModelState.Empty)
			{
				this.GetEntity();
			}

			IsInEdit = false;
		}
		#endregion

		#region ************* IDataErrorInfo interface members *************

		/// <summary>
		/// Returns the error text for a value, or null or empty when it is valid; this base version
		/// returns null for every property.
		/// </summary>
		protected virtual String ValidatePropertyValue(String sPropertyName, Object oValue)
		{
			if (m_oEntity != null)
			{
				String sType = m_oEntity.GetType().FullName;
			}

			return null;
		}

		/// <summary>
		/// Rebuilds every error from the current buffer. Add cannot meet a duplicate key because
		/// the dictionary was cleared just before.
		/// </summary>
		protected virtual void ValidateEntity()
		{
			m_oErrors.Clear();

			foreach (String sKey in m_oProperties.Keys)
			{
				String sError = ValidatePropertyValue(sKey, m_oProperties[sKey]);
				if (!String.IsNullOrEmpty(sError))
				{
					m_oErrors.Add(sKey, sError);
				}
			}
		}

		public Boolean IsValid { get { return (m_oErrors.Count == 0); } }

		/// <summary>
		/// A fixed text whenever any property has an error, and null otherwise; the per-property
		/// messages come from the indexer below.
		/// </summary>
		public virtual String Error
		{
			get
			{
				if (m_oErrors.Count > 0)
				{
					return "Error";
				}

				return null;
			}
		}

		String IDataErrorInfo.this[String columnName]
		{
			get
			{
				// Brackets are removed so that an indexer path such as "[Name]" finds the key
				// "Name" that the view model's indexer stored.
				columnName = columnName.Replace("[", String.Empty);
				columnName = columnName.Replace("]", String.Empty);

				if (m_oErrors.ContainsKey(columnName))
				{
					return m_oErrors[columnName];
				}
				return null;
			}
		}
		#endregion
	}

}
