namespace mivero.windows.forms
{
    /// <summary>
    /// Una voce della sezione MazingaSettings/FormsMap: il comando, la classe della form da aprire
    /// e come presentarla nel menu e nella toolbar.
    /// </summary>
    public class FormInfo
    {
        private string m_sFormCommand = null;
        private string m_sAssembly = System.Windows.Forms.Application.ExecutablePath;
        private string m_sClassName = null;
        private FormTypes m_oFormType = FormTypes.Dialog;
        private string m_sEntityType = null;
        private string m_sDetailsCommand = null;
        private string m_sTitle = null;
        private string m_sDescription = null;
        private string m_sResImage = null;
        private string m_sMenuGroup = null;
        private string m_sRequestedRole = null;
        private bool m_bIsInMenu = false;
        private bool m_bIsInToolbar = false;

        /// <summary>
        /// Nome del comando con cui la form viene registrata nei CommandBinders
        /// </summary>
        public string FormCommand
        {
            get { return m_sFormCommand; }
            set { m_sFormCommand = value; }
        }

        /// <summary>
        /// Percorso dell'assembly che contiene la form (default: l'eseguibile)
        /// </summary>
        public string Assembly
        {
            get { return m_sAssembly; }
            set { m_sAssembly = value; }
        }

        /// <summary>
        /// Nome completo della classe della form
        /// </summary>
        public string ClassName
        {
            get { return m_sClassName; }
            set { m_sClassName = value; }
        }

        public FormTypes FormType
        {
            get { return m_oFormType; }
            set { m_oFormType = value; }
        }

        /// <summary>
        /// Tipo dell'entità gestita (solo per le EntityList)
        /// </summary>
        public string EntityType
        {
            get { return m_sEntityType; }
            set { m_sEntityType = value; }
        }

        /// <summary>
        /// Comando della form di dettaglio (solo per le EntityList)
        /// </summary>
        public string DetailsCommand
        {
            get { return m_sDetailsCommand; }
            set { m_sDetailsCommand = value; }
        }

        public string Title
        {
            get { return m_sTitle; }
            set { m_sTitle = value; }
        }

        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        /// <summary>
        /// Chiave dell'immagine nella ImageList della form principale
        /// </summary>
        public string ResImage
        {
            get { return m_sResImage; }
            set { m_sResImage = value; }
        }

        public string MenuGroup
        {
            get { return m_sMenuGroup; }
            set { m_sMenuGroup = value; }
        }

        public string RequestedRole
        {
            get { return m_sRequestedRole; }
            set { m_sRequestedRole = value; }
        }

        public bool IsInMenu
        {
            get { return m_bIsInMenu; }
            set { m_bIsInMenu = value; }
        }

        public bool IsInToolbar
        {
            get { return m_bIsInToolbar; }
            set { m_bIsInToolbar = value; }
        }

        public override string ToString()
        {
            return "FormCommand=" + m_sFormCommand + "; ClassName=" + m_sClassName + "; FormType=" + m_oFormType.ToString() + "; Assembly=" + m_sAssembly;
        }
    }
}
