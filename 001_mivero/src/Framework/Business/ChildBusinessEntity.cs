/*
 * Adds to IdBusinessEntity one integer parent id, read and written through EntityParentId without
 * checks; it stays zero until a caller sets it.
 */
namespace MiveRo.Framework.Business
{
    public class ChildBusinessEntity : IdBusinessEntity
    {
        #region Protected Members
        protected int m_iIdEntityParent;
        #endregion

        #region Public Properties
        public int EntityParentId
        {
            get
            {
                return m_iIdEntityParent;
            }

            set
            {
                m_iIdEntityParent = value;
            }
        } 
        #endregion
    }
}
