using System;

namespace MiveRo.Framework.Data.Code
{
    /// <summary>
    /// Questo oggetto rappresenta una tipologia di clausola WHERE che restituisce TRUE se un campo
    /// assume il valore riferito alla costante contenuta nell'oggetto
    /// </summary>
    public class ConstExpression : TerminalExpression
    {
        private object m_oValue;

        /// <summary>
        /// Valore riferito alla costante da impiegare nell'espressione
        /// ATTENZIONE: nel caso il valore sia di tipo stringa o data, prestare attenzione al formato in cui viene impostata la costante
        /// </summary>
        public object Value
        {
            get { return m_oValue; }
            set { m_oValue = value; }
        }

        public ConstExpression()
        { 
        }

        public ConstExpression(object oValue)
        {
            m_oValue = oValue;
        }

        public override string Compile()
        {
            string sConst = string.Empty;
            try
            {
                // The provider invariant name comes from the configuration; an empty or unknown
                // value makes GetFactory throw, which is handled below, and then an empty string
                // is returned.
                DbFormatter oFormatter = DbProivderExtender.CreateFormatter(System.Data.Common.DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider)));
                if (oFormatter != null)
                    sConst = oFormatter.FormatValue(m_oValue);
                else if (m_oValue != null)
                    sConst = m_oValue.ToString();
            }
            catch (Exception oEx)
            {
                // When the handler does not rethrow, the compiled constant is an empty string,
                // which leaves the WHERE clause malformed.
                MiveRo.Framework.Core.ExceptionHandler.Handle(oEx);
            }
            return sConst;
        }

        public override object Clone()
        {
            return
            new ConstExpression
            {
                m_sPrefix = this.m_sPrefix
              , Value = this.Value
            };
        }
    }
}
