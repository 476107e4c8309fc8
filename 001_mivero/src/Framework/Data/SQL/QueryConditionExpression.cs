using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Metadata;
using MiveRo.Framework.Data.Attributes;

namespace MiveRo.Framework.Data.SQL
{
    /// <summary>
    /// DTO per conservare i valori utilizzati per la creazione delle where.
    /// </summary>
    public class QueryConditionExpression : IQueryCondition
    {
        /// <summary>
        /// An empty parameter name selects the inlined-value form when the condition is built.
        /// </summary>
        String m_sColumnName;
        String m_sParameterName;
        Object m_oParameterValue;
        Boolean m_bNot;
        ConditionModes m_eMode;

        // Properties
        #region Public Properties

        /// <summary>
        /// Nome della colonna cui applicare la condizione.
        /// </summary>
        public String ColumnName
        {
            get { return m_sColumnName; }
            set { m_sColumnName = value; }
        }
        /// <summary>
        /// Riferimento per lanomenclatura del parametro, per questioni di uniformità potrebbe essere un 
        /// riferimento alla colonna.
        /// </summary>
        public String ParameterName
        {
            get { return m_sParameterName; }
            set { m_sParameterName = value; }
        }
        /// <summary>
        /// Valore del parametro, se è wueto si suppone che il valore dei elemento verrà inglobato nella query.
        /// </summary>
        public Object ParameterValue
        {
            get { return m_oParameterValue; }
            set { m_oParameterValue = value; }
        }
        /// <summary>
        /// Indica se negare la condizione.
        /// </summary>
        public Boolean Not
        {
            get { return m_bNot; }
            set { m_bNot = value; }
        }

        /// <summary>
        /// Indica la modalità con cui applicare il conditionamento.
        /// </summary>
        public ConditionModes Mode
        {
            get { return m_eMode; }
            set { m_eMode = value; }
        }
        #endregion

        // Constructors
        #region Public Constructors

        /// <summary>
        /// Crea un'instanza vuota.
        /// </summary>
        public QueryConditionExpression()
        {
            m_eMode = ConditionModes.Equals;
            m_sColumnName = "";
            m_sParameterName = "";
            m_oParameterValue = null;
            m_bNot = false;
        }
        /// <summary>
        /// Crea un condition di tipo Equals utilizzando un parametro, il valore del parameto sarà impostato successivamente.
        /// </summary>
        /// <param name="sColumnName">Colonna per cui applicare la condizione.</param>
        /// <param name="sParameterName">Nome del parametro, dovrebbe essere possibilmente lo stesso nome della colonna.</param>
        public QueryConditionExpression(String sColumnName, String sParameterName)
        {
            m_eMode = ConditionModes.Equals;
            m_sColumnName = sColumnName;
            m_sParameterName = sParameterName;
            m_oParameterValue = null;
            m_bNot = false;
        }
        /// <summary>
        /// Crea un condition di tipo Equals hardcodando il parametro.
        /// </summary>
        /// <param name="sColumnName">Colonna per cui applicare la condizione.</param>
        /// <param name="oParameterValue">Valore del parameto, verrà hardcodato per la query.</param>
        public QueryConditionExpression(String sColumnName, Object oParameterValue)
        {
            m_eMode = ConditionModes.Equals;
            m_sColumnName = sColumnName;
            m_sParameterName = "";
            m_oParameterValue = oParameterValue;
            m_bNot = false;
        }
        /// <summary>
        /// Crea un condition di tipo definito utilizzando un parametro, il valore del parametro sarà impostato successivamente.
        /// </summary>
        /// <param name="sColumnName">Colonna per cui applicare la condizione.</param>
        /// <param name="sParameterName">Nome del parametro, dovrebbe essere possibilmente lo stesso nome della colonna.</param>
        /// <param name="eMode">Tipo di confronto della colonna.</param>
        public QueryConditionExpression(String sColumnName, String sParameterName, ConditionModes eMode)
        {
            m_eMode = eMode;
            m_sColumnName = sColumnName;
            m_sParameterName = sParameterName;
            m_oParameterValue = null;
            m_bNot = false;
        }
        /// <summary>
        /// Crea un condition di tipo definito, hardcodando un parametro.
        /// </summary>
        /// <param name="sColumnName">Colonna per cui applicare la condizione.</param>
        /// <param name="oParameterValue">Valore del parameto, verrà hardcodato per la query.</param>
        /// <param name="eMode">Tipo di confronto della colonna.</param>
        public QueryConditionExpression(String sColumnName, Object oParameterValue, ConditionModes eMode)
        {
            m_eMode = eMode;
            m_sColumnName = sColumnName;
            m_sParameterName = "";
            m_oParameterValue = oParameterValue;
            m_bNot = false;
        }
        /// <summary>
        /// Crea un condition di tipo definito e negato, utilizzando un parametro, il valore del parametro sarà impostato successivamente.
        /// </summary>
        /// <param name="sColumnName">Colonna per cui applicare la condizione.</param>
        /// <param name="sParameterName">Nome del parametro, dovrebbe essere possibilmente lo stesso nome della colonna.</param>
        /// <param name="eMode">Tipo di confronto della colonna.</param>
        /// <param name="bNot">Valore per la negazione della condizione.</param>
        public QueryConditionExpression(String sColumnName, String sParameterName, ConditionModes eMode, Boolean bNot)
        {
            m_eMode = eMode;
            m_sColumnName = sColumnName;
            m_sParameterName = sParameterName;
            m_oParameterValue = null;
            m_bNot = bNot;
        }
        /// <summary>
        /// Crea un condition di tipo definito e negato, hardcodando un parametro.
        /// </summary>
        /// <param name="sColumnName">Colonna per cui applicare la condizione.</param>
        /// <param name="oParameterValue">Valore del parameto, verrà hardcodato per la query.</param>       
        /// <param name="eMode">Tipo di confronto della colonna.</param>
        /// <param name="bNot">Valore per la negazione della condizione.</param>
        public QueryConditionExpression(String sColumnName, Object oParameterValue, ConditionModes eMode, Boolean bNot)
        {
            m_eMode = eMode;
            m_sColumnName = sColumnName;
            m_sParameterName = "";
            m_oParameterValue = oParameterValue;
            m_bNot = bNot;
        }
        #endregion

        /// <summary>
        /// Unknown modes fall back to "=", since the default value is kept when no case matches.
        /// </summary>
        private string GetConditionOperator()
        {
            String sConditionOperator = "=";
            switch (m_eMode)
            {
                case ConditionModes.Equals:       sConditionOperator = "="; break;
                case ConditionModes.Greater:      sConditionOperator = ">"; break;
                case ConditionModes.GreaterEquals:sConditionOperator = ">="; break;
                case ConditionModes.Less:         sConditionOperator = "<"; break;
                case ConditionModes.LessEquals:   sConditionOperator = "<="; break;
                case ConditionModes.Like:         sConditionOperator = "LIKE"; break;
                case ConditionModes.NotEquals:    sConditionOperator = "<>"; break;
                case ConditionModes.Is:           sConditionOperator = "IS"; break;
            }
            return sConditionOperator;
        }

        /// <summary>
        /// The empty string for a non-negated condition still leaves a leading space inside the
        /// parentheses, e.g. "( COL = :P)".
        /// </summary>
        private String GetNotOperator()
        {
            if (m_bNot)
            {
                return "NOT";
            }
            return "";
        }

        /// <summary>
        /// A single expression always counts as non-empty, so it is always written into the query.
        /// </summary>
        public bool IsEmpty
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// Uses a bound parameter when a parameter name is set, e.g. column ID, name ID, prefix ":"
        /// gives "( ID = :ID)"; otherwise the value is inlined through the generator's formatter.
        /// </summary>
        public virtual String BildParametrizedCondition(QueryGenerator oGenerator)
        {
            if (!String.IsNullOrEmpty(m_sParameterName))
            {
                return String.Format("({0} {1} {2} {3}{4})",
                    GetNotOperator(),
                    m_sColumnName,
                    GetConditionOperator(),
                    oGenerator.ParameterPrefix,
                    m_sParameterName);
            }
            return(BuildCompiledCondition(oGenerator));
            
        }

        /// <summary>
        /// The value is inlined as text by the generator's formatter; a null value is passed to the
        /// formatter as it stands.
        /// </summary>
        public virtual String BuildCompiledCondition(QueryGenerator oGenerator)
        {
            return String.Format("({0} {1} {2} {3})",
                    GetNotOperator(),
                    m_sColumnName,
                    GetConditionOperator(),
                    oGenerator.Formatter.FormatValue(m_oParameterValue));
        }

        /// <summary>
        /// Writes the parameter name with no prefix, so the text is independent of any generator.
        /// </summary>
        public string BuildNeutralCondition()
        {
            return String.Format("({0} {1} {2} {3})",
                    GetNotOperator(),
                    m_sColumnName,
                    GetConditionOperator(),
                    m_sParameterName);
        }
    }


}
