/*
 * Combines two query sources into one SQL join and supplies the source text, field list and
 * ordering for the pair. GetSource writes the left source, the join keyword, the right source and
 * then Conditions as the ON clause. GetFields and GetOrderingFields list the left source's entries
 * first and the right's after them, and the join's own sort columns come last. LeftSource,
 * RightSource and Conditions must be set before any of these are called.
 */
using System.Collections.Generic;
using MiveRo.Framework.Data.SQL;

namespace MiveRo.Framework.Data.SQL
{
    public class JoinQuerySource : IQuerySource
    {
        private IQuerySource m_oLeftSource;

        public IQuerySource LeftSource
        {
            get { return m_oLeftSource; }
            set { m_oLeftSource = value; }
        }

        private IQuerySource m_oRightSource;

        public IQuerySource RightSource
        {
            get { return m_oRightSource; }
            set { m_oRightSource = value; }
        }

        private JoinModes m_eJoinMode;

        public JoinModes JoinMode
        {
            get { return m_eJoinMode; }
            set { m_eJoinMode = value; }
        }


        /// <summary>
        /// GetSource builds the ON clause from this, so it throws a NullReferenceException while
        /// this is null.
        /// </summary>
        private IQueryCondition m_oConditions;

        public IQueryCondition Conditions
        {
            get { return m_oConditions; }
            set { m_oConditions = value; }
        }

        /// <summary>
        /// Maps the join mode to its keyword; a value outside the four cases gives plain JOIN.
        /// Example: LeftOuter yields LEFT OUTER JOIN.
        /// </summary>
        private string GetJoinMode()
        {
            string sMode = "";
            switch (m_eJoinMode)
            {
                case JoinModes.Inner:
                    sMode = "INNER ";
                    break;
                case JoinModes.LeftOuter:
                    sMode = "LEFT OUTER ";
                    break;
                case JoinModes.RightOuter:
                    sMode = "RIGHT OUTER ";
                    break;
                case JoinModes.Full:
                    sMode = "FULL ";
                    break;
            }
            return sMode+"JOIN";
        }

        #region IQuerySource Members

        /// <summary>
        /// Left fields come first, then right ones, with no removal of duplicates; bUniqueName is
        /// passed through to both sides.
        /// </summary>
        public string[] GetFields(bool bUniqueName)
        {
            string[] sSourceFields = m_oLeftSource.GetFields(bUniqueName);
            string[] sNewFields = m_oRightSource.GetFields(bUniqueName);

            string[] sResultList = new string[sSourceFields.Length + sNewFields.Length];
            for (int iField = 0; iField < sSourceFields.Length; iField++)
            {
                sResultList[iField] = sSourceFields[iField];
            }
            for (int iField = 0; iField < sNewFields.Length; iField++)
            {
                sResultList[sSourceFields.Length + iField] = sNewFields[iField];
            }
            return sResultList;
        }

        /// <summary>
        /// Produces text shaped like "A LEFT OUTER JOIN B ON (cond)". The condition comes from
        /// BuildNeutralCondition rather than a generator-specific form.
        /// </summary>
        public string GetSource()
        {
            return string.Format("{0} {1} {2} ON ({3})", 
                m_oLeftSource.GetSource(),
                GetJoinMode(),
                m_oRightSource.GetSource(),
                m_oConditions.BuildNeutralCondition()
                );
        }

        /// <summary>
        /// The join's own sort columns are placed after both sides' columns, so they only order
        /// rows that tie on the nested ordering.
        /// </summary>
        public SortColumn[] GetOrderingFields(bool bUniqueName)
        {
            SortColumn[] oSourceFields = m_oLeftSource.GetOrderingFields(bUniqueName);
            SortColumn[] oNewFields = m_oRightSource.GetOrderingFields(bUniqueName);

            SortColumn[] oResultList = new SortColumn[oSourceFields.Length + oNewFields.Length + m_oCustomSort.Count];
            for (int iField = 0; iField < oSourceFields.Length; iField++)
            {
                oResultList[iField] = oSourceFields[iField];
            }
            for (int iField = 0; iField < oNewFields.Length; iField++)
            {
                oResultList[oSourceFields.Length + iField] = oNewFields[iField];
            }
            for (int iField = 0; iField < m_oCustomSort.Count; iField++)
            {
                oResultList[oSourceFields.Length + oNewFields.Length + iField] = m_oCustomSort[iField];
            }


            return oResultList;
        }

        /// <summary>
        /// Sort columns added to this join itself. AddOrderingField appends to it without merging
        /// repeats of the same column.
        /// </summary>
        private List<SortColumn> m_oCustomSort = new List<SortColumn>();
        public void AddOrderingField(string sField, SortDirection eDirection)
        {
            SortColumn oColumn = new SortColumn();
            oColumn.ColumnName = sField;
            oColumn.SortDirection = eDirection;
            m_oCustomSort.Add(oColumn);

        }

        #endregion
    }
}
