namespace mivero.windows.forms.Activators
{
    /// <summary>
    /// Argomenti dell'evento che precede l'attivazione di un oggetto dell'interfaccia utente.
    /// Impostando Cancel l'attivazione viene annullata.
    /// </summary>
    public class ActivatingEventArgs : ActivatedEventArgs
    {
        private bool m_bCancel = false;

        /// <summary>
        /// Ottiene o imposta se l'attivazione deve essere annullata
        /// </summary>
        public bool Cancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }

        public ActivatingEventArgs(IUserInterfaceObject oUserInterfaceObject)
            : base(oUserInterfaceObject)
        {
        }
    }
}
