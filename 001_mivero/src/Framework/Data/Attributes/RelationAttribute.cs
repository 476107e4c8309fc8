/*
 * Attribute placed on a property to describe a relation to another type. It carries a name, a
 * priority, the related type, flags for lazy loading, child deletion and creation order, and a
 * join condition that GetColumnNames splits into parent and child column names.
 */
using System;

namespace MiveRo.Framework.Data.Attributes
{
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false,
    Inherited = false)]
    public class RelationAttribute : Attribute
    {
        #region Fields

        private int m_iPriority;
        private string m_sRelationName;
        private string m_sRelationCondition;
        private bool m_bCreateBeoforeObject;
        /// <summary>
        /// DeleteChildren starts true, so a relation deletes children unless the attribute sets
        /// DeleteChildren = false; the other flags default to false.
        /// </summary>
        private bool m_eDeleteChildren = true;
        private bool m_bLazyLoad;

        private Type m_oRelatedType;
        #endregion

        #region Properties
        public int Priority
        {
            get { return m_iPriority; }
            set { m_iPriority = value; }
        }
        public string RelationName
        {
            get { return m_sRelationName; }
            set { m_sRelationName = value; }
        }
        public string RelationCondition
        {
            get { return m_sRelationCondition; }
            set { m_sRelationCondition = value; }
        }
        public bool DeleteChildren
        {
            get { return m_eDeleteChildren; }
            set { m_eDeleteChildren = value; }
        }
        public bool CreateBeforeObject
        {
            get { return m_bCreateBeoforeObject; }
            set { m_bCreateBeoforeObject = value; }
        }
        public bool LazyLoad
        {
            get { return m_bLazyLoad; }
            set { m_bLazyLoad = value; }
        }

        public Type RelatedType
        {
            get { return m_oRelatedType; }
            set { m_oRelatedType = value; }
        }
        #endregion

        /// <summary>
        /// Parses RelationCondition in the form "Parent=Child+Parent2=Child2". For "Id = OrderId +
        /// Code = OrderCode" it yields parent names {"Id","Code"} and child names
        /// {"OrderId","OrderCode"}, with spaces trimmed. A null or empty condition leaves both
        /// outputs null.
        /// </summary>
        public void GetColumnNames(out string[] aParentNames, out string[] aChildNames)
        {
            aParentNames = null;
            aChildNames = null;

            if (string.IsNullOrEmpty(m_sRelationCondition)) return;
            string[] aFullColumnsNames = m_sRelationCondition.Split(new char[] { '+' });
            if (aFullColumnsNames != null)
            {
                aParentNames = new string[aFullColumnsNames.Length];
                aChildNames = new string[aFullColumnsNames.Length];
                for (int i = 0; i < aFullColumnsNames.Length; i++)
                {
                    string[] aColumnsPair = aFullColumnsNames[i].Split(new char[] { '=' });
                    // A segment without exactly one '=' leaves null at that index in both arrays,
                    // so callers get arrays with gaps rather than an error.
                    if (aColumnsPair != null && aColumnsPair.Length == 2)
                    {
                        aParentNames[i] = aColumnsPair[0].Trim();
                        aChildNames[i] = aColumnsPair[1].Trim();
                    }
                }
            }
        }

    }
}
