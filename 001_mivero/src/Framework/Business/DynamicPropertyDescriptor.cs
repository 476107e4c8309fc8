/*
 * Presents one key of a BusinessEntityDynamic's value dictionary as a component-model property, so
 * binding or grid code can read and write that key as if it were a declared property. GetValue and
 * SetValue go through the entity's indexer, and SetValue then raises ValueChanged. The reported
 * type is the one the entity set from the current value, or object if none was set.
 */
using System;
using System.ComponentModel;

namespace MiveRo.Framework.Business
{
    public class DynamicPropertyDescriptor : PropertyDescriptor
    {
        private string m_sPropertyName;
        private Type m_oDynamicPropertyType;

        public string PropertyName
        {
            get { return m_sPropertyName; }
            set { m_sPropertyName = value; }
        }

        public Type DynamicPropertyType
        {
            get { return m_oDynamicPropertyType; }
            set { m_oDynamicPropertyType = value; }
        }

        public DynamicPropertyDescriptor(string sPropertyName)
            : base(sPropertyName, new Attribute[0])
        {
            m_sPropertyName = sPropertyName;
        }

        /// <summary>
        /// Two descriptors are equal when their names match, whatever their property types.
        /// GetHashCode hashes the same name, so the two methods agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            DynamicPropertyDescriptor oOther = obj as DynamicPropertyDescriptor;
            return oOther != null && oOther.m_sPropertyName.Equals(m_sPropertyName);
        }

        public override int GetHashCode()
        {
            return m_sPropertyName.GetHashCode();
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }

        public override Type ComponentType
        {
            get { return typeof(BusinessEntityDynamic); }
        }

        /// <summary>
        /// If no type was assigned, for example because the value was null when the descriptor was
        /// built, the property is reported as object.
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                if (m_oDynamicPropertyType != null)
                    return m_oDynamicPropertyType;

                return typeof(object);
            }
        }

        /// <summary>
        /// A component that is not a BusinessEntityDynamic reads as null.
        /// </summary>
        public override object GetValue(object component)
        {
            BusinessEntityDynamic oEntity = component as BusinessEntityDynamic;

            if (oEntity != null)
                return oEntity[m_sPropertyName];

            return null;
        }

        /// <summary>
        /// For a component that is not a BusinessEntityDynamic, nothing is written and no
        /// ValueChanged event is raised.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            BusinessEntityDynamic oEntity = component as BusinessEntityDynamic;

            if (oEntity != null)
            {
                oEntity[m_sPropertyName] = value;
                OnValueChanged(component, System.EventArgs.Empty);
            }
        }
    }
}
