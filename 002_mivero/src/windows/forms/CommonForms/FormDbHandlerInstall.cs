/*
 * A Windows Forms wizard that finds or installs a database server, tests connection strings
 * against it and, when the database is missing, runs the configured creation scripts. The page
 * constants are indexes into the wizard's Pages list. Each forward move goes through
 * m_ctrlWizard_BeforeSwitchPages, which asks a Selected* method for the real next page. Those
 * methods call LocalInstallation, NetworkInstallation, FindDatabase, CreateDatabase or
 * InstallServer, which all return a page index. Shared state is the found-server list, the
 * selected server and the last error text, and a stack of visited pages lets Back retrace the
 * jumps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using mivero.Logger;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Metadata;
using MiveRo.Framework.Data.Utility;
using MiveRo.Framework.Windows.Properties;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// Form di configurazione del percorso di installazione e della connessione al server di database
    /// </summary>
    public class FormDbHandlerInstall : FormDbHandlerBase
    {
        #region Constants
        /// <summary>
        /// Pagina di Benvenuto
        /// </summary>
        public const int WELCOMEPAGE = 0;
        /// <summary>
        /// Pagina che richiede se si tratta di installazione mono o multi utente
        /// </summary>
        public const int SELECTINSTALLATIONTYPE = 1;
        /// <summary>
        /// Pagina di selezione del server di database
        /// </summary>
        public const int SELECTSERVERPAGE = 2;
        /// <summary>
        /// Pagina di richiesta dei parametri di connessione
        /// </summary>
        public const int CONNECTPAGE = 3;
        /// <summary>
        /// Pagina di creazione del database
        /// </summary>
        public const int SCRIPTPAGE = 4;
        /// <summary>
        /// Pagina di installazione del server di database
        /// </summary>
        public const int INSTALLPAGE = 5;
        /// <summary>
        /// Pagina di errore dell'installazione
        /// </summary>
        public const int ERRORPAGE = 6;
        /// <summary>
        /// Pagina di fine dell'installazione
        /// </summary>
        public const int ENDPAGE = 7;
        #endregion

        #region Fields
        /// <summary>
        /// Static, so one value serves every instance; m_btnGuida_Click opens it with the shell
        /// only when it is non-empty, so an empty path makes the help button do nothing.
        /// </summary>
        public static string s_sGeneralHelpFilePath = "";
        #endregion
        #region Private Fields
        /// <summary>
        /// Servers from the latest enumeration, or just the manually chosen one. FindDatabase reads
        /// its Count to tell nothing found (error page) from found but not connectable (connect
        /// page), and the select-server page lists its items.
        /// </summary>
        private List<DatabaseServer> m_aoFoundServers = new List<DatabaseServer>();
        /// <summary>
        /// Pages left by forward moves. They are pushed in m_ctrlWizard_BeforeSwitchPages and
        /// popped on Back, so going back returns to the page actually visited rather than to the
        /// previous index.
        /// </summary>
        private Stack<int> m_aiPages = new Stack<int>();
        /// <summary>
        /// Candidate server under test. It is reset to null at the start of each enumeration and
        /// copied into m_oDatabaseServer by FindDatabase or CreateDatabase on success.
        /// </summary>
        private DatabaseServer m_oSelectedDatabaseServer;
        /// <summary>
        /// These three defaults prefill the connect page at Load and feed
        /// GetProgramDefaultConnectionString, which is tried as a fallback on every candidate
        /// server.
        /// </summary>
        private string m_sDefaultUserName = "";
        private string m_sDefaultUserPassword = "";
        private bool m_bDefaultIntegratedAuth = true;
        /// <summary>
        /// Folder handed to ExecuteScript for each DbScript; set in the constructor and replaceable
        /// through DbConfigBasePath.
        /// </summary>
        protected string m_sDbConfigBasePath;
        /// <summary>
        /// Text shown on the error page. Load presets it to the unknown-error message, so a path
        /// that reaches ERRORPAGE through a caught exception shows that text or whatever an earlier
        /// step stored.
        /// </summary>
        private string m_sLastError = "";
        private string m_sSQLServerHelpFilePath;
        #endregion

        /// <summary>
        /// Designer container, disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private mivero.windows.forms.wizard.Wizard m_ctrlWizard;
        private mivero.windows.forms.wizard.WizardPage m_wpWelcomePage;
        private mivero.windows.forms.wizard.WizardPage m_wpSelectServerPage;
        private mivero.windows.forms.wizard.WizardPage m_wpConnectPage;
        private mivero.windows.forms.wizard.WizardPage m_wpScriptPage;
        private mivero.windows.forms.wizard.WizardPage m_wpInstallPage;
        private mivero.windows.forms.wizard.WizardPage m_wpErrorPage;
        private mivero.windows.forms.wizard.WizardPage m_wpEndPage;
        private System.Windows.Forms.Label m_lblSQLServerLocation;
        private mivero.windows.forms.wizard.WizardPage m_wpSelectInstallationType;
        private RadioButton m_rbNetworkUser;
        private RadioButton m_rbSingleUser;
        private ComboBox m_cbServerName;
        private Button m_btnGuida;
        private LinkLabel m_lblGuidaSQLServer;
        private GroupBox groupBox2;
        private Label m_lblServer;
        private Label m_lblDatabase;
        private TextBox m_txtPassword;
        private Label m_lblUtente;
        private TextBox m_txtCatalog;
        private TextBox m_txtUser;
        private TextBox m_txtServer;
        private Label m_lblPassword;
        private CheckBox m_ckbWindowsAuthentication;
        private Label m_lblSQLServerNotFoud;
        private RadioButton m_rbNotInstallSQLServer;
        private RadioButton m_rbInstallSQLServer;
        private RadioButton m_rbNotCreateDatabase;
        private RadioButton m_rbCreateDatabase;
        private Label m_lblCreateDb;
        private RadioButton m_rbManualConfig;
        private Label m_lblConfigurationParams;
        private GroupBox m_gbInstallationType;
        private Label label1;
        private LinkLabel m_llMailSegnalazioni;
        private TextBox m_txtError;
        private Button m_btnErrorCopy;

        #region Public Properties
        /// <summary>
        /// Percorso base dei files di configurazione
        /// </summary>
        public string DbConfigBasePath
        {
            get { return m_sDbConfigBasePath; }
            // Must be set before the script page runs CreateDatabase, because that is when the
            // path is read.
            set { m_sDbConfigBasePath = value; }
        }

        /// <summary>
        /// Read only in Load and when a default connection string is built, so setting it after the
        /// form has loaded does not refill the user and password boxes.
        /// </summary>
        public string DefaultUserName
        {
            get { return m_sDefaultUserName; }
            set { m_sDefaultUserName = value; }
        }

        public string DefaultUserPassword
        {
            get { return m_sDefaultUserPassword; }
            set { m_sDefaultUserPassword = value; }
        }

        /// <summary>
        /// When true, Load ticks Windows authentication and leaves the credential boxes empty, and
        /// default connection strings are built without user and password.
        /// </summary>
        public bool DefaultIntegratedAuth
        {
            get { return m_bDefaultIntegratedAuth; }
            set { m_bDefaultIntegratedAuth = value; }
        }

        public bool ShowHelpButton
        {
            // Forwards directly to the help button's visibility, so it needs the designer controls
            // that the constructor creates.
            get { return m_btnGuida.Visible; }
            set { m_btnGuida.Visible = value; }
        }

        public bool ShowSQLServerHelpLink
        {
            // Likewise forwards to the visibility of the SQL Server help link.
            get { return m_lblGuidaSQLServer.Visible; }
            set { m_lblGuidaSQLServer.Visible = value; }
        }

        public string SQLServerHelpFilePath
        {
            get { return m_sSQLServerHelpFilePath; }
            set { m_sSQLServerHelpFilePath = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Costruttore
        /// </summary>
        public FormDbHandlerInstall()
        {
            // InitializeComponent must run first so the designer controls and the wizard event
            // handlers exist.
            InitializeComponent();
            // A network-deployed application uses the executable's folder; otherwise the path is
            // relative to the current working directory. Example: an executable in C:\App gives
            // C:\App\Db, and a non-deployed run gives .\Db.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                m_sDbConfigBasePath = Path.GetDirectoryName(Application.ExecutablePath);
            }
            else
                m_sDbConfigBasePath = ".";

            m_sDbConfigBasePath += "\\Db";
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs when the form is shown. It fills the connect page from the config and the defaults,
        /// presets the error text, and swaps the designer's Italian page texts for English ones
        /// when the culture's LCID is not 1040.
        /// </summary>
        private void FormDbHandlerInstall_Load(object sender, EventArgs e)
        {
            if (m_oDbConfig != null)
            {
                m_txtCatalog.Text = m_oDbConfig.DatabaseName;
            }

            m_ckbWindowsAuthentication.Checked = m_bDefaultIntegratedAuth;
            
            // With integrated authentication the credential boxes stay empty; the checkbox change
            // handler also disables them.
            if (!m_bDefaultIntegratedAuth)
            {
                m_txtUser.Text = m_sDefaultUserName;
                m_txtPassword.Text = m_sDefaultUserPassword;
            }

            // Presetting keeps the error page from showing an empty message when an exception path
            // reaches it without storing a specific error.
            this.m_sLastError = GetError(FormErrors.UnknownError);

            //testi italiani o inglesi
            if (System.Threading.Thread.CurrentThread.CurrentCulture.LCID != 1040)
            {
                m_wpWelcomePage.Title = "Configuration Wizard";
                m_wpWelcomePage.Description = "With this wizard you can configure the application. Please click next and follow the instructions.";
                m_wpEndPage.Title = "Configuration Done";
                m_wpEndPage.Description = "The configuration was done. Click Ok to proceed";
                m_wpErrorPage.Title = "Error";
                m_wpErrorPage.Description = "There was an error.";
                m_wpInstallPage.Title = "Server Installation";
                m_wpInstallPage.Description = "Installs the database server on this PC";
                m_wpScriptPage.Title = "Database Creation";
                m_wpScriptPage.Description = "Creates Db on the selected server";
                m_wpSelectServerPage.Title = "Server Selection";
                m_wpSelectServerPage.Description = "Please Select the server where to find or create the Database";
                m_wpSelectInstallationType.Title = "Installation Type Selection";
                m_wpSelectInstallationType.Description = "Please select the installation type";
                m_wpConnectPage.Title = "Connection Info";
                m_wpConnectPage.Description = "";
            }
            this.m_ctrlWizard.HeaderImage = Resources.cache;
            this.m_ctrlWizard.WelcomeImage = Resources.DbWizard;
            BringToFront();
        }

        /// <summary>
        /// Effettua la ricerca dei server locali e si connette al primo trovato.
        /// </summary>
        /// <returns>pagina successiva</returns>
        private int LocalInstallation()
        {
            //in caso di installazione locale
            //ricerca server locale
            m_aoFoundServers.Clear();
            // Replaces the list with the locally enumerated servers. Each server is tried first
            // with its own connection string and then with the program default, and the first that
            // connects becomes the selection. Example: with two servers where only the second
            // accepts the default string, the second is selected. If none connects, FindDatabase
            // returns CONNECTPAGE because the list is not empty.
            m_aoFoundServers = this.m_oDatabaseServerHandler.EnumLocalServers();
            m_oSelectedDatabaseServer = null;
            //Valutazione dei server trovati
            if (m_aoFoundServers.Count > 0)
            {
                //provo tutti i server fino a che ne trovo uno favorevole
                foreach (DatabaseServer oDatabaseServer in m_aoFoundServers)
                {
					//Verifico prima la deafult db config
                    if (m_oDatabaseServerHandler.TestConnectionString(oDatabaseServer.BuildConnectionString()))
					{						
						m_oSelectedDatabaseServer = oDatabaseServer;
						break;						
					}
                        
    					
    				// Fallback: the same server with the configured database name and the default
    				// credentials.
    				string sDefaultConnectionString = GetProgramDefaultConnectionString(oDatabaseServer);
    				if (m_oDatabaseServerHandler.TestConnectionString(sDefaultConnectionString))
    				{
    					m_oSelectedDatabaseServer = oDatabaseServer;
    					break;
    				}
                }
                // Called even when no server connected; FindDatabase then sends the user to the
                // connect page.
                return FindDatabase("");
            }
            // No local server at all, so the user is offered a server install.
            return INSTALLPAGE;
        }

        /// <summary>
        /// Effettua il controllo della presenza del database sul server di rete, altrimenti richiede di inserirlo
        /// </summary>
        /// <returns>pagina successiva</returns>
        private int NetworkInstallation()
        {
            //in caso di installazione in rete
            //ricerca di un server in rete
            m_aoFoundServers = this.m_oDatabaseServerHandler.EnumNetworkServers();
            // Same search over network servers, but the program default string is tried first and
            // the server's database-specific string second. Each try is logged to the buffer that
            // the error page later shows.
            m_oSelectedDatabaseServer = null;
            //Valutazione dei server trovati
            if (m_aoFoundServers.Count > 0)
            {
                //provo tutti i server fino a che ne trovo uno favorevole
                foreach (DatabaseServer oDatabaseServer in m_aoFoundServers)
                {
                    //Verifico prima la deafult db config
					string sDefaultConnectionString = GetProgramDefaultConnectionString(oDatabaseServer);
                    LogListener.Log("NetworkInstallation: provo con " + oDatabaseServer.ServerName);
                    if (m_oDatabaseServerHandler.TestConnectionString(sDefaultConnectionString))
					{	
						LogListener.Log("NetworkInstallation: Server OK");
						m_oSelectedDatabaseServer = oDatabaseServer;
						break;						
					}
                    
                    // Second try: the server's own string scoped to the configured database.
                    string sSpecificConnectionString = oDatabaseServer.BuildConnectionString(m_oDbConfig.DatabaseName);
    				LogListener.Log("NetworkInstallation: provo con " + sSpecificConnectionString);
                    if (m_oDatabaseServerHandler.TestConnectionString(sSpecificConnectionString))
                    {
                        LogListener.Log("NetworkInstallation: Server OK");
                        m_oSelectedDatabaseServer = oDatabaseServer;
                        break;
                    }
                }
                // Servers were found but none connected, so the user picks one by name on the
                // select-server page, which AfterSwitchPages fills from m_aoFoundServers.
                if (m_oSelectedDatabaseServer != null)
                {
                    LogListener.Log("NetworkInstallation: Server Trovato, procedo");
                    return FindDatabase("");
                }
                else
                {
                    LogListener.Log("NetworkInstallation: Server NON Trovato, procedo alla selezione manuale");
                    return SELECTSERVERPAGE;
                }
            }
            // No network server found: go straight to the manual connection page.
            return CONNECTPAGE;
        }

        /// <summary>
        /// Verifica la presenza del DB con la stringa di connessione richiesta
        /// </summary>
        /// <param name="sConnectionString">stringa di connessione</param>
        /// <returns>pagina successiva</returns>
        private int FindDatabase(string sConnectionString)
        {
            // Decides where to go once a server may be known. With no server and no list the
            // result is the error page; with no server but a list it is the connect page.
            if (m_oSelectedDatabaseServer == null && m_aoFoundServers.Count == 0)
            {
                m_sLastError = this.GetError(FormErrors.SelectServer);
                return ERRORPAGE;
            }

            if (m_oSelectedDatabaseServer == null && m_aoFoundServers.Count > 0)
            {
                return CONNECTPAGE;
            }

            // Saved so a failed probe leaves the server's connection string as it was before this
            // call.
            string sOldConnectionString = m_oSelectedDatabaseServer.ConnectionString;

            //Se non c'è una specifica si prova con quella di default
            if (String.IsNullOrEmpty(sConnectionString))
            {
                // An empty argument builds the database-specific string without storing it on the
                // server; a given string is stored first so that a success keeps it.
                sConnectionString = this.m_oSelectedDatabaseServer.BuildConnectionString(m_oDbConfig.DatabaseName);
            }
            else
            {
                this.m_oSelectedDatabaseServer.ConnectionString = sConnectionString;
            }

            // Two attempts: the given or built string, then the program default. Example: a given
            // string with wrong credentials fails, the default with integrated authentication
            // succeeds, and the result is the end page.
            if (!m_oDatabaseServerHandler.TestConnectionString(sConnectionString))
            {
                sConnectionString = this.GetProgramDefaultConnectionString(m_oSelectedDatabaseServer);
                if (!m_oDatabaseServerHandler.TestConnectionString(sConnectionString))
                {
                    // The server is reachable but the database is not, so the old string is
                    // restored and the script page offers to create it.
                    m_oSelectedDatabaseServer.ConnectionString = sOldConnectionString;
                    return SCRIPTPAGE;                    
                }
            }
            // Publishing the server here is what marks the configuration as done.
            m_oDatabaseServer = m_oSelectedDatabaseServer;            
            return ENDPAGE;
        }

        /// <summary>
        /// Esegue gli script di creazione del Database
        /// </summary>
        /// <returns>pagina successiva</returns>
        private int CreateDatabase()
        {
            // Needs both a selected server and a config; if either is missing, the matching error
            // is stored and the wizard goes to the error page.
            if (m_oSelectedDatabaseServer == null)
            {
                m_sLastError = this.GetError(FormErrors.SelectServer);
                return ERRORPAGE;
            }

            if (m_oDbConfig == null)
            {
                m_sLastError = this.GetError(FormErrors.NoDbConfig);
                return ERRORPAGE;
            }

            // Runs every script in the order the Scripts keys are enumerated, resolving files
            // against m_sDbConfigBasePath. The first failure stops the loop, so later scripts are
            // not run, and leads to the error page.
            foreach (string sScript in m_oDbConfig.Scripts.Keys)
            {
                DbScript oScript = m_oDbConfig.Scripts[sScript];
                if (!m_oDatabaseServerHandler.ExecuteScript(m_oSelectedDatabaseServer, oScript, m_sDbConfigBasePath))
                {
                    m_sLastError = this.GetError(FormErrors.ErrorExecutingScript);
                    return ERRORPAGE;
                }
            }
            // On success the selected server becomes the result and the end page follows.
            m_oDatabaseServer = m_oSelectedDatabaseServer;
			this.GetProgramDefaultConnectionString(m_oDatabaseServer);			
            return ENDPAGE;
        }

        /// <summary>
        /// Installa il server di databse su questo PC
        /// </summary>
        /// <returns>pagina successiva</returns>
        private int InstallServer()
        {
            // The handler installs a server described by m_oDatabaseServer and returns a
            // connection string. Only a non-empty string that also tests successfully counts as
            // installed.
            string sConnectionString = m_oDatabaseServerHandler.InstallServer(m_oDatabaseServer);

            if (!string.IsNullOrEmpty(sConnectionString) && m_oDatabaseServerHandler.TestConnectionString(sConnectionString))
            {
                m_oSelectedDatabaseServer = m_oDatabaseServer;
                // Then checks whether the database already exists on the new server, which may
                // lead to the script page.
                return FindDatabase("");
            }
            else
            {
                // A failed or empty result falls back to manual connection details;
                // SelectedInstallServer shows an install error for this case.
                return CONNECTPAGE;
            }
        }
        #endregion

        #region Private Events Handlers
        /// <summary>
        /// Evento 
        /// </summary>
        /// <param name="sender">Oggetto sorgente dell'evento</param>
        /// <param name="e">Dati dell'evento</param>
        private void m_ctrlWizard_BeforeSwitchPages(object sender, mivero.windows.forms.wizard.Wizard.BeforeSwitchPagesEventArgs e)
        {
            // A forward move asks the handler of the current page which page to really show; pages
            // without a handler keep the wizard's own next index. Example: leaving
            // SELECTINSTALLATIONTYPE with single user and no local server yields INSTALLPAGE,
            // skipping pages 2 to 4.
            if (e.OldIndex < e.NewIndex)
            {
                int nNextIndex = e.NewIndex;
                switch (e.OldIndex)
                {
                    case SELECTINSTALLATIONTYPE:
                        nNextIndex = SelectedInstallationType();
                        break;
                    case SELECTSERVERPAGE:
                        nNextIndex = SelectedServer();
                        break;
                    case CONNECTPAGE:
                        nNextIndex = SelectedConnectionStringPage();
                        break;
                    case SCRIPTPAGE:
                        nNextIndex = SelectedCreateDatabase();
                        break;
                    case INSTALLPAGE:
                        nNextIndex = SelectedInstallServer();
                        break;
                }
                e.NewIndex = nNextIndex;
                // Handlers return their own page to mean stay, for example after an empty server
                // name or a failed connection test. The switch is then cancelled and nothing is
                // pushed.
                if (nNextIndex == e.OldIndex)
                {
                    e.Cancel = true;
                    return;
                }

                // Only completed forward moves are pushed, which keeps the Back stack aligned with
                // what the user saw.
                m_aiPages.Push(e.OldIndex);
            }
            else
            {
                // Back pops the page that led here; with an empty stack it falls back to the
                // welcome page.
                if (m_aiPages.Count > 0)
                {
                    e.NewIndex = m_aiPages.Pop();
                }
                else
                    e.NewIndex = WELCOMEPAGE;

            }

        }

        private void m_ctrlWizard_AfterSwitchPages(object sender, mivero.windows.forms.wizard.Wizard.AfterSwitchPagesEventArgs e)
        {
            // Pages are filled only when entered going forward, so Back keeps what the user had
            // typed or chosen.
            if (e.OldIndex < e.NewIndex)
            {
                switch (e.NewIndex)
                {
                    case SELECTSERVERPAGE:
                        // Rebuilt from the current found-server list each time, with the text
                        // cleared so no earlier name is submitted.
                        m_cbServerName.Items.Clear();
                        m_cbServerName.Text = "";
                        m_cbServerName.Items.AddRange(m_aoFoundServers.ToArray());
                        break;
                    case ERRORPAGE:
                        FillErrorPage();
                        break;
                    case ENDPAGE:
                        FillEndPage();
                        break;
                }
            }
        }
        #endregion

        #region Events Called
        /// <summary>
        /// Gestisce la pagina di selezione del tipo di installazione
        /// </summary>
        private int SelectedInstallationType()
        {
            // Shows a progress window around the possibly slow enumeration, and the finally block
            // hides it on every path. The manual-config choice falls through to the connect page.
            try
            {
                mivero.windows.forms.CommonForms.FormProgressBar.ShowProgress();
                if (m_rbSingleUser.Checked)
                {
                    return LocalInstallation();
                }
                else if (m_rbNetworkUser.Checked)
                {
                    return NetworkInstallation();
                }
                return CONNECTPAGE;
            }
            catch (Exception err)
            {
                // Exceptions are logged and turned into the error page by the return after the try
                // block, without changing m_sLastError.
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Error, "FormDbHandlerInstall: Eccezione ", null, err.ToString());
            }
            finally
            {
                mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
            }
            return ERRORPAGE;
        }

        /// <summary>
        /// Install page: installs a server when the install option is chosen, otherwise moves on to
        /// manual connection.
        /// </summary>
        private int SelectedInstallServer()
        {
            try
            {
                mivero.windows.forms.CommonForms.FormProgressBar.ShowProgress();
                if (m_rbInstallSQLServer.Checked)
                {
                    int nPage = InstallServer();
                    if (nPage == CONNECTPAGE)
                    {
                        // The progress window is hidden before the message box is shown; the
                        // finally block hides it again.
                        mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
                        MessageBox.Show(GetError(FormErrors.SQLServerInstall));
                    }
                    return nPage;
                }
                else
                    return CONNECTPAGE;
            }
            catch (Exception err)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Error, "FormDbHandlerInstall: Eccezione ", null, err.ToString());
            }
            finally
            {
                mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
            }
            return ERRORPAGE;
        }

        /// <summary>
        /// Script page: runs CreateDatabase when creation is chosen, and declining sends the user
        /// to the connection page to enter other details.
        /// </summary>
        private int SelectedCreateDatabase()
        {
            try
            {
                mivero.windows.forms.CommonForms.FormProgressBar.ShowProgress();
                if (m_rbCreateDatabase.Checked)
                {
                    int nPage = CreateDatabase();
                    if (nPage == CONNECTPAGE)
                    {
                        mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
                        MessageBox.Show(GetError(FormErrors.ErrorCreatingDb));
                    }
                    return nPage;
                }
                else
                    return CONNECTPAGE;
            }
            catch (Exception err)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Error, "FormDbHandlerInstall: Eccezione ", null, err.ToString());
            }
            finally
            {
                mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
            }
            return ERRORPAGE;
        }

        /// <summary>
        /// Builds two strings from the typed values, one with the catalog and one without. If the
        /// catalog string connects, the database is checked; if only the server-level string
        /// connects, the database is created right away. If neither works, an error is shown and
        /// CONNECTPAGE is returned, which cancels the move.
        /// </summary>
        private int SelectedConnectionStringPage()
        {
            try
            {
                mivero.windows.forms.CommonForms.FormProgressBar.ShowProgress();
                // When no server was selected earlier, for example with manual config, the server
                // object is taken from m_oDatabaseServer and renamed from the text box.
                if (m_oSelectedDatabaseServer == null)
                {
                    m_oSelectedDatabaseServer = m_oDatabaseServer;
                }

                m_oSelectedDatabaseServer.ServerName = m_txtServer.Text;
                string sConnectionString = "";
                string sConnectionStringTest = "";
                if (m_ckbWindowsAuthentication.Checked)
                {
                    //si effettua connessione usando autenticazione di sistema
                    sConnectionString = m_oSelectedDatabaseServer.BuildConnectionString(m_txtCatalog.Text);
                    // An empty catalog gives a server-level string, which tells a reachable server
                    // with a missing database apart from an unreachable server.
                    sConnectionStringTest = m_oSelectedDatabaseServer.BuildConnectionString("");
                }
                else
                {
                    //si effettua connessione usando autenticazione di SQLSERVER
                    sConnectionString = m_oSelectedDatabaseServer.BuildConnectionString(m_txtCatalog.Text, m_txtUser.Text, m_txtPassword.Text);
                    sConnectionStringTest = m_oSelectedDatabaseServer.BuildConnectionString("", m_txtUser.Text, m_txtPassword.Text);
                }


                if (m_oDatabaseServerHandler.TestConnectionString(sConnectionString))
                {
                    // Stored on the server and passed on, so FindDatabase tests this exact string
                    // and keeps it.
                    m_oSelectedDatabaseServer.ConnectionString = sConnectionString;
                    return FindDatabase(m_oSelectedDatabaseServer.ConnectionString);
                }
                else if (m_oDatabaseServerHandler.TestConnectionString(sConnectionStringTest))
                {
                    // The scripts then run over the server-level connection.
                    m_oSelectedDatabaseServer.ConnectionString = sConnectionStringTest;
                    return CreateDatabase();
                }
                else
                {
                    mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
                    MessageBox.Show(this.GetError(FormErrors.ConnectionString));
                    return CONNECTPAGE;
                }
            }
            catch (Exception err)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Error, "FormDbHandlerInstall: Eccezione ", null, err.ToString());
            }
            finally
            {
                mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
            }
            return ERRORPAGE;
        }

        /// <summary>
        /// The typed or picked name is applied to m_oDatabaseServer, which becomes the only entry
        /// in the found list so FindDatabase sees a selected server. An empty name shows a message
        /// and keeps the user on this page.
        /// </summary>
        private int SelectedServer()
        {
            try
            {
                mivero.windows.forms.CommonForms.FormProgressBar.ShowProgress();
                if (!String.IsNullOrEmpty(m_cbServerName.Text))
                {//il server selezionato è valido e va aggiornato m_oDatabaseServer
                    m_oSelectedDatabaseServer = m_oDatabaseServer;
                    m_oSelectedDatabaseServer.ServerName = m_cbServerName.Text;
                    m_aoFoundServers.Clear();
                    m_aoFoundServers.Add(m_oSelectedDatabaseServer);
                    m_oSelectedDatabaseServer.BuildConnectionString("");
                    return FindDatabase("");
                }
                else
                {
                    mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
                    MessageBox.Show(GetError(FormErrors.ServerNotSelected));
                    return SELECTSERVERPAGE;
                }
            }
            catch (Exception err)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Error, "FormDbHandlerInstall: Eccezione ", null, err.ToString());
            }
            finally
            {
                mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
            }
            return ERRORPAGE;
        }


        /// <summary>
        /// Abilita/disabilita l'utente SQLSERVER
        /// </summary>
        private void m_ckbWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            // Credentials are editable only when Windows authentication is off.
            m_txtUser.Enabled = !m_ckbWindowsAuthentication.Checked;
            m_txtPassword.Enabled = !m_ckbWindowsAuthentication.Checked;
        }

        /// <summary>
        /// Mostra o nasconde la password
        /// </summary>
        private void m_ckbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the masking each time, so two clicks restore the original state.
            m_txtPassword.UseSystemPasswordChar = !m_txtPassword.UseSystemPasswordChar;
        }
        #endregion
        /// <summary>
        /// Riempie la pagina di fine
        /// </summary>
        private void FillEndPage()
        {
            // Shows the chosen server and the configured database name, for example Server = SRV01
            // Database = Sales. If either object is missing, the label keeps its designer text.
            if (m_oSelectedDatabaseServer != null)
            {
                if (m_oDbConfig != null)
                {
                    m_lblConfigurationParams.Text = "Server = " + m_oSelectedDatabaseServer.ServerName;
                    m_lblConfigurationParams.Text +=  " Database = " + m_oDbConfig.DatabaseName;
                }
            }
        }

        /// <summary>
        /// Costruisce una connection string con le impostazioni di default
        /// </summary>
        /// <param name="oServer">Oggetto <see cref="DatabaseServer"/></param>
        /// <returns>la connection string di default</returns>
        private string GetProgramDefaultConnectionString(DatabaseServer oServer)
        {
            // Combines the server with the configured database name and, when integrated
            // authentication is off, with the default user and password. It is used as a fallback
            // attempt on each candidate server.
            string sDefaultConnectionString;
            if (m_bDefaultIntegratedAuth)
            {
                sDefaultConnectionString = oServer.BuildConnectionString(m_oDbConfig.DatabaseName);
            }
            else
            {
                sDefaultConnectionString = oServer.BuildConnectionString(m_oDbConfig.DatabaseName, m_sDefaultUserName, m_sDefaultUserPassword);
            }
            return sDefaultConnectionString;
        }

        /// <summary>
        /// Riempie la pagina di errore
        /// </summary>
        private void FillErrorPage()
        {
            // The page shows the error text, two line breaks, then the whole log buffer, so the
            // message appears together with the logged connection attempts.
            if (m_sLastError != null)
            {
                m_txtError.Text = m_sLastError;
            }
            else
            {
                this.m_txtError.Text = GetError(FormErrors.UnknownError);
            }
            this.m_txtError.Text += "\n";
            this.m_txtError.Text += "\n";
            this.m_txtError.Text += mivero.Logger.LogListener.LogBuffer;
        }
        /// <summary>
        /// Gestisce l'evento di apertura della mail di segnalazione
        /// </summary>
        private void m_llMailSegnalazioni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the default mail client through a mailto link; any failure to start it is
            // ignored.
            try
            {
                System.Diagnostics.Process.Start("mailto:reports@support.example");
            }
            catch (Exception)
            { }
        }

        private string GetError(FormErrors eError)
        {
            // ND is returned for any error value not listed in the switches. The same LCID check
            // as in Load picks English or Italian.
            string sError = "ND";
            //testi italiani o inglesi
            if (System.Threading.Thread.CurrentThread.CurrentCulture.LCID != 1040)
            {
                switch (eError)
                {
                    case FormErrors.UnknownError:
                        sError = "Unknown Error";
                        break;
                    case FormErrors.ConnectionString:
                        sError = "Invalid Connection String";
                        break;
                    case FormErrors.ErrorCreatingDb:
                        sError = "There was an error creating the Database";
                        break;
                    case FormErrors.ErrorExecutingScript:
                        sError = "There was an error executing scripts";
                        break;
                    case FormErrors.NoDbConfig:
                        sError = "There is No DbConfig to handle";
                        break;
                    case FormErrors.SelectServer:
                        sError = "Server is not selected: unable to proceed";
                        break;
                    case FormErrors.ServerNotSelected:
                        sError = "Please Select a Server";
                        break;
                    case FormErrors.SQLServerInstall:
                        sError = "There was an error installing the server";
                        break;
                }
            }
            else
            {
                switch (eError)
                {
                    case FormErrors.UnknownError:
                        sError = "Errore Non Specificato";
                        break;
                    case FormErrors.ConnectionString:
                        sError = "Stringa di connessione non valida";
                        break;
                    case FormErrors.ErrorCreatingDb:
                        sError = "Si è verificato un errore durante le creazione del database";
                        break;
                    case FormErrors.ErrorExecutingScript:
                        sError = "Si è verificato un errore nell'esecuzione degli script";
                        break;
                    case FormErrors.NoDbConfig:
                        sError = "Non c'è un Db Config";
                        break;
                    case FormErrors.SelectServer:
                        sError = "Server non selezionato: impossibile procedere";
                        break;
                    case FormErrors.ServerNotSelected:
                        sError = "Selezionare un Server";
                        break;
                    case FormErrors.SQLServerInstall:
                        sError = "Si è verificato un errore durante l'installazione di SQL Server";
                        break;
                }
            }
            return sError;
        }

        private void m_btnGuida_Click(object sender, EventArgs e)
        {
            // Process.Start opens the path with the shell's associated program.
            if (!string.IsNullOrEmpty(s_sGeneralHelpFilePath))
            {
                System.Diagnostics.Process.Start(s_sGeneralHelpFilePath);
            }
        }
        
        #region Form Generated
        /// <summary>
        /// See <see cref="Form.Dispose"/>
        /// </summary>        
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form's own cleanup.
            if (disposing && (components != null)) 
            {
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Pages.AddRange gives the indexes that the page constants rely on, so
        /// reordering pages means changing the constants too. This setup also sets the default
        /// choices (single user, install server, create database, Windows authentication) and hooks
        /// the wizard and control events.
        /// </summary>
        private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDbHandlerInstall));
            this.m_ctrlWizard = new mivero.windows.forms.wizard.Wizard();
            this.m_wpInstallPage = new mivero.windows.forms.wizard.WizardPage();
            this.m_lblSQLServerNotFoud = new System.Windows.Forms.Label();
            this.m_rbNotInstallSQLServer = new System.Windows.Forms.RadioButton();
            this.m_rbInstallSQLServer = new System.Windows.Forms.RadioButton();
            this.m_wpScriptPage = new mivero.windows.forms.wizard.WizardPage();
            this.m_rbNotCreateDatabase = new System.Windows.Forms.RadioButton();
            this.m_rbCreateDatabase = new System.Windows.Forms.RadioButton();
            this.m_lblCreateDb = new System.Windows.Forms.Label();
            this.m_wpConnectPage = new mivero.windows.forms.wizard.WizardPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lblServer = new System.Windows.Forms.Label();
            this.m_lblDatabase = new System.Windows.Forms.Label();
            this.m_txtPassword = new System.Windows.Forms.TextBox();
            this.m_lblUtente = new System.Windows.Forms.Label();
            this.m_txtCatalog = new System.Windows.Forms.TextBox();
            this.m_txtUser = new System.Windows.Forms.TextBox();
            this.m_txtServer = new System.Windows.Forms.TextBox();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_ckbWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.m_wpSelectServerPage = new mivero.windows.forms.wizard.WizardPage();
            this.m_btnGuida = new System.Windows.Forms.Button();
            this.m_lblGuidaSQLServer = new System.Windows.Forms.LinkLabel();
            this.m_cbServerName = new System.Windows.Forms.ComboBox();
            this.m_lblSQLServerLocation = new System.Windows.Forms.Label();
            this.m_wpSelectInstallationType = new mivero.windows.forms.wizard.WizardPage();
            this.m_gbInstallationType = new System.Windows.Forms.GroupBox();
            this.m_rbManualConfig = new System.Windows.Forms.RadioButton();
            this.m_rbSingleUser = new System.Windows.Forms.RadioButton();
            this.m_rbNetworkUser = new System.Windows.Forms.RadioButton();
            this.m_wpWelcomePage = new mivero.windows.forms.wizard.WizardPage();
            this.m_wpEndPage = new mivero.windows.forms.wizard.WizardPage();
            this.m_lblConfigurationParams = new System.Windows.Forms.Label();
            this.m_wpErrorPage = new mivero.windows.forms.wizard.WizardPage();
            this.m_btnErrorCopy = new System.Windows.Forms.Button();
            this.m_txtError = new System.Windows.Forms.TextBox();
            this.m_llMailSegnalazioni = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_ctrlWizard.SuspendLayout();
            this.m_wpInstallPage.SuspendLayout();
            this.m_wpScriptPage.SuspendLayout();
            this.m_wpConnectPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_wpSelectServerPage.SuspendLayout();
            this.m_wpSelectInstallationType.SuspendLayout();
            this.m_gbInstallationType.SuspendLayout();
            this.m_wpEndPage.SuspendLayout();
            this.m_wpErrorPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctrlWizard
            // 
            this.m_ctrlWizard.Controls.Add(this.m_wpSelectServerPage);
            this.m_ctrlWizard.Controls.Add(this.m_wpSelectInstallationType);
            this.m_ctrlWizard.Controls.Add(this.m_wpWelcomePage);
            this.m_ctrlWizard.Controls.Add(this.m_wpEndPage);
            this.m_ctrlWizard.Controls.Add(this.m_wpErrorPage);
            this.m_ctrlWizard.Controls.Add(this.m_wpInstallPage);
            this.m_ctrlWizard.Controls.Add(this.m_wpScriptPage);
            this.m_ctrlWizard.Controls.Add(this.m_wpConnectPage);
            resources.ApplyResources(this.m_ctrlWizard, "m_ctrlWizard");
            this.m_ctrlWizard.Name = "m_ctrlWizard";
            this.m_ctrlWizard.Pages.AddRange(new mivero.windows.forms.wizard.WizardPage[] {
            this.m_wpWelcomePage,
            this.m_wpSelectInstallationType,
            this.m_wpSelectServerPage,
            this.m_wpConnectPage,
            this.m_wpScriptPage,
            this.m_wpInstallPage,
            this.m_wpErrorPage,
            this.m_wpEndPage});
            this.m_ctrlWizard.AfterSwitchPages += new mivero.windows.forms.wizard.Wizard.AfterSwitchPagesEventHandler(this.m_ctrlWizard_AfterSwitchPages);
            this.m_ctrlWizard.BeforeSwitchPages += new mivero.windows.forms.wizard.Wizard.BeforeSwitchPagesEventHandler(this.m_ctrlWizard_BeforeSwitchPages);
            // 
            // m_wpInstallPage
            // 
            this.m_wpInstallPage.Controls.Add(this.m_lblSQLServerNotFoud);
            this.m_wpInstallPage.Controls.Add(this.m_rbNotInstallSQLServer);
            this.m_wpInstallPage.Controls.Add(this.m_rbInstallSQLServer);
            resources.ApplyResources(this.m_wpInstallPage, "m_wpInstallPage");
            this.m_wpInstallPage.Name = "m_wpInstallPage";
            this.m_wpInstallPage.Title = "Installazione SQL Server";
            // 
            // m_lblSQLServerNotFoud
            // 
            resources.ApplyResources(this.m_lblSQLServerNotFoud, "m_lblSQLServerNotFoud");
            this.m_lblSQLServerNotFoud.Name = "m_lblSQLServerNotFoud";
            // 
            // m_rbNotInstallSQLServer
            // 
            resources.ApplyResources(this.m_rbNotInstallSQLServer, "m_rbNotInstallSQLServer");
            this.m_rbNotInstallSQLServer.Name = "m_rbNotInstallSQLServer";
            this.m_rbNotInstallSQLServer.UseVisualStyleBackColor = true;
            // 
            // m_rbInstallSQLServer
            // 
            resources.ApplyResources(this.m_rbInstallSQLServer, "m_rbInstallSQLServer");
            this.m_rbInstallSQLServer.Checked = true;
            this.m_rbInstallSQLServer.Name = "m_rbInstallSQLServer";
            this.m_rbInstallSQLServer.TabStop = true;
            this.m_rbInstallSQLServer.UseVisualStyleBackColor = true;
            // 
            // m_wpScriptPage
            // 
            this.m_wpScriptPage.Controls.Add(this.m_rbNotCreateDatabase);
            this.m_wpScriptPage.Controls.Add(this.m_rbCreateDatabase);
            this.m_wpScriptPage.Controls.Add(this.m_lblCreateDb);
            resources.ApplyResources(this.m_wpScriptPage, "m_wpScriptPage");
            this.m_wpScriptPage.Name = "m_wpScriptPage";
            this.m_wpScriptPage.Title = "Creazione Database";
            // 
            // m_rbNotCreateDatabase
            // 
            resources.ApplyResources(this.m_rbNotCreateDatabase, "m_rbNotCreateDatabase");
            this.m_rbNotCreateDatabase.Name = "m_rbNotCreateDatabase";
            this.m_rbNotCreateDatabase.UseVisualStyleBackColor = true;
            // 
            // m_rbCreateDatabase
            // 
            resources.ApplyResources(this.m_rbCreateDatabase, "m_rbCreateDatabase");
            this.m_rbCreateDatabase.Checked = true;
            this.m_rbCreateDatabase.Name = "m_rbCreateDatabase";
            this.m_rbCreateDatabase.TabStop = true;
            this.m_rbCreateDatabase.UseVisualStyleBackColor = true;
            // 
            // m_lblCreateDb
            // 
            resources.ApplyResources(this.m_lblCreateDb, "m_lblCreateDb");
            this.m_lblCreateDb.Name = "m_lblCreateDb";
            // 
            // m_wpConnectPage
            // 
            this.m_wpConnectPage.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.m_wpConnectPage, "m_wpConnectPage");
            this.m_wpConnectPage.Name = "m_wpConnectPage";
            this.m_wpConnectPage.Title = "Informazioni di connessione";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_lblServer);
            this.groupBox2.Controls.Add(this.m_lblDatabase);
            this.groupBox2.Controls.Add(this.m_txtPassword);
            this.groupBox2.Controls.Add(this.m_lblUtente);
            this.groupBox2.Controls.Add(this.m_txtCatalog);
            this.groupBox2.Controls.Add(this.m_txtUser);
            this.groupBox2.Controls.Add(this.m_txtServer);
            this.groupBox2.Controls.Add(this.m_lblPassword);
            this.groupBox2.Controls.Add(this.m_ckbWindowsAuthentication);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_lblServer
            // 
            resources.ApplyResources(this.m_lblServer, "m_lblServer");
            this.m_lblServer.Name = "m_lblServer";
            // 
            // m_lblDatabase
            // 
            resources.ApplyResources(this.m_lblDatabase, "m_lblDatabase");
            this.m_lblDatabase.Name = "m_lblDatabase";
            // 
            // m_txtPassword
            // 
            resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
            this.m_txtPassword.Name = "m_txtPassword";
            this.m_txtPassword.UseSystemPasswordChar = true;
            // 
            // m_lblUtente
            // 
            resources.ApplyResources(this.m_lblUtente, "m_lblUtente");
            this.m_lblUtente.Name = "m_lblUtente";
            // 
            // m_txtCatalog
            // 
            resources.ApplyResources(this.m_txtCatalog, "m_txtCatalog");
            this.m_txtCatalog.Name = "m_txtCatalog";
            // 
            // m_txtUser
            // 
            resources.ApplyResources(this.m_txtUser, "m_txtUser");
            this.m_txtUser.Name = "m_txtUser";
            // 
            // m_txtServer
            // 
            resources.ApplyResources(this.m_txtServer, "m_txtServer");
            this.m_txtServer.Name = "m_txtServer";
            // 
            // m_lblPassword
            // 
            resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
            this.m_lblPassword.Name = "m_lblPassword";
            // 
            // m_ckbWindowsAuthentication
            // 
            resources.ApplyResources(this.m_ckbWindowsAuthentication, "m_ckbWindowsAuthentication");
            this.m_ckbWindowsAuthentication.Checked = true;
            this.m_ckbWindowsAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ckbWindowsAuthentication.Name = "m_ckbWindowsAuthentication";
            this.m_ckbWindowsAuthentication.UseVisualStyleBackColor = true;
            this.m_ckbWindowsAuthentication.CheckedChanged += new System.EventHandler(this.m_ckbWindowsAuthentication_CheckedChanged);
            // 
            // m_wpSelectServerPage
            // 
            this.m_wpSelectServerPage.Controls.Add(this.m_btnGuida);
            this.m_wpSelectServerPage.Controls.Add(this.m_lblGuidaSQLServer);
            this.m_wpSelectServerPage.Controls.Add(this.m_cbServerName);
            this.m_wpSelectServerPage.Controls.Add(this.m_lblSQLServerLocation);
            resources.ApplyResources(this.m_wpSelectServerPage, "m_wpSelectServerPage");
            this.m_wpSelectServerPage.Name = "m_wpSelectServerPage";
            this.m_wpSelectServerPage.Title = "Selezione Server";
            // 
            // m_btnGuida
            // 
            resources.ApplyResources(this.m_btnGuida, "m_btnGuida");
            this.m_btnGuida.Name = "m_btnGuida";
            this.m_btnGuida.UseVisualStyleBackColor = true;
            this.m_btnGuida.Click += new System.EventHandler(this.m_btnGuida_Click);
            // 
            // m_lblGuidaSQLServer
            // 
            resources.ApplyResources(this.m_lblGuidaSQLServer, "m_lblGuidaSQLServer");
            this.m_lblGuidaSQLServer.Name = "m_lblGuidaSQLServer";
            this.m_lblGuidaSQLServer.TabStop = true;
            // 
            // m_cbServerName
            // 
            this.m_cbServerName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_cbServerName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_cbServerName.FormattingEnabled = true;
            resources.ApplyResources(this.m_cbServerName, "m_cbServerName");
            this.m_cbServerName.Name = "m_cbServerName";
            // 
            // m_lblSQLServerLocation
            // 
            resources.ApplyResources(this.m_lblSQLServerLocation, "m_lblSQLServerLocation");
            this.m_lblSQLServerLocation.Name = "m_lblSQLServerLocation";
            // 
            // m_wpSelectInstallationType
            // 
            this.m_wpSelectInstallationType.Controls.Add(this.m_gbInstallationType);
            resources.ApplyResources(this.m_wpSelectInstallationType, "m_wpSelectInstallationType");
            this.m_wpSelectInstallationType.Name = "m_wpSelectInstallationType";
            this.m_wpSelectInstallationType.Title = "Selezione Tipo Installazione";
            // 
            // m_gbInstallationType
            // 
            this.m_gbInstallationType.Controls.Add(this.m_rbManualConfig);
            this.m_gbInstallationType.Controls.Add(this.m_rbSingleUser);
            this.m_gbInstallationType.Controls.Add(this.m_rbNetworkUser);
            resources.ApplyResources(this.m_gbInstallationType, "m_gbInstallationType");
            this.m_gbInstallationType.Name = "m_gbInstallationType";
            this.m_gbInstallationType.TabStop = false;
            // 
            // m_rbManualConfig
            // 
            resources.ApplyResources(this.m_rbManualConfig, "m_rbManualConfig");
            this.m_rbManualConfig.Name = "m_rbManualConfig";
            this.m_rbManualConfig.UseVisualStyleBackColor = true;
            // 
            // m_rbSingleUser
            // 
            resources.ApplyResources(this.m_rbSingleUser, "m_rbSingleUser");
            this.m_rbSingleUser.Checked = true;
            this.m_rbSingleUser.Name = "m_rbSingleUser";
            this.m_rbSingleUser.TabStop = true;
            this.m_rbSingleUser.UseVisualStyleBackColor = true;
            // 
            // m_rbNetworkUser
            // 
            resources.ApplyResources(this.m_rbNetworkUser, "m_rbNetworkUser");
            this.m_rbNetworkUser.Name = "m_rbNetworkUser";
            this.m_rbNetworkUser.UseVisualStyleBackColor = true;
            // 
            // m_wpWelcomePage
            // 
            this.m_wpWelcomePage.Description = "Tramite questa procedura verrà eseguita la configurazione del programma. Premere " +
                "avanti per cominciare la configurazione e seguire le istruzioni.";
            resources.ApplyResources(this.m_wpWelcomePage, "m_wpWelcomePage");
            this.m_wpWelcomePage.Name = "m_wpWelcomePage";
            this.m_wpWelcomePage.Style = mivero.windows.forms.wizard.WizardPageStyle.Welcome;
            this.m_wpWelcomePage.Title = "Procedura Configurazione";
            // 
            // m_wpEndPage
            // 
            this.m_wpEndPage.Controls.Add(this.m_lblConfigurationParams);
            this.m_wpEndPage.Description = "L\'installazione è stata completata ed ora è possibile utilizzare il programma. ";
            resources.ApplyResources(this.m_wpEndPage, "m_wpEndPage");
            this.m_wpEndPage.Name = "m_wpEndPage";
            this.m_wpEndPage.Style = mivero.windows.forms.wizard.WizardPageStyle.Finish;
            this.m_wpEndPage.Title = "Installazione Completata";
            // 
            // m_lblConfigurationParams
            // 
            resources.ApplyResources(this.m_lblConfigurationParams, "m_lblConfigurationParams");
            this.m_lblConfigurationParams.Name = "m_lblConfigurationParams";
            // 
            // m_wpErrorPage
            // 
            this.m_wpErrorPage.Controls.Add(this.m_btnErrorCopy);
            this.m_wpErrorPage.Controls.Add(this.m_txtError);
            this.m_wpErrorPage.Controls.Add(this.m_llMailSegnalazioni);
            this.m_wpErrorPage.Controls.Add(this.label1);
            this.m_wpErrorPage.Description = "Si è verificato un errore nella procedura di configurazione.";
            resources.ApplyResources(this.m_wpErrorPage, "m_wpErrorPage");
            this.m_wpErrorPage.Name = "m_wpErrorPage";
            this.m_wpErrorPage.Title = "Errore";
            // 
            // m_btnErrorCopy
            // 
            resources.ApplyResources(this.m_btnErrorCopy, "m_btnErrorCopy");
            this.m_btnErrorCopy.Name = "m_btnErrorCopy";
            this.m_btnErrorCopy.UseVisualStyleBackColor = true;
            // 
            // m_txtError
            // 
            resources.ApplyResources(this.m_txtError, "m_txtError");
            this.m_txtError.Name = "m_txtError";
            this.m_txtError.ReadOnly = true;
            // 
            // m_llMailSegnalazioni
            // 
            resources.ApplyResources(this.m_llMailSegnalazioni, "m_llMailSegnalazioni");
            this.m_llMailSegnalazioni.Name = "m_llMailSegnalazioni";
            this.m_llMailSegnalazioni.TabStop = true;
            this.m_llMailSegnalazioni.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llMailSegnalazioni_LinkClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctrlWizard);
            this.Name = "FormDbHandlerInstall";
            this.Load += new System.EventHandler(this.FormDbHandlerInstall_Load);
            this.m_ctrlWizard.ResumeLayout(false);
            this.m_wpInstallPage.ResumeLayout(false);
            this.m_wpInstallPage.PerformLayout();
            this.m_wpScriptPage.ResumeLayout(false);
            this.m_wpScriptPage.PerformLayout();
            this.m_wpConnectPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_wpSelectServerPage.ResumeLayout(false);
            this.m_wpSelectServerPage.PerformLayout();
            this.m_wpSelectInstallationType.ResumeLayout(false);
            this.m_gbInstallationType.ResumeLayout(false);
            this.m_gbInstallationType.PerformLayout();
            this.m_wpEndPage.ResumeLayout(false);
            this.m_wpEndPage.PerformLayout();
            this.m_wpErrorPage.ResumeLayout(false);
            this.m_wpErrorPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
