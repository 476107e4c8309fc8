namespace mivero.windows.forms.Activators
{
    using System.Windows.Forms;
    using MiveRo.Framework.Business;

    /// <summary>
    /// Activator delle form lista di entità. Oltre all'attivazione come FormActivator, in modalità
    /// modale mostra la lista come dialog e restituisce l'entità scelta dall'utente.
    /// </summary>
    public class FormEntityListActivator : FormActivator
    {
        private string m_sEntityType;
        private string m_sDetailsCommand;
        private bool m_bModalMode = false;
        private BusinessEntity m_oSelectedEntity = null;
        private DialogResult m_oDialogResult = DialogResult.None;

        public FormEntityListActivator(FormMain frmMain) : base(frmMain)
        {
        }

        /// <summary>
        /// Tipo dell'entità gestita dalla lista (chiave degli EntityHandlers)
        /// </summary>
        public string EntityType
        {
            get { return m_sEntityType; }
            set { m_sEntityType = value; }
        }

        /// <summary>
        /// Comando della form di dettaglio aperta dalla lista
        /// </summary>
        public string DetailsCommand
        {
            get { return m_sDetailsCommand; }
            set { m_sDetailsCommand = value; }
        }

        /// <summary>
        /// Se true la prossima attivazione mostra la lista come dialog di selezione
        /// </summary>
        public bool ModalMode
        {
            get { return m_bModalMode; }
            set { m_bModalMode = value; }
        }

        /// <summary>
        /// Entità scelta nell'ultima attivazione modale
        /// </summary>
        public BusinessEntity SelectedEntity
        {
            get { return m_oSelectedEntity; }
        }

        /// <summary>
        /// Esito dell'ultima attivazione modale
        /// </summary>
        public DialogResult DialogResult
        {
            get { return m_oDialogResult; }
        }

        public override IUserInterfaceObject ActivateUIObject()
        {
            m_oSelectedEntity = null;
            m_oDialogResult = DialogResult.None;

            // A list already open as MDI child cannot be shown modally: the cached reference is
            // dropped so that a new instance is created for the selection.
            if (m_bModalMode && (m_oUIObject is Form) && ((Form)m_oUIObject).Visible)
            {
                m_oUIObject = null;
            }
            return base.ActivateUIObject();
        }

        protected override void InternalActivateUIObject(IUserInterfaceObject oUIObject)
        {
            if (!m_bModalMode)
            {
                base.InternalActivateUIObject(oUIObject);
                return;
            }

            if (oUIObject is FormEntityList)
            {
                FormEntityList frmList = (FormEntityList)oUIObject;
                frmList.SetModalLayoutOn();
                m_oDialogResult = frmList.ShowDialog(base.Main);
                m_oSelectedEntity = frmList.SelectedEntity;
                frmList.SetModalLayoutOff();
            }
            else if (oUIObject is FormEntityItems)
            {
                FormEntityItems frmItems = (FormEntityItems)oUIObject;
                frmItems.SetModalLayoutOn();
                m_oDialogResult = frmItems.ShowDialog(base.Main);
                m_oSelectedEntity = frmItems.SelectedEntity;
                frmItems.SetModalLayoutOff();
            }
            else
            {
                base.InternalActivateUIObject(oUIObject);
            }
        }
    }
}
