/*
 * Keeps an entity's fields in a string-keyed dictionary of objects instead of declared properties,
 * and exposes them through typed accessors, an indexer, an edit transaction and
 * ICustomTypeDescriptor. The generic methods, the indexer and the property descriptors all read
 * and write the same m_aoValues dictionary. BeginEdit copies the dictionary into the inherited
 * backup, CancelEdit copies that backup back, and EndEdit drops it and calls Modify. GetProperties
 * builds one DynamicPropertyDescriptor per current key, so component-model code sees the keys as
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MiveRo.Framework.Business
{
    public class BusinessEntityDynamic : BusinessEntity, IPropertiesContainer, ICustomTypeDescriptor
    {
        protected SerializableDictionary<string, object> m_aoValues = new SerializableDictionary<string, object>();

        public SerializableDictionary<string, object> Values
        {
            get { return m_aoValues; }
            set { m_aoValues = value; }
        }

        /// <summary>
        /// Returns default(T) when the key is missing, when the value is null, or when the stored
        /// object is not a T. The test is on the runtime type, so a boxed int 5 read with T = long
        /// gives 0, not 5.
        /// </summary>
        public virtual T GetValue<T>(string sColumn)
        {
            if (m_aoValues.ContainsKey(sColumn))
            {
                if (typeof(T).IsValueType && m_aoValues[sColumn] == null)
                    return default(T);
                else if (m_aoValues[sColumn] is T)
                    return (T)m_aoValues[sColumn];
            }

            return default(T);
        }

        /// <summary>
        /// Adds the key or overwrites its value; this and SetPropertyValue store into the same
        /// dictionary.
        /// </summary>
        public virtual void SetValue<T>(string sColumn, T oValue)
        {
            m_aoValues[sColumn] = oValue;
        }

        #region Business Entitity Dynamic
        /// <summary>
        /// Copies each key and value reference into a new BusinessEntityDynamic, so reference-type
        /// values are shared by both entities. The result is always a plain BusinessEntityDynamic,
        /// and SetCloned flags it as a clone.
        /// </summary>
        public override BusinessEntity Clone()
        {
            BusinessEntityDynamic clonedEntity = new BusinessEntityDynamic();

            foreach (string k in m_aoValues.Keys)
            {
                clonedEntity.m_aoValues.Add(k, m_aoValues[k]);
            }

            clonedEntity.SetCloned();

            return clonedEntity;
        }

        /// <summary>
        /// While a backup exists, further BeginEdit calls return early, so the backup keeps the
        /// values from the first call until EndEdit or CancelEdit clears it.
        /// </summary>
        public override void BeginEdit()
        {
            if (m_oProperitesBackup.Count > 0)
                return;

            m_oProperitesBackup.Clear();

            foreach (string k in m_aoValues.Keys)
            {
                m_oProperitesBackup[k] = m_aoValues[k];
            }
        }

        /// <summary>
        /// Restores only the keys in the backup; keys added after BeginEdit keep their new values.
        /// Without a prior BeginEdit the backup is empty and nothing changes.
        /// </summary>
        public override void CancelEdit()
        {
            foreach (string k in m_oProperitesBackup.Keys)
            {
                m_aoValues[k] = m_oProperitesBackup[k];
            }
            m_oProperitesBackup.Clear();
        }

        /// <summary>
        /// Clearing the backup first means a later CancelEdit restores nothing; then the entity is
        /// marked modified.
        /// </summary>
        public override void EndEdit()
        {
            m_oProperitesBackup.Clear();
            Modify();
        }

        /// <summary>
        /// Always returns true; a null value is stored under the key like any other value.
        /// </summary>
        public virtual bool SetPropertyValue(string sPropertyName, object oValue)
        {
            m_aoValues[sPropertyName] = oValue;

            return true;
        }

        /// <summary>
        /// A missing key and a key holding null both give null, so callers cannot tell them apart
        /// here.
        /// </summary>
        public virtual object GetPropertyValue(string sPropertyName)
        {
            if (m_aoValues.ContainsKey(sPropertyName))
            {
                return m_aoValues[sPropertyName];
            }

            return null;
        }

        public virtual object this[string sKey]
        {
            get { return this.GetPropertyValue(sKey); }
            set { this.SetPropertyValue(sKey, value); }
        }
        #endregion

        #region Metadata
        /// <summary>
        /// Copies the keys in the dictionary's enumeration order; a null dictionary gives an empty
        /// array.
        /// </summary>
        public virtual string[] GetPropertiesNames()
        {
            if (m_aoValues != null)
            {
                string[] propNames = new string[m_aoValues.Keys.Count];
                m_aoValues.Keys.CopyTo(propNames, 0);
                return propNames;
            }
            else
            {
                return new string[0];
            }
        }
        #endregion

        #region ICustomTypeDescriptor Members

        public AttributeCollection GetAttributes()
        {
            return new AttributeCollection(new Attribute[0]);
        }

        public virtual string GetClassName()
        {
            return "mivero.application.business.BusinessEntityDynamic";
        }

        public string GetComponentName()
        {
            return null;
        }

        public TypeConverter GetConverter()
        {
            return null;
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return new EventDescriptorCollection(null);
        }

        public EventDescriptorCollection GetEvents()
        {
            return new EventDescriptorCollection(null);
        }

        /// <summary>
        /// The attribute filter is ignored; the result is the same as the parameterless overload.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return this.GetProperties();
        }

        /// <summary>
        /// Each descriptor's type is the runtime type of the value held at the time of the call,
        /// and a null value leaves it as object. For example, {"Id": 3, "Note": null} gives Id
        /// typed Int32 and Note typed object.
        /// </summary>
        public virtual PropertyDescriptorCollection GetProperties()
        {

            DynamicPropertyDescriptor[] baseProps = new DynamicPropertyDescriptor[m_aoValues.Keys.Count];
            int counter = 0;

            foreach (string s in m_aoValues.Keys)
            {
                baseProps[counter] = new DynamicPropertyDescriptor(s);

                if (m_aoValues[s] != null)
                {
                    baseProps[counter].DynamicPropertyType = m_aoValues[s].GetType();
                }

                counter++;
            }

            PropertyDescriptorCollection props = new PropertyDescriptorCollection(baseProps);
            return props;
        }

        /// <summary>
        /// Descriptors read and write values on this entity.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        } 
        #endregion
    }
}
