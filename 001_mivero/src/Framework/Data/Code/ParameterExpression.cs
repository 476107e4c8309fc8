/*
 * Represents a named query parameter whose compiled text is the configured formatter's parameter
 * prefix followed by the name.
 */
namespace MiveRo.Framework.Data.Code
{
    public class ParameterExpression : TerminalExpression
    {
        #region Protected Members
        protected string m_sName;
        #endregion

        #region Public Properties
        public string Name
        {
            get
            {
                return m_sName;
            }

            set
            {
                m_sName = value;
            }
        } 
        #endregion

        #region Constructors
        public ParameterExpression()
        {
        } 
        #endregion

        #region Public Methods
        public override string Compile()
        {
            // With ParameterPrefixText "@" and Name "Id" this yields "@Id"; a null name yields
            // only the prefix.
            return string.Format("{0}{1}", Configuration.GetFormatter().ParameterPrefixText, m_sName);
        }

        /// <summary>
        /// Copies Name and the inherited m_sPrefix into a new instance, although Compile reads its
        /// prefix from configuration rather than from m_sPrefix.
        /// </summary>
        public override object Clone()
        {
            ParameterExpression oClone = new ParameterExpression();

            oClone.Name = Name;
            oClone.m_sPrefix = m_sPrefix;

            return oClone;
        } 
        #endregion
    }
}
