namespace MiveRo.Framework.Windows.Messaging
{
    using System.Threading;

    /// <summary>
    /// Base dei messaggi scambiati tramite il <see cref="Mediator"/>. Il MessageID e' il nome
    /// completo del tipo del messaggio; il target acquisisce il messaggio prima di elaborarlo e lo
    /// rilascia alla fine.
    /// </summary>
    public abstract class BaseMessage
    {
        /// <summary>
        /// Oggetto di sincronizzazione del messaggio (usato anche dalle proprietà delle classi derivate)
        /// </summary>
        protected object m_oSyncObject = new object();

        private IMessageSource m_oSender = null;
        private bool m_bBroadcast = false;
        private bool m_bProcessed = false;

        protected BaseMessage()
        {
        }

        protected BaseMessage(IMessageSource oSender)
        {
            m_oSender = oSender;
        }

        /// <summary>
        /// Identificativo del messaggio: il nome completo del tipo
        /// </summary>
        public string MessageID
        {
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Se true il messaggio viene consegnato a tutti i target registrati che lo accettano,
        /// altrimenti solo al primo
        /// </summary>
        public bool Broadcast
        {
            get { lock (m_oSyncObject) return m_bBroadcast; }
            set { lock (m_oSyncObject) m_bBroadcast = value; }
        }

        /// <summary>
        /// Acquisisce il messaggio in modo esclusivo; false se il timeout scade
        /// </summary>
        public bool AcquireMessage(int iTimeout)
        {
            return Monitor.TryEnter(m_oSyncObject, iTimeout);
        }

        /// <summary>
        /// Rilascia il messaggio acquisito con AcquireMessage (dallo stesso thread)
        /// </summary>
        public void ReleaseMessge()
        {
            Monitor.Exit(m_oSyncObject);
        }

        /// <summary>
        /// Segna il messaggio come elaborato
        /// </summary>
        public void Processed()
        {
            lock (m_oSyncObject) m_bProcessed = true;
        }
    }
}
