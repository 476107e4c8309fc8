using System;

namespace MiveRo.Framework.Business.Logic
{
    /// <summary>
    /// Oggetto di ritorno per il risultato di una veirfica, venifica analisi, validazione o altro.
    /// </summary>
    /// <remarks>
    /// All'uso dell'oggetto dovrebbero essere corrette sempre le propietà 
    /// ResultLevel e ResultMessage.
    /// </remarks>
    public class ValidatingResult
    {
        private ValidatingResultLevel m_oResultLevel;
        private string m_sResulMessage;

        /// <summary>
        /// Livello di importanza del risultato della validazione.
        /// </summary>
        public ValidatingResultLevel ResultLevel
        {
            get { return m_oResultLevel; }
            set { m_oResultLevel = value; }
        }
        /// <summary>
        /// Messaggio per l'utente.
        /// </summary>
        public string ResultMessage
        {
            get { return m_sResulMessage; }
            set { m_sResulMessage = value; }
        }

        /// <summary>
        /// Defaults to Information with an empty message.
        /// </summary>
        public ValidatingResult() 
        {
            m_oResultLevel = ValidatingResultLevel.Information;
            m_sResulMessage = "";
        }
        /// <summary>
        /// The level and message are stored exactly as given.
        /// </summary>
        public ValidatingResult(ValidatingResultLevel oLevel, String sMessage)        
        {
            m_oResultLevel = oLevel;
            m_sResulMessage = sMessage;
        }
    }
}
