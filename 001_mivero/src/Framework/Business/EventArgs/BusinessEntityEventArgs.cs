/*
 * Event data carrying one BusinessEntity, set through a constructor or the Entity property; the
 * two-argument constructor also forwards a cancel flag to the NullableEventArgs base, while the
 * other two constructors use its parameterless constructor.
 */
using System;

namespace MiveRo.Framework.Business.EventArgs
{
    public class BusinessEntityEventArgs : NullableEventArgs
    {
        private BusinessEntity m_oEntity;

        public BusinessEntityEventArgs()
        {
        }
        public BusinessEntityEventArgs(BusinessEntity oEntity)
        {
            m_oEntity = oEntity;
        }
        public BusinessEntityEventArgs(bool bCancel, BusinessEntity oEntity)
            : base(bCancel)
        {
            m_oEntity = oEntity;
        }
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
    }
}
