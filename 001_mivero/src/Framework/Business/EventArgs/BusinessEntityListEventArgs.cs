/*
 * Carries either a list or a collection of business entities with an event, together with the
 * cancel flag held by the NullableEventArgs base. The constructor that is used decides which field
 * is filled. The other field keeps its initial value.
 */
using System;
using System.Collections.Generic;

namespace MiveRo.Framework.Business.EventArgs
{
    public class BusinessEntityListEventArgs : NullableEventArgs
    {
        private System.Collections.Generic.List<BusinessEntity> m_aoEntityList = new List<BusinessEntity>();
        private BusinessEntityCollection m_aoEntityCollection = new BusinessEntityCollection();

        /// <summary>
        /// Here EntityList is null, while EntityCollecion is still the empty collection from its
        /// initializer.
        /// </summary>
        public BusinessEntityListEventArgs() : base()
        {
            m_aoEntityList = null;
        }

        /// <summary>
        /// EntityCollecion keeps the empty collection from its initializer.
        /// </summary>
        public BusinessEntityListEventArgs(System.Collections.Generic.List<BusinessEntity> aoList)
        {
            m_aoEntityList = aoList;
        }

        /// <summary>
        /// bCancel goes to the base class; the collection stays empty, as with the single-list
        /// constructor.
        /// </summary>
        public BusinessEntityListEventArgs(bool bCancel, System.Collections.Generic.List<BusinessEntity> aoList) : base(bCancel)
        {
            m_aoEntityList = aoList;
        }

        /// <summary>
        /// EntityList stays a new empty list, not null as it is after the parameterless
        /// constructor.
        /// </summary>
        public BusinessEntityListEventArgs(BusinessEntityCollection aoCollection)
        {
            m_aoEntityCollection = aoCollection;
        }

        /// <summary>
        /// Returns the current BusinessEntity list referenced to this EventArgs instance
        /// </summary>
        public System.Collections.Generic.List<BusinessEntity> EntityList 
        { 
            get { return m_aoEntityList; }
            set { m_aoEntityList = value; }
        }

        /// <summary>
        /// Returns the current BusinessEntityCollection referenced to this EventArgs instance
        /// </summary>
        public BusinessEntityCollection EntityCollecion 
        {
            get { return m_aoEntityCollection; }
            set { m_aoEntityCollection = value; }
        }
    }
}
