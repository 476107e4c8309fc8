/*
 * Represents an AND/OR connector between conditions in a query. Every build method returns the
 * same operator text, padded with spaces so it can sit between two conditions. Any LogicModes
 * value other than Or gives AND, and IsEmpty always reports false.
 */
namespace MiveRo.Framework.Data.SQL
{
    public class QueryConditionLogic : IQueryCondition
    {
        LogicModes m_eLogic;
        public LogicModes Logic
        {
            get { return m_eLogic; }
            set { m_eLogic = value; }
        }

        /// <summary>
        /// Or gives " OR "; And and any other value give " AND ".
        /// </summary>
        private string GetLogicOperator()
        {
            if (m_eLogic == LogicModes.And)
            {
                return " AND ";
            }
            else if (m_eLogic == LogicModes.Or)
            {
                return " OR ";
            }
            else
            {
                return " AND ";
            }
        }

        /// <summary>
        /// Without an explicit mode, the connector is AND.
        /// </summary>
        public QueryConditionLogic()
        {
            m_eLogic = LogicModes.And;
        }

        public QueryConditionLogic(LogicModes eMode)
        {
            m_eLogic = eMode;
        }

        #region IQueryCondition Members

        public string BildParametrizedCondition(QueryGenerator oGenerator)
        {

            return GetLogicOperator();
        }

        public string BuildCompiledCondition(QueryGenerator oGenerator)
        {
            return GetLogicOperator();
        }

        public string BuildNeutralCondition()
        {
            return GetLogicOperator();
        }

        public bool IsEmpty
        {
            get { return false; }
        }

        #endregion
    }
}
