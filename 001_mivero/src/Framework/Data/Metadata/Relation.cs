/*
 * Metadata for a relation between two tables: a name, parent and child table names, and a list of
 * ColumnsPair entries linking their columns. ToString returns the relation name.
 */
using System.Collections.Generic;


namespace MiveRo.Framework.Data.Metadata
{
    public class Relation
    {
        private string m_sRelationName;
        public string RelationName
        {
            get { return m_sRelationName; }
            set { m_sRelationName = value; }
        }

        private string m_sParentTable;
        public string ParentTable
        {
            get { return m_sParentTable; }
            set { m_sParentTable = value; }
        }

        private string m_sChildTable;
        public string ChildTable
        {
            get { return m_sChildTable; }
            set { m_sChildTable = value; }
        }

        /// <summary>
        /// Starts as an empty list so pairs can be added without a null check; the setter can still
        /// replace it, including with null.
        /// </summary>
        private List<ColumnsPair> m_oRelatedColumns = new List<ColumnsPair>();
        public List<ColumnsPair> RelatedColumns
        {
            get { return m_oRelatedColumns; }
            set { m_oRelatedColumns = value; }
        }

        public Relation(string sRelationName)
        {
            m_sRelationName = sRelationName;
        }
        public Relation()
        {
            m_sRelationName = null;
        }
        /// <summary>
        /// Returns the name, which is null for a Relation built with the parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            return m_sRelationName;
        }
    }

    /// <summary>
    /// One column link, made of a left and a right column name stored as given.
    /// </summary>
    public class ColumnsPair
    {
        private string m_sLeftColumn;
        public string LeftColumn
        {
            get { return m_sLeftColumn; }
            set { m_sLeftColumn = value; }
        }

        private string m_sRightColumn;
        public string RightColumn
        {
            get { return m_sRightColumn; }
            set { m_sRightColumn = value; }
        }
    }
}
