using System;

namespace mivero.windows.forms.Activators
{
    /// <summary>
    /// Argomenti dell'evento di attivazione di un oggetto dell'interfaccia utente
    /// </summary>
    public class ActivatedEventArgs : EventArgs
    {
        /// <summary>
        /// Null when the parameterless constructor was used.
        /// </summary>
        private IUserInterfaceObject m_oUserInterfaceObject;

        /// <summary>
        /// Ottiene o imposta la proprietà UserInterfaceObject
        /// dell'activator
        /// </summary>
        public IUserInterfaceObject UserInterfaceObject
        {
            get { return this.m_oUserInterfaceObject; }
            set { this.m_oUserInterfaceObject = value; }
        }

        public ActivatedEventArgs()
        {
            m_oUserInterfaceObject = null;
        }

        /// <summary>
        /// The object is stored as given, and null is allowed.
        /// </summary>
        public ActivatedEventArgs(IUserInterfaceObject oUserInterfaceObject)
        {
            this.m_oUserInterfaceObject = oUserInterfaceObject;
        }
    }
}
