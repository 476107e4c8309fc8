/*
 * Holds application-wide settings as plain get/set properties grouped by feature: the progress
 * form, the database connection and connect form, the automatic database handler, error signalling
 * and the splash screen. Each field initializer is the value kept when nothing assigns the
 * property, so a freshly built instance is already usable. One shared instance is reached through
 * the static Current property, which starts as null and has no locking, so callers must cope with
 * null until it is set. No property validates or transforms what it stores.
 */
namespace mivero.windows.forms
{
    /// <summary>
    /// Configurazione generale dell'applicazione, letta dalla sezione MazingaSettings/AppConfiguration
    /// tramite <see cref="AppConfigurationHandler"/>. Le proprietà non presenti nella sezione
    /// mantengono i valori di default impostati qui.
    /// </summary>
    public class AppConfiguration
    {
        /// <summary>
        /// Configurazione corrente, impostata dalla FormMainAutoMDI all'avvio
        /// </summary>
        private static AppConfiguration s_oCurrent = null;

        /// <summary>
        /// Returns null until something assigns it; the setter replaces the shared instance
        /// outright, so code that cached the old reference keeps reading the old values.
        /// </summary>
        public static AppConfiguration Current
        {
            get { return s_oCurrent; }
            set { s_oCurrent = value; }
        }

        #region FormProgressBar

        /// <summary>
        /// Indica se la form di progress deve stare in primo piano (default true)
        /// </summary>
        private bool m_bFormProgressTopMost = true;

        /// <summary>
        /// Initialized to true, so a new instance keeps the progress form on top until the setting
        /// is changed.
        /// </summary>
        public bool FormProgressTopMost
        {
            get { return m_bFormProgressTopMost; }
            set { m_bFormProgressTopMost = value; }
        }
        #endregion

        #region ConnectionString & FormConnect

        private string m_sConnectionString = null;

        /// <summary>
        /// Null by default; nothing here builds or checks the string, it is returned exactly as
        /// assigned.
        /// </summary>
        public string ConnectionString
        {
            get { return m_sConnectionString; }
            set { m_sConnectionString = value; }
        }

        /// <summary>
        /// Form di connessione nella forma "assembly;tipo"
        /// </summary>
        private string m_sFormConnectClassAndPath = null;

        /// <summary>
        /// Stored as one unparsed string, so neither the assembly nor the type part is checked
        /// here; null means no value was configured.
        /// </summary>
        public string FormConnectClassAndPath
        {
            get { return m_sFormConnectClassAndPath; }
            set { m_sFormConnectClassAndPath = value; }
        }
        #endregion

        #region AutoDbHandler

        /// <summary>
        /// Automatic database handler settings, all null or false by default and stored separately
        /// from ConnectionString above.
        /// </summary>
        private bool m_bUseAutoDbHandler = false;
        private string m_sDbConfigFile = null;
        private string m_sDatabaseServerAssembly = null;
        private string m_sDatabaseServerType = null;
        private string m_sDatabaseServerHandlerAssembly = null;
        private string m_sDatabaseServerHandlerType = null;
        private string m_sDefaultUser = null;
        private string m_sDefaultPassword = null;
        private bool m_bDefaultIntegratedAuth = false;
        private string m_sDbSetupWebPath = null;
        private string m_sDbSetupLocalFileName = null;

        /// <summary>
        /// True quando nella sezione è presente il nodo AutoDbHandler
        /// </summary>
        public bool UseAutoDbHandler
        {
            get { return m_bUseAutoDbHandler; }
            set { m_bUseAutoDbHandler = value; }
        }

        public string DbConfigFile
        {
            get { return m_sDbConfigFile; }
            set { m_sDbConfigFile = value; }
        }

        /// <summary>
        /// Assembly and type are kept in two separate strings here, unlike FormConnectClassAndPath,
        /// which packs both into one value.
        /// </summary>
        public string DatabaseServerAssembly
        {
            get { return m_sDatabaseServerAssembly; }
            set { m_sDatabaseServerAssembly = value; }
        }

        public string DatabaseServerType
        {
            get { return m_sDatabaseServerType; }
            set { m_sDatabaseServerType = value; }
        }

        public string DatabaseServerHandlerAssembly
        {
            get { return m_sDatabaseServerHandlerAssembly; }
            set { m_sDatabaseServerHandlerAssembly = value; }
        }

        public string DatabaseServerHandlerType
        {
            get { return m_sDatabaseServerHandlerType; }
            set { m_sDatabaseServerHandlerType = value; }
        }

        public string DefaultUser
        {
            get { return m_sDefaultUser; }
            set { m_sDefaultUser = value; }
        }

        /// <summary>
        /// Stored as assigned, like every other setting in this class, and null unless configured.
        /// </summary>
        public string DefaultPassword
        {
            get { return m_sDefaultPassword; }
            set { m_sDefaultPassword = value; }
        }

        /// <summary>
        /// Defaults to false; nothing in this class ties it to DefaultUser or DefaultPassword.
        /// </summary>
        public bool DefaultIntegratedAuth
        {
            get { return m_bDefaultIntegratedAuth; }
            set { m_bDefaultIntegratedAuth = value; }
        }

        public string DbSetupWebPath
        {
            get { return m_sDbSetupWebPath; }
            set { m_sDbSetupWebPath = value; }
        }

        public string DbSetupLocalFileName
        {
            get { return m_sDbSetupLocalFileName; }
            set { m_sDbSetupLocalFileName = value; }
        }
        #endregion

        #region ErrorSignalSystem

        /// <summary>
        /// Error signalling defaults: the first flag is off, web-service use is on, the project is
        /// null and the category is an empty string rather than null, so callers reading the
        /// category always get a non-null value unless it is set to null.
        /// </summary>
        private bool m_bErrorSignalExceptionInMantis = false;
        private bool m_bErrorSignalUseWebServices = true;
        private string m_sErrorSignalMantisProject = null;
        private string m_sErrorSignalMantisCategory = "";

        public bool ErrorSignalExceptionInMantis
        {
            get { return m_bErrorSignalExceptionInMantis; }
            set { m_bErrorSignalExceptionInMantis = value; }
        }

        public bool ErrorSignalUseWebServices
        {
            get { return m_bErrorSignalUseWebServices; }
            set { m_bErrorSignalUseWebServices = value; }
        }

        public string ErrorSignalMantisProject
        {
            get { return m_sErrorSignalMantisProject; }
            set { m_sErrorSignalMantisProject = value; }
        }

        public string ErrorSignalMantisCategory
        {
            get { return m_sErrorSignalMantisCategory; }
            set { m_sErrorSignalMantisCategory = value; }
        }
        #endregion

        #region SplashScreen

        /// <summary>
        /// The splash screen is off by default (NoSplash); its software name and image stay null
        /// until configured.
        /// </summary>
        private ShowSplashScreenOptions m_oSplashOptions = ShowSplashScreenOptions.NoSplash;
        private string m_sSplashSoftwareName = null;
        private string m_sSplashImage = null;

        public ShowSplashScreenOptions SplashOptions
        {
            get { return m_oSplashOptions; }
            set { m_oSplashOptions = value; }
        }

        public string SplashSoftwareName
        {
            get { return m_sSplashSoftwareName; }
            set { m_sSplashSoftwareName = value; }
        }

        public string SplashImage
        {
            get { return m_sSplashImage; }
            set { m_sSplashImage = value; }
        }
        #endregion

        /// <summary>
        /// Costruttore
        /// </summary>
        public AppConfiguration()
        {
            // NOP
        }
    }
}
