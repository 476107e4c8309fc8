/*
 * Runs the main window of a client that records minutes worked per activity and date in a SQL
 * Server database, identifying the user by their Windows account. Load sets up a file logger, the
 * license path and auto-start values in the current user's registry, the activation check, options
 * from user settings, an optional first-run server scan, and the connection strings of the data
 * handlers, then looks the Windows account up among developer records. The user then picks a job,
 * a project and an activity in cascading combo boxes, where each choice clears those below it.
 * Carica finds or creates the developer's assignment to the activity and the time record for the
 * picked date. Aggiorna writes back a new minute total, or deletes the record when the total is
 * zero or less. m_oSviluppatoreAttuale must be set by login before the lists or Carica are used,
 * and m_oTimeRecord ties Carica to the time boxes and Aggiorna until AnnullaDatiTemporali clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security;
using System.Reflection;
using WorkTrackerLite;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using mivero.Logger;
using mivero.windows.forms.CommonForms;
using mivero.security.copyprotection;
using Microsoft.Win32;
using WorkTrackerLiteClient;
using System.Deployment.Application;
using System.IO;
using WorkTrackerLiteClient.Properties;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Metadata;
using ClientCache = WorkTrackerLite.BusinessLayer.ClientCache;
using MiveRo.Framework.Data.Handlers;

namespace WorkTrackerLiteClient
{
    public partial class MIVONEXFormWTLClient : Form
    {
        /// <summary>
        /// Windows account name in the form returned by WindowsIdentity; ApplicationLogin fills it
        /// and uses this exact string as the key to find the developer record.
        /// </summary>
        private string m_sNomeUtenteWindows = "";
        /// <summary>
        /// Activities the current developer may see, set by ReadAttivitaList through UserActivities
        /// and used to filter the activity combo box. While it is null, choosing a project yields
        /// an empty activity list.
        /// </summary>
        private List<MiveRo.Framework.Business.IdBusinessItem> m_aoUserActivities;
    
        /// <summary>
        /// Each handler starts with no connection string; the developers handler gets one in
        /// InitializeHandlers before the connection test, and the others get theirs right after it,
        /// so none of them should be queried before that step of Load.
        /// </summary>
        private AttivitaHandler m_oAttivitaHandler = new AttivitaHandler();
        private SviluppatoriHandler m_oSviluppatoriHandler = new SviluppatoriHandler();
        private RetribuzioniHandler m_oRetribuzioniHandler = new RetribuzioniHandler();
        private AttivitaSviluppatoriHandler m_oAttivitaSviluppatoriHandler = new AttivitaSviluppatoriHandler();
        private TimeRecordsHandler m_oTimeRecordsHandler = new TimeRecordsHandler();
        private CommesseHandler m_oCommesseHandler = new CommesseHandler();
        private ProgettiHandler m_oProgettiHandler = new ProgettiHandler();

        private bool m_bApplicationIsRunning;
        /// <summary>
        /// ApplicationLogin and ReadAttivitaList only query the database while this is true;
        /// otherwise they work on empty lists, which makes login fail.
        /// </summary>
        private bool m_bOnLineMode = true;

        /// <summary>
        /// Developer record matched to the Windows account at login; the name label, admin menu,
        /// activity list, Carica and the report form all read it, so it must be set before any of
        /// them run.
        /// </summary>
        private Sviluppatore m_oSviluppatoreAttuale;
        private AttivitaSviluppatore m_oAttivitaSviluppatoreAttuale;
        private Attivita m_oAttivitaAttuale;
        /// <summary>
        /// Record that UpdateMinutes adds m_iMinuteCounter to; it is kept apart from m_oTimeRecord,
        /// which belongs to the manual entry panel.
        /// </summary>
        private TimeRecord m_oTimeRecordAttuale;
        private int m_iMinuteCounter;
        private int m_iTotalMinuteCounter;
        private int m_iInactiveMinuteCounter;

        /// <summary>
        /// Time record loaded by Carica for the chosen activity and date; while it is null the time
        /// text boxes and Aggiorna do nothing.
        /// </summary>
        private TimeRecord m_oTimeRecord;

        /// <summary>
        /// Options read from user settings at load and read again each time the options dialog
        /// opens.
        /// </summary>
        private WorkTrackerLiteOptions m_oOptions;

        // true se la chiusura dell'applicazione č forzata
        private bool m_bForcingClose;

        /// <summary>
        /// An exception from InitializeComponent is shown with its full text and not rethrown, so
        /// construction completes even when the controls were only partly built.
        /// </summary>
        public MIVONEXFormWTLClient()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception loException)
            {
                System.Windows.Forms.MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_StartException+ loException.ToString());
            }
        }

        // Ottiene una stringa che rappresenta il nome del file di log automatico
        private string GetLoggerAutoFileName()
        {
            // The log path comes from the executable path with its extension swapped, e.g.
            // C:\App\Client.exe becomes C:\App\Client.fol. Only the all-uppercase and
            // all-lowercase forms are replaced, and Replace acts on every match in the whole path,
            // not only the ending.
            string sAppExeName = System.Windows.Forms.Application.ExecutablePath;

            sAppExeName = sAppExeName.Replace(".EXE", ".fol");
            sAppExeName = sAppExeName.Replace(".exe", ".fol");

            // Se gira in modalitŕ network deployed salvo il log nella
            // cartella documenti and settings\utente\local settings ....
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                // Under network deployment the computed path is discarded and the log goes to a
                // fixed file name in the deployment's data directory.
                sAppExeName = ApplicationDeployment.CurrentDeployment.DataDirectory + "\\logfile.fol";
            }

            return sAppExeName;
        }

        /// <summary>
        /// The order of steps matters: the logger is registered first so every later step can log;
        /// AddLicensePathRegKey runs before the first-run check because it is what sets
        /// m_bIsFirstRun; the handlers must hold a connection string before login queries
        /// developers; and login must succeed before anything reads m_oSviluppatoreAttuale.
        /// </summary>
        private void FormWorkTrackerLiteClient_Load(object sender, EventArgs e)
        {
            // DEBUG level means every message passed to LogListener in this class is written to
            // the file.
            TxtFileLogger loGenLogger = new TxtFileLogger();
            loGenLogger.ApplicationLogLevel = LogLevels.DEBUG;
            loGenLogger.LogFilePath = GetLoggerAutoFileName();
            LogListener.RegisterLogger(loGenLogger);
            LogListener.Log("WorkTracker Lite Client Avviato");

            // aggiunta del percorso al file di licenza in modo da abilitare
            // il singolo utente a utilizzare e attivare nei campi del file
            // di installazione locale a quell'utente
            AddLicensePathRegKey();

            // Registro l'autorun se sono in prima esecuzione con network deployment
            if (ApplicationDeployment.IsNetworkDeployed == true &&
                ApplicationDeployment.CurrentDeployment.IsFirstRun == true)
                AddApplicationAutoStartRegKey();



            // Controllo per l'attivazione del software
            if (CheckSoftwareActivation(false) == false)
            {
                // In free mode the PRO link and menu item stay visible so the user can activate
                // later from either one.
                LogListener.Log("Check Software Activation ha tornato False: sono in modo FREE");
                Program.SoftwareActivated = false;
            }
            else
            {
                // Hiding both activation entries here matches what m_miActivatePRO_Click does
                // after a successful activation.
                Program.SoftwareActivated = true;
                m_llActivatePro.Visible = false;
                m_miActivatePRO.Visible = false;
            }
            
            // Lettura dei parametri client
            m_oOptions = ReadClientOptions();
            
            // Tenta di cercare un WTL Server installation
            // nel caso in cui sia il primo utilizzo
            if (m_bIsFirstRun)
            {
                // The return value is not used here; a server the user accepts is already stored
                // in settings, and InitializeHandlers reads it from there next.
                FindWTLDatabase();
            }

            // Inizializzazione dei data handlers
            if (InitializeHandlers() == false)
                return;

            // Login dell'applicazione
            if (ApplicationLogin() == false)
            {
                // m_bForcingClose is set before Application.Exit so that FormClosing lets the
                // close through without its confirmation prompt.
                LogListener.Log("Impossibile verificare la Login: esco");
                m_bForcingClose = true;
                Application.Exit();
                return;
            }

            // An anonymous developer record shows its group's description in place of a personal
            // name.
            if (!m_oSviluppatoreAttuale.IsAnonimo)
                m_lblNome.Text = m_oSviluppatoreAttuale.ToString();
            else
                m_lblNome.Text = m_oSviluppatoreAttuale.Gruppo.Descrizione.ToString();

            // Controllo se l'operatore corrente ha determinati privilegi
            if (m_oSviluppatoreAttuale.IsWTLAdmin == true)
            {
                // The admin menu entry is shown only to developers flagged as admins;
                // adminToolToolStripMenuItem_Click checks the same flag again.
                adminToolToolStripMenuItem.Visible = true;
            }
            else
            {
                adminToolToolStripMenuItem.Visible = false;
            }

            // Settiamo alla data odierna il datetimepicker deputato per l'inserimento dei dati in giornata
            m_dtDate.Value = DateTime.Today;

            // Inizializziamo il sistema di segnalazioni in caso di errore
            InitializeErrorSignalSystem();
            
            // Se non ˙ attiva la licenza compare come versione "FREE" altrimenti la versione del prodotto
            if (Program.SoftwareActivated == true)
                this.Text =  this.Text + " v." + Application.ProductVersion;
            else
                this.Text+= Resources.Program_FREE_Version;

            // Controllo della check per l'esecuzione automatica
            if (IsAutoStartActive() == true)
            {
                // The check mark reflects whether the Run value exists in the registry, not any
                // stored setting.
                m_miAbilitaAutoRun.Checked = true;

                // Rieffettuo la registrazione in caso di prima esecuzione con nuova versione
                if (ApplicationDeployment.IsNetworkDeployed == true &&
                    ApplicationDeployment.CurrentDeployment.IsFirstRun == true)
                {
                    // On the first run of a new network-deployed version the Run value is removed
                    // and written again so it points at the current executable or shortcut, and
                    // the license path value is written again as well.
                    RemoveApplicationAutoStartRegKey();
                    AddApplicationAutoStartRegKey();

                    AddLicensePathRegKey();
                }
            }
            else
            {
                m_miAbilitaAutoRun.Checked = false;
            }

            // Runs last because ReadAttivitaList needs the developer set by login and the
            // handlers' connection strings.
            SetListBoxesContent();
        }

        /// <summary>
        /// Only the job list and the activity filter are filled here; projects and activities are
        /// loaded later by the selection handlers.
        /// </summary>
        private void SetListBoxesContent()
        {
            setJobsList();
            ReadAttivitaList();
        }

        private void setJobsList()
        {
            // Items are appended without clearing the combo box first, so the box holds whatever
            // it held before plus every job returned by the handler.
            List<MiveRo.Framework.Business.IdBusinessItem> jobs = m_oCommesseHandler.GetBusinessItems();

            foreach (MiveRo.Framework.Business.IdBusinessItem item in jobs)
            {
                m_cbCommesse.Items.Add(item);
            }
        }

        // Tenta di trovare un Database WorkTrackerLite su qualsiasi server SQL
        // Ritorna vero se ne trova uno
        public bool FindWTLDatabase()
        {
            bool foundDatabase = false;
            // Tracks whether the progress window is showing so the finally block hides it only
            // when needed; it turns false when the window is hidden to ask the user and true when
            // it is shown again.
            bool isProgressBarOpened = true;

            try
            {
                FormProgressBar.ShowProgress();

                // crea un handler sql
                SQLServerDatabaseHandler loSQLHandler = new SQLServerDatabaseHandler();

                // ottiene una lista di tutti i server
                List<DatabaseServer> loFoundServers = new List<DatabaseServer>();
                // Local servers are added first and network servers after, so local ones are tried
                // first; the first one the user accepts ends the search.
                loFoundServers.AddRange(loSQLHandler.EnumLocalServers());
                LogListener.Log("FormWorkTrackerLiteClient_Load: dopo i server locali trovati " + loFoundServers.Count.ToString());
                loFoundServers.AddRange(loSQLHandler.EnumNetworkServers());

                LogListener.Log("FormWorkTrackerLiteClient_Load: dopo i server di rete trovati " + loFoundServers.Count.ToString());

                foreach (DatabaseServer loServer in loFoundServers)
                {
                    // costruisce la connection string
                    loServer.BuildConnectionString("worktrackerlite", "WtlUser", "DB_PASSWORD_PLACEHOLDER");
                    // assegna la connection string ad un handler
                    m_oSviluppatoriHandler.SetConnectionString(loServer.ConnectionString);

                    LogListener.Log("FormWorkTrackerLiteClient_Load: provo il server " + loServer.ServerName);

                    // prova la connessione
                    if (m_oSviluppatoriHandler.TestConnection() == true)
                    {
                        LogListener.Log("FormWorkTrackerLiteClient_Load: server ok");

                        // chiude la progress bar e chiede se usare il server
                        FormProgressBar.HideProgress();
                        isProgressBarOpened = false;

                        // Yes stores the string and stops; No reopens the progress window and
                        // moves on. Example: server A fails its test, B passes and the user says
                        // No, C passes and the user says Yes, so C's string is saved and the
                        // method returns true.
                        if (MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_FoundServer +
                                            "\n[" + loServer.ConnectionString + "]",
                                            Resources.FormWorkTrackerLiteClient_Msg_Title_FoundServer,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            //Memorizzazione dei dati dell'ultimo server riuscito
                            Settings.Default.ConnectionString = loServer.ConnectionString;
                            // Save writes the new connection string to the user's settings file so
                            // it survives a restart.
                            Settings.Default.Save();
                            foundDatabase = true;
                            break;
                        }
                        // riapre la progress bar
                        FormProgressBar.ShowProgress();
                        isProgressBarOpened = true;
                    }
                    else
                    {
                        LogListener.Log("FormWorkTrackerLiteClient_Load: server KO");
                    }
                }
                // The no-server message appears only when enumeration found nothing; when servers
                // were found but none passed or none was accepted, the method returns false
                // without a message.
                if (loFoundServers.Count == 0)
                {
                    MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_NoServerFound,
                                     Resources.FormWorkTrackerLiteClient_Msg_Title_NoServerFound,
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                // Runs on success, on a break and on an exception, so the progress window never
                // stays open after the method returns.
                if (isProgressBarOpened)
                {
                    FormProgressBar.HideProgress();
                }
            }

            return foundDatabase;
        }

        /// <summary>
        /// Points the activator at the license file and returns what CheckActivation returns.
        /// bShowActivateForm is passed straight through: Load passes false for a silent check and
        /// the PRO menu passes true so the activator may show its own form.
        /// </summary>
        private bool CheckSoftwareActivation(bool bShowActivateForm)
        {
            SoftwareActivator loSoftAct = new SoftwareActivator();

            if (ApplicationDeployment.IsNetworkDeployed == true)
            {
                // Under network deployment the license file sits in the deployment data directory;
                // otherwise the path comes from the registry value that AddLicensePathRegKey
                // writes.
                string sLicPath = ApplicationDeployment.CurrentDeployment.DataDirectory + "\\licence.fli";
                loSoftAct.LicenseFilePath = sLicPath;
            }
            else
            {
                loSoftAct.LicenseFilePath = GetLicensePathFromRegKey();
            }

            // The activator validates the license against this fixed software identifier.
            loSoftAct.SoftwareId = "WORKTRACKERLITECLIENT";

            // Controllo della validazione della versione
            // Se verifica che l'ultima versione attivabile ̬ la corrente non lancia il dialog
            // di attivazione senza mostrare un messaggio a video
            if (loSoftAct.CheckActivation(bShowActivateForm) == false)
            {
                // Se la licenza non c'Ł o Ł andata storta esce
                return false;
            }

            return true;
        }

        // Verifica dell'utente di login
        private bool ApplicationLogin()
        {
            // The account name is taken before the authentication check, so it is set even when
            // login then fails.
            m_sNomeUtenteWindows = WindowsIdentity.GetCurrent().Name;

            // Login dell'utente
            WindowsIdentity loIdentity = WindowsIdentity.GetCurrent();
            WindowsPrincipal loPrincipal = new WindowsPrincipal(loIdentity);

            // Controllo dell'accettabilitŕ dell'utente
            if (loIdentity.IsAuthenticated == false)
            {
                // An unauthenticated identity ends login with false, and Load then exits the
                // application.
                MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_UserNotAuthorized);
                return false;
            }

            // Controllo l'esistenza dell'utente nella tabella
            // degli sviluppatori
            List<Sviluppatore> loUserFoundList = new List<Sviluppatore>();
            // When not online the list stays empty, so login fails with the no-such-user message.
            if (OnLineMode == true)
                loUserFoundList = m_oSviluppatoriHandler.GetByUtenteWindows(m_sNomeUtenteWindows);

            // Se non č situato nessun utente con quel valore di credenziali
            if ((loUserFoundList == null) || (loUserFoundList.Count == 0))
            {
                MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_NoSuchUser);
                return false;
            }

            // If several developer records share the same account name, the first one the handler
            // returns is used.
            m_oSviluppatoreAttuale = (Sviluppatore)loUserFoundList[0];

            return true;
        }

        // Inizializza i data handlers
        private bool InitializeHandlers()
        {
            // Legge dal file di configurazione la stringa di connessione
            // al database da utilizzare
            string sConnectionString = Settings.Default.ConnectionString;

            // Imposta la stringa di connessione agli handlers
            m_oSviluppatoriHandler.SetConnectionString(sConnectionString);

            // Testa la stringa di connessione selezionata per il data
            // handler.
            // Se questo metodo ritorna false la connessione non Ł stata possibile
            // Se l'utente sceglie di annullare l'operazione Ł fuori dall'applicazione
            if (CheckConnectionString() == false)
            {
                // This dialog appears only when CheckConnectionString returned false; Yes exits
                // the application, while No goes on and sets the other handlers' strings from
                // whatever settings hold now.
                if (MessageBox.Show(Resources.FormMain_Msg_Text_ConnectionStringError,
                                    Resources.FormMain_Msg_Title_ConnectionStringError,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    // Set before Exit so the closing prompt in FormClosing is skipped.
                    m_bForcingClose = true;
                    Application.Exit();
                    return false;
                }
            }

            m_bOnLineMode = true;
            // Each handler reads Settings.Default.ConnectionString again instead of the local
            // copy, so a string changed in the connect dialog during CheckConnectionString is the
            // one they receive.
            m_oAttivitaHandler.SetConnectionString(Settings.Default.ConnectionString);
            m_oRetribuzioniHandler.SetConnectionString((Settings.Default.ConnectionString));
            m_oAttivitaSviluppatoriHandler.SetConnectionString(Settings.Default.ConnectionString);
            m_oTimeRecordsHandler.SetConnectionString(Settings.Default.ConnectionString);
            m_oCommesseHandler.SetConnectionString(Settings.Default.ConnectionString);
            m_oProgettiHandler.SetConnectionString(Settings.Default.ConnectionString);

            return true;
        }

        // Metodo depostitato alla prova delle formulee di connessione
        protected virtual bool CheckConnectionString()
        {
            // Loops until the stored string works or the user gives up: a passing test returns
            // true, offering to save only if the string was changed in this loop; a failing test
            // opens the connect dialog, where OK stores the new string in memory and retests, and
            // Cancel returns false. Example: the stored string fails, the user enters a new one
            // and clicks OK, the retest passes, the user is asked to save, and the method returns
            // true.
            bool bCheckAgain = true;
            bool bConnectionStringModified = false;

            // Effettua il check sulla stringa di connessione al database
            // Legata all'handler specificato: č difficile che sia corretto
            // se č cliccato su Cancel.
            if (m_oSviluppatoriHandler != null)
            {
                while (bCheckAgain == true)
                {
                    // A handler that is not a DataEntityHandler skips the test and the method
                    // returns true at once.
                    EntityHandler loEntityHandler = m_oSviluppatoriHandler as EntityHandler;

                    if (loEntityHandler is DataEntityHandler)
                    {
                        DataEntityHandler oStdFwkHandler = loEntityHandler as DataEntityHandler;

                        // Testa la connessione salvata in memoria
                        string sConnectionString = Settings.Default.ConnectionString;
                        oStdFwkHandler.SetConnectionString(sConnectionString);

                        if (oStdFwkHandler.TestConnection() == true)
                        {
                            // An unchanged string that works returns true silently; only a string
                            // edited during this loop triggers the save question.
                            if (bConnectionStringModified == true)
                            {

                                // Chiedere all'utente se vuole salvarla
                                if (MessageBox.Show(Resources.FormMain_Msg_Text_SaveConnectionString,
                                                    Resources.FormMain_Msg_Title_SaveConnectionString,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Without Yes the edited string lives only in memory for this
                                    // session and is lost on restart.
                                    SaveConnectionStringToAppConfig();
                                }

                            }
                            return true;
                        }
                        else
                        {
                            // The dialog gets a reference to this form and starts from the current
                            // string so the user edits it rather than starting blank.
                            MIVONEXFormWTLConnect loConnectForm = new MIVONEXFormWTLConnect();
                            loConnectForm.MainWTLForm = this;
                            loConnectForm.ConnectionString = Settings.Default.ConnectionString;

                            if (loConnectForm.ShowDialog() == DialogResult.OK)
                            {
                                Settings.Default.ConnectionString = loConnectForm.ConnectionString;
                                bConnectionStringModified = true;

                                // Goes back to the top of the loop so the new string is tested
                                // before being accepted.
                                continue;
                            }
                            else
                            {
                                // Cancel ends the loop, which leads to the false return below.
                                bCheckAgain = false;
                                break;
                            }
                        }
                    }

                    // Se non č un data handler standard esce automaticamente
                    return true;
                }

                // Reached only when the user cancelled the connect dialog.
                return false;
            }
            else
            {
                // Without the developers handler there is nothing to test, so the string is
                // treated as failing.
                LogListener.Log("Non ci sono data handler da utilizzare per provare la connessione", LogLevels.WARNING_LOG_LEVEL);
                return false;
            }
        }

        // Salva la stringa di connessione al database
        private void SaveConnectionStringToAppConfig()
        {
            // Settings.Default.Save writes every user setting held in memory, not only the
            // connection string.
            Settings.Default.Save();
        }

        // Inizializza la mail per la gestione degli errori
        private void InitializeErrorSignalSystem()
        {
            // Sets the subject line, with the product version, and the project and category names
            // used by the library's automatic exception signalling, then switches that signalling
            // on.
            mivero.windows.forms.ErrorSignalSystems.MailSubject = "WorkTrackerLiteClient v." + Application.ProductVersion;
            mivero.windows.forms.ErrorSignalSystems.MantisProject = "WorkTrackerLite";
            mivero.windows.forms.ErrorSignalSystems.MantisCategory = "AutoSignalSystem";

            mivero.windows.forms.ErrorSignalSystems.SignalExceptionInMantis = true;
        }

        private void OnAttivitaMenuItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tm = (sender as ToolStripMenuItem);
        }

        private void m_niWorkTrackerLiteClient_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Only a left double-click restores the window; making it visible and normal before
        /// Activate brings it back to the front after it was hidden in the tray.
        /// </summary>
        private void m_niWorkTrackerLiteClient_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Visible = true;
                this.WindowState = FormWindowState.Normal;
                this.Show();
                this.Activate();
            }
        }

        /// <summary>
        /// Minimizing hides the window from the taskbar and shows the tray icon; the form stays
        /// open, so its selections and loaded record are kept.
        /// </summary>
        private void FormWorkTrackerLiteClient_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Visible = false;
                m_niWorkTrackerLiteClient.Visible = true;
            }
        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both exit controls route through m_miEsci_Click, so every exit goes through Close
            // and therefore through the confirmation in FormClosing.
            m_miEsci_Click(sender, e);
        }

        private void m_btnExit_Click(object sender, EventArgs e)
        {
            m_miEsci_Click(sender, e);
        }

        private void m_miEsci_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing is let through without asking when it is forced, or caused by Windows shutting
        /// down or by Task Manager; otherwise the user confirms. Yes sets the flag before
        /// Application.Exit, which raises this event again and passes at the first check; No
        /// cancels the close and hides the window to the tray.
        /// </summary>
        private void FormWorkTrackerLiteClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((m_bForcingClose == true) || (e.CloseReason == CloseReason.WindowsShutDown) || (e.CloseReason == CloseReason.TaskManagerClosing))
            {
                return;
            }

            if (MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_ConfirmClose, Resources.FormWorkTrackerLiteClient_Msg_Title_ConfirmClose,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                m_bForcingClose = true;
                Application.Exit();
            }
            else
            {
                // Cancelling keeps the form alive; only hiding it means the close button acts like
                // minimizing to the tray.
                e.Cancel = true;
                this.Visible = false;
                m_niWorkTrackerLiteClient.Visible = true;
            }
        }

        private void segnalazioniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bug report form is modal and owned by this window.
            FormBugReport loReportBug = new FormBugReport();
            loReportBug.ShowDialog(this);
        }

        private void abilitaAutoRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The branch is chosen by the check mark before the click, and the mark is flipped
            // only after the registry call, so a failing registry call leaves the mark unchanged.
            if (m_miAbilitaAutoRun.Checked == false)
            {
                AddApplicationAutoStartRegKey();
                m_miAbilitaAutoRun.Checked = true;
            }
            else
            {
                RemoveApplicationAutoStartRegKey();
                m_miAbilitaAutoRun.Checked = false;
            }
        }

        private void opzioniToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FormOpzioniDetails loOptions = new FormOpzioniDetails();
            // Options are read from settings again just before showing, so the dialog always
            // starts from the saved values.
            m_oOptions = ReadClientOptions();
            loOptions.WorkTrackerLiteOptions = m_oOptions;
            loOptions.RenderForm();

            if (loOptions.ShowDialog() == DialogResult.OK)
            {
                // ReadEntity moves the dialog's control values into its options object, which is
                // then stored both in the field and in user settings.
                loOptions.ReadEntity();
                m_oOptions = loOptions.WorkTrackerLiteOptions;
                
                SaveClientOptions(m_oOptions);
            }
        }

        private bool IsPausaPranzo()
        {
            return false;
        }

        // Salva nell'attivitŕ corrente i dati relativi all'attivitŕ in corso
        private void UpdateMinutes()
        {
            // Applicazione in modalitŕ non connessa non fa una 
            // update sul DB.
            if (m_eClientApplicationState == ClientCache.ClientApplicationState.OffLine)
            {
                // In offline state nothing is written, and the counted minutes are not added to
                // the record.
                return;
            }

            if (m_oTimeRecordAttuale != null)
            {
                // Adds the counted minutes to the record and saves it; m_iMinuteCounter itself is
                // not reset here.
                m_oTimeRecordAttuale.MinutiImpiegati += m_iMinuteCounter;
                m_oTimeRecordAttuale.Modify();
                try
                {
                    // Tenta la update normalmente e solleva l'eccezione all'interno
                    // del codice se fallisce
                    m_oTimeRecordsHandler.Update(m_oTimeRecordAttuale);
                }
                // Se il meccanismo di concorrenza ottimistica fallisce, rilegge
                // il record da DB e ci aggiunge il numero di minuti impegnati
                catch (System.Data.DBConcurrencyException loEx)
                {
                    LogListener.Log("Eccezione nella Update Minutes: provo a recuperarla " + loEx.ToString());
                    // On a concurrency conflict the record is read again and the minutes are added
                    // to the database value. Example: locally 60 became 75, another writer had
                    // saved 90, so the reread gives 90 and the update writes 105.
                    m_oTimeRecordAttuale = (TimeRecord)m_oTimeRecordsHandler.Read(m_oTimeRecordAttuale.IdTimeRecord);

                    // A record that can no longer be read ends with the original exception; an
                    // exception from the second Update leaves this method unhandled.
                    if (m_oTimeRecordAttuale != null)
                    {
                        m_oTimeRecordAttuale.MinutiImpiegati += m_iMinuteCounter;
                        m_oTimeRecordAttuale.Modify();

                        m_oTimeRecordsHandler.Update(m_oTimeRecordAttuale);
                    }
                    else
                    {
                        throw (loEx);
                    }
                }
            }

        }

        // Aggiunge la voce di registry per l'auto start dell'applicazione
        // Quando viene utilizzato con Network Deployment su Windows Vista possono essere
        // anche aggiunte le shortcut in quick launch (way more cool).
        private void AddApplicationAutoStartRegKey()
        {
            // Writes a value named after the entry assembly under the current user's Run key.
            // Outside Vista it holds the executable path, or under network deployment the
            // .appref-ms shortcut path; on Vista it holds the quoted executable path followed by
            // -autorun.
            string sAppName, sAppExe;

            // Se non č su Vista uso la prima modalitŕ
            if (Program.IsWindowsVista() == false)
            {
                sAppName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                sAppExe = Assembly.GetEntryAssembly().Location;

                // Con network deployment si registra il collegamento dell'applicazione
                if (ApplicationDeployment.IsNetworkDeployed == true)
                {
                    string FolderPath;
                    string strFullPath;

                    FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                    // Example: with a Programs folder of C:\Users\Me\Start Menu\Programs and
                    // company name Acme, the value becomes C:\Users\Me\Start
                    // Menu\Programs\Acme\Work Tracker Lite Client.appref-ms.
                    strFullPath = Path.Combine(FolderPath, System.Windows.Forms.Application.CompanyName);
                    strFullPath = Path.Combine(strFullPath, "Work Tracker Lite Client") + ".appref-ms";

                    sAppExe = strFullPath;
                }
            }
            else
            {
                sAppName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;

                sAppExe = Assembly.GetEntryAssembly().Location;
                // Quoting keeps a path with spaces as one argument, so the -autorun switch is
                // passed separately, e.g. "C:\Program Files\App\Client.exe" -autorun.
                sAppExe = sAppExe.Insert(0, "\"");
                sAppExe += "\" -autorun";
            }

            // The Run key path comes from Program and is opened with write access.
            RegistryKey loRegKeyStartup = Registry.CurrentUser.OpenSubKey(Program.s_sWindowsRunRegistryKey, true);
            loRegKeyStartup.SetValue(sAppName, sAppExe);
        }

        // Rimuove la voce di registry per l'auto avvio dell'applicazione
        private void RemoveApplicationAutoStartRegKey()
        {
            // DeleteValue is called with false, so a value that is already absent raises no
            // exception.
            string sAppName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            RegistryKey loRegKeyStartup = Registry.CurrentUser.OpenSubKey(Program.s_sWindowsRunRegistryKey, true);
            loRegKeyStartup.DeleteValue(sAppName, false);
        }

        // Controllo sulla presenza della voce di Registry per l'auto start
        private bool IsAutoStartActive()
        {
            // Reports true when any value exists under the assembly name, whatever path it points
            // to.
            string sAppName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            RegistryKey loRegKeyStartup = Registry.CurrentUser.OpenSubKey(Program.s_sWindowsRunRegistryKey, true);

            if (loRegKeyStartup.GetValue(sAppName) != null)
                return true;
            return false;
        }

        // Aggiunge la voce di registry per la configurazione del percorso
        // al file di licenza. 
        // Con network deployment il file di licenza si trova nella cartella
        // dati dell'applicazione
        private void AddLicensePathRegKey()
        {
            // Only network-deployed installs write the LicPath value; other installs rely on a
            // value already present, or on the default in GetLicensePathFromRegKey.
            if (ApplicationDeployment.IsNetworkDeployed == true)
            {
                string sAppName = "LicPath";
                string sAppLocation = ApplicationDeployment.CurrentDeployment.DataDirectory + "\\licence.fli";

                RegistryKey loRegKeyCurrUser = Registry.CurrentUser.OpenSubKey(Program.s_sWTLClientRegistryKey, true);

                // Se la chiave non c'e'
                if (loRegKeyCurrUser == null)
                {
                    // m_bIsFirstRun is set only when the client key did not yet exist and the
                    // deployment reports a first run, so the server scan in Load runs only when
                    // the key is missing.
                    if (ApplicationDeployment.CurrentDeployment.IsFirstRun == true)
                        m_bIsFirstRun = true;

                    // CreateSubKey makes the key, with any missing parent keys, so the value can
                    // be written next.
                    loRegKeyCurrUser = Registry.CurrentUser.CreateSubKey(Program.s_sWTLClientRegistryKey);
                }

                if (loRegKeyCurrUser != null)
                    loRegKeyCurrUser.SetValue(sAppName, sAppLocation);
            }
        }

        // Ottiene la stringa con il percorso del file di licenza
        // dalla chiave di registro corrispondente.
        private string GetLicensePathFromRegKey()
        {
            // Returns the default relative path when reading throws, e.g. when the key is missing
            // and OpenSubKey gives null; when the key exists without a LicPath value the cast
            // gives null, and null is returned.
            string sLicFilePath = ".\\licence.fli";
            try
            {
                string sAppName = "LicPath";
                RegistryKey loRegKeyCurrUser = Registry.CurrentUser.OpenSubKey(Program.s_sWTLClientRegistryKey, true);
                sLicFilePath = (string)loRegKeyCurrUser.GetValue(sAppName);
            }
            catch (Exception loEx)
            {
                LogListener.Log("Eccezione nella lettura del percorso del file di licenza: " + loEx.ToString());
            }
            return sLicFilePath;
        }

        /// <summary>
        /// Maps each option to its setting and saves; ReadClientOptions is the exact inverse, and
        /// because the names differ on each side, adding an option means changing both methods.
        /// </summary>
        private void SaveClientOptions(WorkTrackerLiteOptions oOptions)
        {
            Settings.Default.AttivaPausaPranzo = oOptions.AttivaPausaPranzo;
            Settings.Default.DurataPausaPranzo = oOptions.MinutiDurataPausaPranzo;
            Settings.Default.InizioPausaPranzo = oOptions.InizioPausaPranzo;
            Settings.Default.TimeOutUpdateMinutes = oOptions.MinutiSalvataggioAutomatico;

            Settings.Default.NotificaInattivita = oOptions.NotificaInattivita;
            Settings.Default.MinutiAttesaNotificaInattivita = oOptions.MinutiAttesaNotificaInattivita;

            Settings.Default.Save();
        }

        private WorkTrackerLiteOptions ReadClientOptions()
        {
            WorkTrackerLiteOptions oOptions = new WorkTrackerLiteOptions();
            oOptions.AttivaPausaPranzo = Settings.Default.AttivaPausaPranzo;
            oOptions.MinutiDurataPausaPranzo = Settings.Default.DurataPausaPranzo;
            oOptions.InizioPausaPranzo = Settings.Default.InizioPausaPranzo;
            oOptions.MinutiSalvataggioAutomatico = Settings.Default.TimeOutUpdateMinutes;

            oOptions.NotificaInattivita = Settings.Default.NotificaInattivita;
            oOptions.MinutiAttesaNotificaInattivita = Settings.Default.MinutiAttesaNotificaInattivita;

            return oOptions;
        }

        /// <summary>
        /// Brings the window back the same way as the tray double-click, from hidden or minimized.
        /// </summary>
        private void NotificaInattivita()
        {
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            this.Show();
            this.Activate();
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            FormWTLClientAbout loFormWTLClientAbout = new FormWTLClientAbout();
            loFormWTLClientAbout.ShowDialog(this);
        }

        private void reportGiornateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report is blocked while offline, since it reads everything from the database.
            if (m_eClientApplicationState == ClientCache.ClientApplicationState.OffLine)
            {
                MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_DisabledInOffLineMode,
                    Resources.FormWorkTrackerLiteClient_Msg_Title_DisabledInOffLineMode,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Visualizzazione del report delle giornate lavorate
            FormReportGiornate loForm = new FormReportGiornate();
            // The report receives this form's handlers, so it uses the same connection strings and
            // the same current developer.
            loForm.SviluppatoreAttuale = m_oSviluppatoreAttuale;
            loForm.CommesseHandler = m_oCommesseHandler;
            loForm.ProgettiHandler = m_oProgettiHandler;
            loForm.AttivitaHandler = m_oAttivitaHandler;
            loForm.TimeRecordsHandler = m_oTimeRecordsHandler;
            loForm.ShowDialog();
        }

        //Metodo che manda in esecuzione lo strumento di gestione
        private void adminToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the admin program named by the ExePath value under the admin registry key. A
            // missing key, an empty path or any exception sets bTransactionAborted and shows a
            // single error message; a non-admin caller returns silently.
            bool bTransactionAborted = false;
            try
            {
                if ((m_oSviluppatoreAttuale != null) && (m_oSviluppatoreAttuale.IsWTLAdmin == true))
                {
                    //Il campo "admin" corrisponde a quello dell'anagrafica dello sviluppatore
                    RegistryKey loRegKeyCurrUser = Registry.CurrentUser.OpenSubKey(Program.s_sWTLAdminRegistryKey, true);

                    //Controllo se la chiave č vuota o no
                    if (loRegKeyCurrUser == null)
                    {
                        bTransactionAborted = true;
                    }
                    else
                    {
                        string lsPath = (string)loRegKeyCurrUser.GetValue("ExePath");

                        //Infine controllo se il path indicato ha un valore o meno
                        if (!string.IsNullOrEmpty(lsPath))
                        {
                            ProcessStartInfo startInfo = new ProcessStartInfo();
                            startInfo.FileName = lsPath;
                            // The working directory is the program's own folder, so files it opens
                            // by relative path are found next to it.
                            startInfo.WorkingDirectory =
                                System.IO.Path.GetDirectoryName(lsPath);

                            System.Diagnostics.Process.Start(startInfo);
                        }
                        else
                        {
                            bTransactionAborted = true;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception loEx)
            {
                bTransactionAborted = true;
                mivero.Logger.LogListener.Log("adminToolToolStripMenuItem_Click: Eccezione " + loEx.ToString());
            }

            if (bTransactionAborted == true)
            {
                MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_ErrLunchAdmin,
                                Resources.FormWorkTrackerLiteClient_Msg_Title_ErrLunchAdmin,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return;
        }

        private void dbConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A changed string is saved at once, but the handlers keep their current string until
            // restart, which is why the user is told to restart.
            MIVONEXFormWTLConnect loDBConnect = new MIVONEXFormWTLConnect();
            loDBConnect.ConnectionString = Settings.Default.ConnectionString;
            loDBConnect.MainWTLForm = this;

            if (loDBConnect.ShowDialog() == DialogResult.OK)
            {
                // Clicking OK without changing the string saves nothing and shows no message.
                if (loDBConnect.ConnectionString != Settings.Default.ConnectionString)
                {
                    Settings.Default.ConnectionString = loDBConnect.ConnectionString;
                    Settings.Default.Save();
                    MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_RiavvarePerConnectionString,
                                    Resources.FormWorkTrackerLiteClient_Msg_Title_RiavvarePerConnectionString,
                                   MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
            }
        }
        private void m_miGuida_Click(object sender, EventArgs e)
        {
            try
            {
                // The resource string is handed to the shell to open; a failure is only logged,
                // and the user sees nothing.
                System.Diagnostics.Process.Start(Resources.File_HelpWTLClient);
            }
            catch (Exception loEx)
            {
                LogListener.Log("Ecceziona nel tentativo di mostrare la guida: " + loEx.ToString(), LogLevels.ERROR_LOG_LEVEL);
            }
        }

        // Metodo che viene chiamato ogni qual volta cambi lo stato dell'applicazione:
        // gestisce tutte le variabili e i campi dei dati da scrivere su file di configurazione
        private void ChangeApplicationState(ClientCache.ClientApplicationState oOldApplicationState, bool bOnLineMode)
        {
            // Transitions: from OnLineNoCache, online goes to NormalOnLineMode and saves, offline
            // throws; from NormalOnLineMode, online stays unsaved and offline goes to OffLine and
            // saves; from OffLine, online goes to NormalOnLineMode and saves, offline stays. Any
            // other old state changes nothing. Only the transitions that change state write to
            // settings.
            switch (oOldApplicationState)
            {
                // Da stato di On-Line senza cache
                case ClientCache.ClientApplicationState.OnLineNoCache:
                    if (bOnLineMode)
                    {
                        m_eClientApplicationState = ClientCache.ClientApplicationState.NormalOnLineMode;
                        Settings.Default.ApplicationState = (int)m_eClientApplicationState;
                        Settings.Default.Save();
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("oOldApplicationState", "Transazione di stato impossibile: stato OnLineNoCache evento OffLine");
                    }
                    break;

                // Da stato di On-Line attivo
                case ClientCache.ClientApplicationState.NormalOnLineMode:
                    if (bOnLineMode)
                    {
                        m_eClientApplicationState = ClientCache.ClientApplicationState.NormalOnLineMode;
                    }
                    else
                    {
                        m_eClientApplicationState = ClientCache.ClientApplicationState.OffLine;
                        Settings.Default.ApplicationState = (int)m_eClientApplicationState;
                        Settings.Default.Save();
                    }
                    break;

                // Da stato offline
                case ClientCache.ClientApplicationState.OffLine:
                    if (bOnLineMode)
                    {
                        m_eClientApplicationState = ClientCache.ClientApplicationState.NormalOnLineMode;
                        Settings.Default.ApplicationState = (int)m_eClientApplicationState;
                        Settings.Default.Save();
                    }
                    else
                    {
                        // Rimane offLine
                        m_eClientApplicationState = ClientCache.ClientApplicationState.OffLine;
                    }
                    break;

                default:
                    return;
            }
        }

        private void m_llActivatePro_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link forwards to the menu handler, so both entries share one activation path.
            m_miActivatePRO_Click(sender, new EventArgs());
        }

        private void m_miActivatePRO_Click(object sender, EventArgs e)
        {
            // Passing true lets the activator show its activation form.
            if (CheckSoftwareActivation(true) == true)
            {
                MessageBox.Show(Resources.FormWorkTrackerLiteClient_Msg_Text_ActivationSuccess,
                                Resources.FormWorkTrackerLiteClient_Msg_Title_ActivationSuccess,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_miActivatePRO.Visible = false;
                m_llActivatePro.Visible = false;
                Program.SoftwareActivated = true;

                // The title is replaced with a fixed name plus version, which also drops the
                // free-version suffix added at load.
                this.Text = "Work Tracker Lite Client v." + Application.ProductVersion;
            }
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Together with MouseEnter this draws a border only while the pointer is over the
            // logo.
            pictureBox1.BorderStyle = BorderStyle.None;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a fixed web address with the shell; any failure is swallowed without a
                // message or log.
                System.Diagnostics.Process.Start("http://www.product-site.example");
            }
            catch
            {
                // Nulla da gestire
            }
        }

        private void m_cbCommesse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the job clears the project and activity lists, their selections and text,
            // and disables the activity box until a project is chosen; the error mark on the
            // activity box is cleared too.
            m_epErrorProvider.SetError(m_cbAttivita, "");
            m_cbProgetto.Items.Clear();
            m_cbProgetto.SelectedItem = null;
            m_cbProgetto.SelectedText = string.Empty;
            m_cbProgetto.Text = string.Empty;
            m_cbAttivita.Items.Clear();
            m_cbAttivita.SelectedItem = null;
            m_cbAttivita.SelectedText = string.Empty;
            m_cbAttivita.Text = string.Empty;
            m_cbAttivita.Enabled = false;

            if (m_cbCommesse.SelectedItem != null)
            {
                try
                {
                    // The selected item's ItemId is the key used to ask for the job's projects.
                    int idCommessa = ((MiveRo.Framework.Business.IdBusinessItem)m_cbCommesse.SelectedItem).ItemId;
                    List<MiveRo.Framework.Business.IdBusinessItem> projects = m_oProgettiHandler.GetItemsByCommessa(idCommessa);
                    m_cbProgetto.Items.AddRange(projects.ToArray());
                    m_cbProgetto.Enabled = true;
                }
                catch (Exception ex)
                {
                    // Any error is shown with its message as both text and caption, and the
                    // project box stays disabled or unchanged.
                    System.Windows.Forms.MessageBox.Show(ex.Message, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);                
                }
            }
            else
            {
                m_cbProgetto.Enabled = false;
            }
        }

        private void m_cbProgetto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the project clears only the activity box; the job choice is kept.
            m_epErrorProvider.SetError(m_cbAttivita, "");
            m_cbAttivita.Items.Clear();
            m_cbAttivita.SelectedItem = null;
            m_cbAttivita.SelectedText = string.Empty;
            m_cbAttivita.Text = string.Empty;

            if (m_cbProgetto.SelectedItem != null)
            {
                try
                {
                    int idProgetto = ((MiveRo.Framework.Business.IdBusinessItem)m_cbProgetto.SelectedItem).ItemId;
                    List<MiveRo.Framework.Business.IdBusinessItem> activities = new List<MiveRo.Framework.Business.IdBusinessItem>();
                    activities = m_oAttivitaHandler.GetItemsByProgetto(idProgetto);

                    List<MiveRo.Framework.Business.IdBusinessItem> activitiesWhichIsAllowedToConsult = new List<MiveRo.Framework.Business.IdBusinessItem>();
                    //Conrollo su quali attivitŕ relative al progetto selezionato, l'utente loggato in questione č autorizzato a consultare
                    if (UserActivities != null)
                    {
                        foreach (MiveRo.Framework.Business.IdBusinessItem item in activities)
                        {
                            if (UserActivities.Contains(item))
                            {
                                activitiesWhichIsAllowedToConsult.Add(item);
                            }
                        }
                    }

                    m_cbAttivita.Items.AddRange(activitiesWhichIsAllowedToConsult.ToArray());
                    // The box is enabled even when the filtered list is empty.
                    m_cbAttivita.Enabled = true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                m_cbAttivita.Enabled = false;
            }
        }

        private void m_cbAttivita_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing another activity clears the loaded record, so a record of the previous
            // activity cannot be saved by Aggiorna.
            m_epErrorProvider.SetError(m_cbAttivita, "");
            AnnullaDatiTemporali();
        }

        /// <summary>
        /// Requires an activity, then finds the assignment keyed by activity, current pay record
        /// and developer, creating one if none exists; then finds the time records of that
        /// assignment for the chosen date, creating one with zero minutes if none exists, and loads
        /// the first of them into the panel.
        /// </summary>
        private void m_btnCarica_Click(object sender, EventArgs e)
        {
            if (m_cbAttivita.SelectedItem == null)
            {
                m_epErrorProvider.SetError(m_cbAttivita, Resources.FormInserimentoManuale_Err_SelectActivity);
                return;
            }

            try
            {
                MiveRo.Framework.Business.IdBusinessItem temp = m_cbAttivita.SelectedItem as MiveRo.Framework.Business.IdBusinessItem;

                // The assignment is keyed to the developer's current pay record, so after a change
                // of pay record the same activity gets a new assignment row.
                int idRetribuzioneAttuale = m_oSviluppatoreAttuale.GetRetribuzioneAttuale().EntityId;

                List<AttivitaSviluppatore> assegnamentoAttivita = null;

                //PATCH: si estrae l'attivitŕ dalla tabella Attivita_Sviluppatori
                assegnamentoAttivita = m_oAttivitaSviluppatoriHandler.
                    GetByAttivitaRetribuzioneSviluppatore(temp.ItemId, idRetribuzioneAttuale, m_oSviluppatoreAttuale.EntityId);

                //Se non esiste nel database, si crea dinamicamente
                if (assegnamentoAttivita.Count == 0)
                {
                    AttivitaSviluppatore at = new AttivitaSviluppatore();
                    at.IdAttivita = temp.ItemId;
                    at.IdRetribuzione = idRetribuzioneAttuale;
                    at.IdSviluppatore = m_oSviluppatoreAttuale.EntityId;
                    // The state is marked Inserted before Create so the handler treats the entity
                    // as a new row.
                    at.State = MiveRo.Framework.Business.EntityState.Inserted;
                    m_oAttivitaSviluppatoriHandler.Create(at);

                    // The created assignment is added to the list so the code below uses index 0
                    // whether or not it was found.
                    assegnamentoAttivita.Add(at);
                }

                //Poi si cerca il TimeRecord del giorno selezionato nel calendario:
                //PATCH: l'oggetto ora č di tipo list di TimeRecords
                List<TimeRecord> timeRecords = m_oTimeRecordsHandler.GetListByAttivitaSviluppatoreData(assegnamentoAttivita[0].EntityId,
                    m_dtDate.Value.Date);

                //Se non l'attivitŕ non č giŕ stata fatta, si inserisce nuovamente
                if (timeRecords.Count == 0)
                {
                    TimeRecord newTimeRecord = new TimeRecord();
                    newTimeRecord.Data = m_dtDate.Value;
                    newTimeRecord.IdAttivitaSviluppatori = assegnamentoAttivita[0].EntityId;
                    // A new record starts at zero minutes, so the current time box shows zero for
                    // a day with no entry yet.
                    newTimeRecord.MinutiImpiegati = 0;
                    newTimeRecord.State = MiveRo.Framework.Business.EntityState.Inserted;
                    m_oTimeRecordsHandler.Create(newTimeRecord);

                    timeRecords.Add(newTimeRecord);
                }

                // AnnullaDatiTemporali nulls m_oTimeRecord and disables the panel, so it has to
                // run before the new record is assigned and the panel is enabled again.
                AnnullaDatiTemporali();
                // When several records exist for the same day, only the first one returned is
                // shown and edited.
                m_oTimeRecord = timeRecords[0];
                m_txtTempoAttuale.Text = AttivitaSviluppatore.FormatMinutes(m_oTimeRecord.MinutiImpiegati);
                m_txtDescrizione.Text = m_oTimeRecord.Descrizione;

                m_gbGiornataLavorativa.Enabled = true;
                m_btnAggiorna.Enabled = true;       
             }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }

        /// <summary>
        /// In sum mode the new-total box follows the typed amount: stored 90 minutes plus input
        /// that parses to 30 shows FormatMinutes(120). Unparseable input leaves the total box as it
        /// was. Writing that box fires its own handler, which returns at once because its radio
        /// button is unchecked, so the two handlers do not call each other in a loop.
        /// </summary>
        private void m_txtTempoSomma_TextChanged(object sender, EventArgs e)
        {
            if (m_rbSomma.Checked == false)
                return;

            if (m_oTimeRecord == null)
                return;

            int iMinutiDaAggiungere = 0;
            if (AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out iMinutiDaAggiungere))
            {
                int iNuovoTempo = m_oTimeRecord.MinutiImpiegati + iMinutiDaAggiungere;
                m_txtNuovoTotale.Text = AttivitaSviluppatore.FormatMinutes(iNuovoTempo);
            }
        }

        /// <summary>
        /// In new-total mode the sum box shows the difference, with a leading minus sign when the
        /// new total is lower: stored 120 and typed 90 give "- " followed by FormatMinutes(30). The
        /// write back returns at once in the sum handler because the sum radio is unchecked.
        /// </summary>
        private void m_txtNuovoTotale_TextChanged(object sender, EventArgs e)
        {
            if (m_rbNuovoTotale.Checked == false)
                return;

            if (m_oTimeRecord == null)
                return;

            int iNuovoTempo = 0;
            if (AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out iNuovoTempo))
            {
                int iMinutiDaAggiungere = iNuovoTempo - m_oTimeRecord.MinutiImpiegati;
                if (iMinutiDaAggiungere >= 0)
                {
                    m_txtTempoSomma.Text = AttivitaSviluppatore.FormatMinutes(iMinutiDaAggiungere);
                }
                else
                {
                    m_txtTempoSomma.Text = "- " + AttivitaSviluppatore.FormatMinutes(Math.Abs(iMinutiDaAggiungere));
                }
            }
        }

        /// <summary>
        /// True only when a record is loaded and the box of the active mode parses as a time; the
        /// other box is not checked.
        /// </summary>
        public bool CheckCampiNecessari()
        {
            if (m_oTimeRecord == null)
                return false;

            int iNuovoTempo = 0;
            if (m_rbNuovoTotale.Checked == true)
            {
                if (AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out iNuovoTempo) == false)
                {
                    return false;
                }
            }
            else
            {
                if (AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out iNuovoTempo) == false)
                {
                    return false;
                }
            }

            return true;
        }

        private void AnnullaDatiTemporali()
        {
            // m_oTimeRecord is nulled before the boxes are cleared, so the TextChanged handlers
            // fired by clearing return without computing anything.
            m_oTimeRecord = null;

            m_txtDescrizione.Text = "";
            m_txtNuovoTotale.Text = "";
            m_txtTempoAttuale.Text = "";
            m_txtTempoSomma.Text = "";

            m_btnAggiorna.Enabled = false;
            m_gbGiornataLavorativa.Enabled = false;
        }

        /// <summary>
        /// Computes the target minutes, the parsed value in new-total mode or stored plus parsed in
        /// sum mode, asks for confirmation above 24 or 8 hours, then saves. A result above zero
        /// updates the record; zero or less deletes it and clears the panel.
        /// </summary>
        private void m_btnAggiorna_Click(object sender, EventArgs e)
        {
            if (CheckCampiNecessari() == false)
                return;

            int iNuovoTempo = 0;
            // Starts from the stored minutes, so sum mode adds to them while new-total mode
            // replaces them.
            int iTimeToInsert = m_oTimeRecord.MinutiImpiegati;
            bool bTempoNonAccettabile = false;
            if (m_rbNuovoTotale.Checked == true)
            {
                if (AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out iNuovoTempo) == false)
                {
                    bTempoNonAccettabile = true;
                }
                else
                {
                    iTimeToInsert = iNuovoTempo;
                }
            }
            else
            {
                if (AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out iNuovoTempo) == false)
                {
                    bTempoNonAccettabile = true;
                }
                else
                {
                    iTimeToInsert = iTimeToInsert + iNuovoTempo;
                }
            }

            if (bTempoNonAccettabile == true)
            {
                MessageBox.Show(Resources.FormInserimentoManuale_Msg_Text_InsertTimeError, Resources.FormInserimentoManuale_Msg_Title_InsertTimeError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool bDisplayed = false;

            // 1440 minutes is 24 hours and 480 is 8 hours; at most one question is asked. Example:
            // 300 stored plus 240 gives 540, which asks only the over-8 question; 1500 asks only
            // the over-24 question.
            if (iTimeToInsert > 1440)
            { 
                if (MessageBox.Show(Resources.FormInserimentoManuale_Msg_Text_Over24, Resources.FormInserimentoManuale_Msg_Title_Over24, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                bDisplayed = true;
            }

            if (bDisplayed == false)
            {
                if (iTimeToInsert > 480)
                {
                    if (MessageBox.Show(Resources.FormInserimentoManuale_Msg_Text_Over8, Resources.FormInserimentoManuale_Msg_Title_Over8, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
            }

            // The record's fields change before the save, so if Update throws the in-memory record
            // already holds the new values while the boxes still show the old current time.
            m_oTimeRecord.Descrizione = m_txtDescrizione.Text;
            m_oTimeRecord.MinutiImpiegati = iTimeToInsert;

            try
            {
                if (iTimeToInsert > 0)
                {
                    m_oTimeRecord.Modify();
                    m_oTimeRecordsHandler.Update(m_oTimeRecord);
                }
                else
                {
                    // The entity is marked deleted before the handler call, matching how Modify
                    // marks it for Update above.
                    m_oTimeRecord.Delete();
                    m_oTimeRecordsHandler.Delete(m_oTimeRecord);
                    m_oTimeRecord = null;
                    AnnullaDatiTemporali();
                }
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
            }

            // The message names the activity from the combo box text and is also shown after a
            // deletion.
            MessageBox.Show(Resources.FormInserimentoManuale_Msg_Text_Done1 + m_cbAttivita.Text + Resources.FormInserimentoManuale_Msg_Text_Done2, Resources.FormInserimentoManuale_Msg_Title_Done, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void m_rbNuovoTotale_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the two time boxes is editable at a time, matching the radio button
            // that decides which one Aggiorna reads.
            m_txtTempoSomma.Enabled = !m_rbNuovoTotale.Checked;
            m_txtNuovoTotale.Enabled = m_rbNuovoTotale.Checked;
        }

        private void m_dtDate_ValueChanged(object sender, EventArgs e)
        {
            // Picking another date drops the loaded record, so Carica must be pressed again before
            // saving.
            AnnullaDatiTemporali();
        }

        /// <summary>
        /// Fills UserActivities with the developer's active activities. When not online the list
        /// stays empty rather than null, so the filter hides every activity. Returns false only
        /// when no developer is set or the handler returns null.
        /// </summary>
        private bool ReadAttivitaList()
        {
            //Se lo sviluppatore corrente č nullo, ci si disinteressa della lettura
            if (m_oSviluppatoreAttuale == null)
                return false;

            //Preparazione accoglimenti
            List<MiveRo.Framework.Business.IdBusinessItem> attivita = new List<MiveRo.Framework.Business.IdBusinessItem>();

            //PATCH: si leggono solo le attivitŕ attive dello sviluppatore dal database
            if (OnLineMode == true)
                attivita = m_oAttivitaHandler.GetItemsAttiveBySviluppatore(m_oSviluppatoreAttuale.EntityId);

            if (attivita != null)
            {
                if (Program.SoftwareActivated == false)
                {
                    // In free mode the list is cut to its first six entries; e.g. nine activities
                    // lose the last three.
                    while (attivita.Count > 6)
                        attivita.RemoveAt(attivita.Count - 1);
                }

                this.UserActivities = attivita;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The list is stored as given, not copied, so changes made by the caller show up in the
        /// activity filter.
        /// </summary>
        public List<MiveRo.Framework.Business.IdBusinessItem> UserActivities
        {
            get
            {
                return m_aoUserActivities;
            }
            set
            {
                m_aoUserActivities = value;
            }
        }

        public bool OnLineMode
        {
            get
            {
                return m_bOnLineMode;
            }
            set
            {
                m_bOnLineMode = value;
            }
        }

        // Possibili stati per l'Applicazione Client
        private ClientCache.ClientApplicationState m_eClientApplicationState;
        /// <summary>
        /// UpdateMinutes and the report menu read this to block database work while offline, and
        /// ChangeApplicationState moves it between states.
        /// </summary>
        public ClientCache.ClientApplicationState ClientApplicationState
        {
            get
            {
                return m_eClientApplicationState;
            }
            set
            {
                m_eClientApplicationState = value;
            }
        }

        // true se č la prima esecuzione dopo installazione (o update)
        private bool m_bIsFirstRun = false;

        // true se č stata interrotta la pausa pranzo manualmente
        private bool m_bLunchBreakInterrupted = false;
    }
}
