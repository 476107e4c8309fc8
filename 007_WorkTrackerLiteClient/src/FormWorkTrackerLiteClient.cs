/*
 * Main tray-resident form of the client. On Load it sets up file logging and registry keys, checks
 * activation, and reads options from application settings. It then makes sure a working database
 * connection exists, maps the Windows account to a Sviluppatore, and fills the activity combo and
 * the tray menu. A one-minute timer then counts minutes for the selected Attivita while
 * measurement runs, and UpdateMinutes adds them to the day's TimeRecord. Online that write goes
 * through the data handlers; in the OffLine state it goes into a ClientCache serialized to a file.
 * ChangeApplicationState moves between OnLineNoCache, OnLineCache and OffLine and saves the new
 * state to settings, and leaving OffLine replays the cached rows into the database. Every data
 * handler gets its connection string in InitializeHandlers, so that step has to run before any
 * handler is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiveRo.Framework.Business;
using WorkTrackerLite.BusinessLayer;
using MiveRo.Framework.Data.Handlers;
using WorkTrackerLite.CompactDataLayer;
using mivero;
using mivero.Logger;
using mivero.security.copyprotection;
using mivero.windows.forms.CommonForms;
using System.Security.Principal;
using mivero.windows.forms;
using mivero.serialization;
using WorkTrackerLite.BusinessLayer.ClientCache;
using System.Diagnostics;
using System.IO;
using System.Deployment.Application;
using System.Reflection;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace WorkTrackerLiteClient
{
    public class FormWorkTrackerLiteClient : Form
    {

        #region Dati Membro Privati

        /// <summary>
        /// Windows account name of the running process. ApplicationLogin fills it and matches it
        /// against the Sviluppatore records, or against the cached Sviluppatore when offline.
        /// </summary>
        private string m_sNomeUtenteWindows = "";
        /// <summary>
        /// True while a measurement is active. Only OnStartMisurazioneCommand sets it, after
        /// StartMisurazione succeeds, and OnStopMisurazioneCommand clears it. The timer tick, the
        /// tooltip and CheckAttivitaChange all branch on this flag.
        /// </summary>
        private bool m_bApplicationIsRunning;
        /// <summary>
        /// Tray context menu. The designer fills it with six fixed items: start, stop, two
        /// separators, exit and the lunch-break interrupt. ReadAttivitaList inserts activity
        /// entries at index 3, between the two separators, and relies on that count of six when it
        /// removes them again.
        /// </summary>
        public ContextMenuStrip m_cxmMenu;

        /// <summary>
        /// Data handlers, one per entity, each created without a connection string.
        /// InitializeHandlers gives them one; the Sviluppatori handler also gets strings while
        /// CheckConnectionString and FindWTLDatabase test candidates.
        /// </summary>
        private WorkTrackerLite.CompactDataLayer.AttivitaHandler m_oAttivitaHandler
            = new WorkTrackerLite.CompactDataLayer.AttivitaHandler();
        private WorkTrackerLite.CompactDataLayer.SviluppatoriHandler m_oSviluppatoriHandler
            = new WorkTrackerLite.CompactDataLayer.SviluppatoriHandler();
        private WorkTrackerLite.CompactDataLayer.RetribuzioniHandler m_oRetribuzioniHandler
            = new WorkTrackerLite.CompactDataLayer.RetribuzioniHandler();
        private WorkTrackerLite.CompactDataLayer.AttivitaSviluppatoriHandler m_oAttivitaSviluppatoriHandler
            = new WorkTrackerLite.CompactDataLayer.AttivitaSviluppatoriHandler();
        private WorkTrackerLite.CompactDataLayer.TimeRecordsHandler m_oTimeRecordsHandler
            = new WorkTrackerLite.CompactDataLayer.TimeRecordsHandler();
        private WorkTrackerLite.CompactDataLayer.CommesseHandler m_oCommesseHandler
            = new WorkTrackerLite.CompactDataLayer.CommesseHandler();
        private WorkTrackerLite.CompactDataLayer.ProgettiHandler m_oProgettiHandler
            = new WorkTrackerLite.CompactDataLayer.ProgettiHandler();

        // Entità correnti
        private Sviluppatore m_oSviluppatoreAttuale = null;
        /// <summary>
        /// Link row joining the current activity, the current Retribuzione and the Sviluppatore.
        /// StartMisurazione finds or creates it and uses its id to look up today's TimeRecord.
        /// </summary>
        private AttivitaSviluppatore m_oAttivitaSviluppatoreAttuale = null;
        /// <summary>
        /// Activity being measured, or the one to measure at the next start. CheckAttivitaChange
        /// sets it, and OnStartMisurazioneCommand refuses to start while it is null.
        /// </summary>
        private Attivita m_oAttivitaAttuale = null;
        /// <summary>
        /// Today's TimeRecord for the current link row; UpdateMinutes adds the pending minutes to
        /// it. Only the online path of StartMisurazione assigns it, plus the rereads in
        /// UpdateMinutes and the manual-entry handler. The OffLine path never touches it.
        /// </summary>
        private TimeRecord m_oTimeRecordAttuale = null;
        /// <summary>
        /// Minutes counted since the last write. Each running tick adds one. It is zeroed after the
        /// UpdateMinutes calls in the tick, in StopMisurazione and in the manual-entry and
        /// description handlers, because UpdateMinutes itself does not reset it.
        /// </summary>
        private int m_iMinuteCounter;
        /// <summary>
        /// Minutes shown to the user for today on the current activity. StartMisurazione seeds it
        /// from the stored MinutiImpiegati, each running tick adds one, and StopMisurazione zeroes
        /// it. It is used only for display, in the tooltip and the details label.
        /// </summary>
        private int m_iTotalMinuteCounter;
        /// <summary>
        /// Ticks counted while no measurement runs. When it equals MinutiAttesaNotificaInattivita
        /// the window is shown again and the count restarts from zero. Starting a measurement does
        /// not reset it, so after a stop the count resumes from its earlier value.
        /// </summary>
        private int m_iInactiveMinuteCounter;
        /// <summary>
        /// Whether the database is in use. InitializeHandlers sets it to true once the connection
        /// test passes, and Load passes it to ChangeApplicationState.
        /// </summary>
        private bool m_bOnLineMode = true;

        /// <summary>
        /// Options read from application settings. The timer tick and IsPausaPranzo read it, so
        /// Load sets it before the timer starts.
        /// </summary>
        private WorkTrackerLiteOptions m_oOptions = null;

        /// <summary>
        /// Set before any exit started by code, so FormClosing skips the confirmation prompt.
        /// </summary>
        private bool m_bForcingClose = false;

        // Stato
        private ClientApplicationState m_eClientApplicationState = ClientApplicationState.OnLineNoCache;
        /// <summary>
        /// Set by AddLicensePathRegKey when the client registry key is missing on the first run of
        /// a network deployment.
        /// </summary>
        private bool m_bIsFirstRun = false;
        /// <summary>
        /// Set by the interrupt menu item. Once true, IsPausaPranzo returns false for the rest of
        /// the process, so minutes keep counting through the configured break.
        /// </summary>
        private bool m_bLunchBreakInterrupted = false;

        /// <summary>
        /// Offline cache holding the Sviluppatore, the activity list and the minute rows recorded
        /// while OffLine. LoadClientCache replaces this instance with the one read from file.
        /// </summary>
        private WorkTrackerLite.BusinessLayer.ClientCache.ClientCache m_oClientCache = new WorkTrackerLite.BusinessLayer.ClientCache.ClientCache();

        #endregion

        #region Proprietà e Dati Pubblici

        /// <summary>
        /// Plain accessor to m_bOnLineMode. Setting it does not change ClientApplicationState and
        /// does not touch the handlers.
        /// </summary>
        public bool OnLineMode
        {
            get { return m_bOnLineMode; }
            set { m_bOnLineMode = value; }
        }

        /// <summary>
        /// Setting this skips ChangeApplicationState, so the new value is neither saved to settings
        /// nor acted on.
        /// </summary>
        public ClientApplicationState ClientApplicationState
        {
            get { return m_eClientApplicationState; }
            set { m_eClientApplicationState = value; }
        }

        /// <summary>
        /// Replacing the cache here does not write it; only SaveClientCache writes the current
        /// instance to file.
        /// </summary>
        public WorkTrackerLite.BusinessLayer.ClientCache.ClientCache ClientCache
        {
            get { return m_oClientCache; }
            set { m_oClientCache = value; }
        }

        #endregion

        #region Costruttori e Distruttori

        /// <summary>
        /// Costruttore
        /// </summary>
        public FormWorkTrackerLiteClient()
        {
            
            // A failure while building the designer controls is shown in a message box and not
            // rethrown, so construction still completes.
            try
            {
                InitializeComponent();               
            }
            catch (Exception oEx)
            {
                MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_StartException + oEx.ToString());
            }
        }

        #endregion

        #region Metodi Privati

        /// <summary>
        /// Builds the log file path from the executable path by swapping the extension, e.g.
        /// C:\App\Client.exe becomes C:\App\Client.fol. Upper and lower case are replaced
        /// separately because string.Replace is case-sensitive; a mixed form such as .Exe is left
        /// as it is.
        /// </summary>
        private string GetLoggerAutoFileName()
        {
            //determina il percorso del File di Log

            // il log di default prende il nome del file di esecuzione
            string sLogPath = Application.ExecutablePath;
            sLogPath = sLogPath.Replace(".EXE", ".fol");
            sLogPath = sLogPath.Replace(".exe", ".fol");

            // Se il deployment verrà effettuata tramite qualche forma di distribuzione
            // automatica a determinate cartelle sarà impossibile accedere, per cui lo spostiamo in
            // un path utente dove siamo sicuri di poter scrivere e che esso esista;
            // il Visual Studio Deployment Manager non lo scrive in /Data, per cui il codice
            // non serve, ma la distribuzione automatica si..
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                // A network deployment writes its log into the deployment data directory instead,
                // as logfile.fol, whatever the executable is called.
                sLogPath = ApplicationDeployment.CurrentDeployment.DataDirectory + "\\logfile.fol";
            }

            return sLogPath;
        }

        /// <summary>
        /// Startup sequence, in a fixed order: logging first so later steps can log, options before
        /// the timer, database before login, login before the activity list. The timer starts only
        /// if every earlier step passed. A failed step sets m_bForcingClose, calls Application.Exit
        /// and returns. InitializeHandlers does both of those itself before returning false.
        /// </summary>
        private void FormWorkTrackerLiteClient_Load(object sender, EventArgs e)
        {
            // Inizializzo prima di tutto il Log;
            TxtFileLogger oTxtLogger = new TxtFileLogger();
            oTxtLogger.ApplicationLogLevel = LogLevels.Debug;

            //determina il percorso del File di Log
            oTxtLogger.LogFilePath = GetLoggerAutoFileName();

            // Aggiunge il Logger al sistema dei listener
            LogListener.RegisterLogger(oTxtLogger);
            LogListener.Log("WorkTracker Lite Client Avviato");

            // Does anything only for network deployments: it stores the license file path as a
            // value under the client registry key.
            AddLicensePathRegKey();

            // On the first run of a network-deployed version the autostart value is written, so
            // the client starts with the user session.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                if (ApplicationDeployment.CurrentDeployment.IsFirstRun)
                {
                    AddApplicationAutoStartRegKey();
                }
            }

            // Verifico l'attivazione del Software;
            if (!this.CheckSoftwareActivation(false))
            {
                // In the free mode ReadAttivitaList later cuts the activity list to six entries.
                LogListener.Log("Check Software Activation ha tornato False: sono in modo FREE");
                Program.SoftwareActivated = false;
            }
            else
            {
                // Activated edition: the PRO activation link and menu item are hidden for the
                // whole session.
                Program.SoftwareActivated = true;
                this.m_llActivatePro.Visible = false;
                this.m_miActivatePRO.Visible = false;
            }
            
            // The timer tick reads these options, so they must be loaded before the timer starts
            // at the end of this method.
            m_oOptions = ReadClientOptions();

            // The connection menu item starts disabled, and nothing else in this form enables it
            // again.
            dbConnectionToolStripMenuItem.Enabled = false;
            
            // Verifico se ho un database a disposizione
            if (!InitializeHandlers())
            {
                // Se non riesco a trovare il database software esco
                return;
            }

            if (!OnLineMode)
            {
                LoadClientCache();
            }

            // Verifico l'utenza WindowsNT:
            // - se l'utente è presente nel database entra normalmente
            // - se l'utente non è in elenco nel database, esce
            if (!ApplicationLogin())
            {
                LogListener.Log("Impossibile verificare la Login: esco");
                m_bForcingClose = true;
                Application.Exit();
                return;
            }

            // Anonymous users are labelled with their group description instead of their own name.
            // The label text also feeds the tray tooltip.
            if (!m_oSviluppatoreAttuale.IsAnonimo)
            {
                m_lblNome.Text = m_oSviluppatoreAttuale.ToString();
            }
            else
            {
                m_lblNome.Text = m_oSviluppatoreAttuale.Gruppo.Descrizione.ToString();
            }

            // Abilita i tools di amministrazione a seconda dell'utente
            if (m_oSviluppatoreAttuale.IsWTLAdmin)
            {
                // The admin tool menu is shown only to IsWTLAdmin users, and its click handler
                // checks the flag again before launching anything.
                adminToolToolStripMenuItem.Visible = true;
            }
            else
            {
                adminToolToolStripMenuItem.Visible = false;
            }

            
            // The tooltip now picks up the user label set just above.
            AggiornaTestoTooltipTrayAreaIcon();

            // Popola la combobox ed il menu coi soli progetti a cui l'utente è attribuito,
            // compreso il totale delle ore impiegate
            if (!ReadAttivitaList())
            {
                // Reached when ReadAttivitaList returns false, meaning no current Sviluppatore or
                // a null activity list. An empty list returns true, and the client goes on with an
                // empty combo.
                MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_NoActivity);
                m_bForcingClose = true;
                Application.Exit();
                return;
            }

            // Fills the subject, project and category fields used for automatic exception reports.
            InitializeErrorSignalSystem();

            // The saved state is the previous one; ChangeApplicationState works out the new one
            // from it and the current mode. With the default OnLineNoCache and an online
            // connection this gives OnLineCache and rebuilds the cache file. It runs after
            // ReadAttivitaList because the cache rebuild reads the activity items that method
            // stores.
            ChangeApplicationState(
                (ClientApplicationState)Properties.Settings.Default.ApplicationState, m_bOnLineMode);

            if (Program.SoftwareActivated)
            {
                // The activated edition shows its version in the title; the free edition gets a
                // suffix from resources instead.
                this.Text = this.Text + " v." + Application.ProductVersion;
            }
            else
            {
                this.Text += Properties.Resources.Program_FREE_Version;
            }

            m_bcDescriptionPanel.BorderDetails.HeaderDetails.Text = Properties.Resources.FormWorkTrackerLiteClient_Details;

            // The menu check mirrors whether the autostart value exists in the registry.
            if (IsAutoStartActive())
            {
                m_miAbilitaAutoRun.Checked = true;

                // In caso di Deployment con ClickOnce / Aggiornato effettua la correzione della Key di AutoStart
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    if (ApplicationDeployment.CurrentDeployment.IsFirstRun)
                    {
                        // On a first run after a network update, the autostart value is deleted
                        // and written again with the path computed for this run. The license path
                        // value is then rewritten as well.
                        RemoveApplicationAutoStartRegKey();
                        AddApplicationAutoStartRegKey();
                        // Per qualche motivo, in caso di NetDeployedMode mi cancella la key di licenza: la riscrivo
                        AddLicensePathRegKey();
                    }
                }

            }
            else
            {
                m_miAbilitaAutoRun.Checked = false;
            }

            // Ok. Partiamo
            m_timTimer.Start();
        }

        // Cerca il database nei server locali e di rete
        public bool FindWTLDatabase()
        {
            // Scans local SQL Server instances first and network ones after them. Each is tried
            // with a fixed catalog and login, and the user is asked to confirm the first one that
            // answers. Yes saves its connection string to settings and ends the scan; No resumes
            // scanning. Returns true only after a confirmed save.
            bool bSuccess = false;
            // Tracks whether the progress window is up. It is hidden before each question and
            // shown again after a No, and this flag lets the finally block hide it only if it is
            // still showing.
            bool bProgressShowed = true;
            try
            {
                FormProgressBar.ShowProgress();

                SQLServerDatabaseHandler oSQlSrvHandler = new SQLServerDatabaseHandler();
                List<MiveRo.Framework.Data.Metadata.DatabaseServer> oServers
                    = new List<MiveRo.Framework.Data.Metadata.DatabaseServer>();

                oServers.AddRange(oSQlSrvHandler.EnumLocalServers());
                LogListener.Log("FormWorkTrackerLiteClient_Load: dopo i server locali trovati " + oServers.Count);
                oServers.AddRange(oSQlSrvHandler.EnumNetworkServers());
                LogListener.Log("FormWorkTrackerLiteClient_Load: dopo i server di rete trovati " + oServers.Count);

                foreach (MiveRo.Framework.Data.Metadata.DatabaseServer oServer in oServers)
                {
                    // Each candidate is tested through m_oSviluppatoriHandler, so that handler is
                    // left holding the last string tried, even when the scan ends without success.
                    oServer.BuildConnectionString("worktrackerlite", "WtlUser", "<db-password>");
                    m_oSviluppatoriHandler.SetConnectionString(oServer.ConnectionString);
                    LogListener.Log("FormWorkTrackerLiteClient_Load: provo il server " + oServer.ServerName);
                    if (m_oSviluppatoriHandler.TestConnection())
                    {
                        LogListener.Log("FormWorkTrackerLiteClient_Load: server ok");
                        FormProgressBar.HideProgress();
                        bProgressShowed = false;

                        if (MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_FoundServer +
                                            "\n[" + oServer.ConnectionString + "]",
                                            Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_FoundServer,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Properties.Settings.Default.ConnectionString = oServer.ConnectionString;
                            Properties.Settings.Default.Save();

                            bSuccess = true;
                            break;
                        }
                        else
                        {
                            FormProgressBar.ShowProgress();
                            bProgressShowed = true;
                            continue;
                        }
                    }
                    else
                    {
                        LogListener.Log("FormWorkTrackerLiteClient_Load: server KO");
                    }
                }

                // This warning appears only when no servers were listed at all. If servers were
                // found but none answered, or the user declined them all, the method returns false
                // without a message.
                if (oServers.Count == 0)
                {
                    MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_NoServerFound, 
                                    Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_NoServerFound,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                if (bProgressShowed)
                {
                    FormProgressBar.HideProgress();
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Points the activator at the license file: the deployment data directory for network
        /// deployments, otherwise the path stored in the registry. The flag goes straight to
        /// CheckActivation; Load passes false and the PRO menu passes true.
        /// </summary>
        private bool CheckSoftwareActivation(bool bShowActivateForm)
        {
            SoftwareActivator oSoftwareActivator = new SoftwareActivator();

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                string sLicenseFilePath =
                        ApplicationDeployment.CurrentDeployment.DataDirectory + "\\licence.fli";

                oSoftwareActivator.LicenseFilePath = sLicenseFilePath;
            }
            else
            {
                oSoftwareActivator.LicenseFilePath = GetLicensePathFromRegKey();
            }


            oSoftwareActivator.SoftwareId = "WORKTRACKERLITECLIENT";
            if (!oSoftwareActivator.CheckActivation(bShowActivateForm))
            {
                return false;
            }
            return true;
        }

        private bool ApplicationLogin()
        {
            // The account name is read before the authentication check, so it is recorded even for
            // an identity that is then refused.
            m_sNomeUtenteWindows = WindowsIdentity.GetCurrent().Name;

            WindowsIdentity oWindowsIdentity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(oWindowsIdentity);

            if (!oWindowsIdentity.IsAuthenticated)
            {
                MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_UserNotAuthorized);
                return false;
            }

            // Starts as an empty list, so the offline branch ends up with zero or one candidate.
            List<Sviluppatore> oList = new List<Sviluppatore>();
            if (m_bOnLineMode)
            {
                oList = this.m_oSviluppatoriHandler.GetByUtenteWindows(this.m_sNomeUtenteWindows);
            }
            else
            {
                // The offline lookup compares the names with ==, so the account name must match
                // the cached one exactly, including case.
                if (m_oClientCache != null && m_oClientCache.Sviluppatore != null
                    && m_oClientCache.Sviluppatore.UtenteWindows == m_sNomeUtenteWindows)
                {
                    oList.Add(m_oClientCache.Sviluppatore);
                }
            }

            // A null result from the handler counts as no match: a message is shown and login
            // fails.
            if (oList == null || oList.Count == 0)
            {
                MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_NoSuchUser);
                return false;
            }

            // When several records share the same account name, the first one returned is used.
            m_oSviluppatoreAttuale = oList[0];
            return true;
        }

        /// <summary>
        /// Refills the combo and the tray menu with the user's active activities. Online it reads
        /// them from the database and stores them as the cache's activity items, so they are still
        /// there after going offline. Offline it reads them back from the cache. The free edition
        /// keeps at most six.
        /// </summary>
        private bool ReadAttivitaList()
        {
            if (m_oSviluppatoreAttuale == null)
            {
                return false;
            }

            List<IdBusinessItem> oList = new List<IdBusinessItem>();

            if (m_bOnLineMode)
            {
                oList = m_oAttivitaHandler.GetItemsAttiveBySviluppatore(m_oSviluppatoreAttuale.EntityId);
                // The cache gets the same list object that is trimmed below, so in the free
                // edition the cache also holds the trimmed list.
                m_oClientCache.ElencoAttivitaItems = oList;
            }
            else
            {
                oList = m_oClientCache.ElencoAttivitaItems;
            }

            if (oList != null)
            {
                if (!Program.SoftwareActivated)
                {
                    // Free edition: entries are dropped from the end until six remain, e.g. nine
                    // items become the first six.
                    while (oList.Count > 6)
                    {
                        oList.RemoveAt(oList.Count - 1);
                    }
                }

                m_cmbAttivita.Items.Clear();

                // Removes the activity entries added by earlier calls. While more than the six
                // fixed items remain, the entry at index 3 is removed. Inserts always go to index
                // 3, between the separators, so that slot holds an activity whenever extras exist.
                while (m_cxmMenu.Items.Count > 6)
                {
                    m_cxmMenu.Items.RemoveAt(3);
                }

                int iNumMenuItemAdded = 0;
                foreach (IdBusinessItem oItem in oList)
                {
                    string sPrefissoCliente = "";

                    // When the item carries a second field, it becomes a prefix: fields Design and
                    // ClientA give the text ClientA - Design. The item's text is changed in place,
                    // and the StartsWith check stops repeated refreshes from adding the prefix
                    // twice.
                    if (oItem.Items.Count > 1)
                    {
                        sPrefissoCliente = oItem.Items[1] + " - ";

                        if (!oItem.Items[0].StartsWith(sPrefissoCliente))
                        {
                            oItem.Items[0] = sPrefissoCliente + oItem.Items[0];
                        }
                    }

                    ToolStripMenuItem oMenuItem = new ToolStripMenuItem();
                    // The menu item's Tag holds the activity id, which AttivitaSelection compares
                    // against.
                    oMenuItem.Tag = oItem.ItemId;
                    oMenuItem.Text = oItem.ToString();
                    oMenuItem.Click += new EventHandler(OnAttivitaMenuItemClick);
                    // Each insert at index 3 pushes the earlier entries down, so the tray menu
                    // lists the activities in reverse of the combo order.
                    m_cxmMenu.Items.Insert(3, oMenuItem);
                    m_cmbAttivita.Items.Add(oItem);
                    iNumMenuItemAdded++;

                    // Second cap of six for the free edition, counted on the entries actually
                    // inserted.
                    if (!Program.SoftwareActivated)
                    {
                        if (iNumMenuItemAdded >= 6)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes sure a working connection string exists, then gives it to every handler. Returns
        /// false, after starting application exit, when the user gives up in the connection dialog.
        /// </summary>
        private bool InitializeHandlers()
        {
            string sConnectionString = Properties.Settings.Default.ConnectionString;
            // No saved string, so a .sdf database file in a sibling folder is assumed. The regex
            // drops the last path segment, e.g. C:\Apps\Client becomes C:\Apps, giving
            // C:\Apps\WtlAdmin\CompactDb\wtlcompact.sdf. The guess is saved to settings before it
            // is tested.
            if (string.IsNullOrEmpty(sConnectionString))
            {
                // provo a indovinare il database ipotizzandolo sottodirectory...
                sConnectionString = @"Data Source=" +
                    Regex.Replace(
                        Path.GetDirectoryName(Application.ExecutablePath),
                        @"[\\/]([^\\/])+([\\/])?$", "") +
                    @"\WtlAdmin\CompactDb\wtlcompact.sdf;Persist Security Info=False;";

                Properties.Settings.Default.ConnectionString = sConnectionString;
                Properties.Settings.Default.Save();
            }

            // Only the Sviluppatori handler is set here because CheckConnectionString runs its
            // test through that handler.
            m_oSviluppatoriHandler.SetConnectionString(sConnectionString);

            // Se non riesco a trovare un database plausibile, esco. 
            if (!CheckConnectionString())
            {
                MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_NoDb,
                                Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_NoDb,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_bForcingClose = true;
                Application.Exit();
                return false;
            }

            // Online mode is switched on once the connection test has passed.
            m_bOnLineMode = true;

            // The other handlers read the setting again rather than the local variable, because
            // CheckConnectionString may have replaced it through the connection dialog.
            m_oAttivitaHandler.SetConnectionString(Properties.Settings.Default.ConnectionString);
            m_oRetribuzioniHandler.SetConnectionString(Properties.Settings.Default.ConnectionString);
            m_oAttivitaSviluppatoriHandler.SetConnectionString(Properties.Settings.Default.ConnectionString);
            m_oTimeRecordsHandler.SetConnectionString(Properties.Settings.Default.ConnectionString);
            m_oCommesseHandler.SetConnectionString(Properties.Settings.Default.ConnectionString);
            m_oProgettiHandler.SetConnectionString(Properties.Settings.Default.ConnectionString);

            return true;
        }

        /// <summary>
        /// Loop: test the connection string from settings. On failure, show the connection dialog
        /// and store what the user entered in the setting (in memory only), then test again. When a
        /// test passes after the dialog was used, the user is asked whether to save the string.
        /// Cancelling the dialog returns false. The method is virtual, so a derived form can
        /// replace the check.
        /// </summary>
        protected virtual bool CheckConnectionString()
        {
            bool bTryConnectionString = true;

            bool bPromptToSave = false;
            if (m_oSviluppatoriHandler != null)
            {
                while (bTryConnectionString)
                {
                    // A test needs a DataEntityHandler. Any other handler type is accepted without
                    // testing and the method returns true.
                    if (m_oSviluppatoriHandler is DataEntityHandler)
                    {
                        DataEntityHandler oHandler = m_oSviluppatoriHandler as DataEntityHandler;

                        string sConnectionString =
                            Properties.Settings.Default.ConnectionString;

                        oHandler.SetConnectionString(sConnectionString);
                        if (oHandler.TestConnection())
                        {
                            if (bPromptToSave)
                            {
                                if (MessageBox.Show(
                                    Properties.Resources.FormMain_Msg_Text_SaveConnectionString,
                                    Properties.Resources.FormMain_Msg_Title_SaveConnectionString,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                        == DialogResult.Yes)
                                {
                                    SaveConnectionStringToAppConfig();
                                }
                            }

                            return true;
                        }
                        else
                        {
                            FormWTLConnect oForm = new FormWTLConnect();
                            oForm.MainWTLForm = this;
                            oForm.ConnectionString = Properties.Settings.Default.ConnectionString;
                            if (oForm.ShowDialog() == DialogResult.OK)
                            {
                                // The setting changes in memory only; it is saved only if the user
                                // agrees after the next successful test.
                                Properties.Settings.Default.ConnectionString
                                    = oForm.ConnectionString;

                                bPromptToSave = true;
                                continue;
                            }
                            else
                            {
                                bTryConnectionString = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Siamo in un caso in cui non c'è nessuna connectionstring da controllare:
                        // non dovrebbe mai succedere.
                        return true;
                    }
                }

                return false;
            }
            else
            {
                LogListener.Log("Non ci sono data handler da utilizzare per provare la connessione", LogLevels.Critical);
                return false;
            }
        }

        /// <summary>
        /// Saves every current setting, not just the connection string.
        /// </summary>
        private void SaveConnectionStringToAppConfig()
        {
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Sets up automatic error reporting: a subject line carrying the product version, plus the
        /// project and category names under which exceptions are reported.
        /// </summary>
        private void InitializeErrorSignalSystem()
        {
            ErrorSignalSystems.MailSubject = "WorkTrackerLiteClient v." + Application.ProductVersion;
            ErrorSignalSystems.MantisProject = "WorkTrackerLite";
            ErrorSignalSystems.MantisCategory = "AutoSignalSystem";
            ErrorSignalSystems.SignalExceptionInMantis = true;
        }

        #endregion

        #region Gestori di Eventi

        // Passo di Programma mediante MENU per cambiare attività
        private void OnAttivitaMenuItemClick(object sender, EventArgs e)
        {
            // ReadAttivitaList stored the activity id in the Tag. The sender is passed on so
            // AttivitaSelection knows the combo was not the source.
            ToolStripMenuItem oItem = sender as ToolStripMenuItem;
            if (oItem != null)
            {
                AttivitaSelection((int)oItem.Tag, sender);
            }
        }

        // Passo di Programma mediante Combo Box per cambiare attività
        private void m_cmbAttivita_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the select-an-activity error that OnStartMisurazioneCommand puts on the
            // combo.
            m_epErrorProvider.SetError(m_cmbAttivita, "");
            if (m_cmbAttivita.SelectedItem != null)
            {
                // The combo items are the IdBusinessItem objects added by ReadAttivitaList, so the
                // cast holds for every selection.
                int iIdAttivita =
                    ((IdBusinessItem)m_cmbAttivita.SelectedItem).ItemId;

                AttivitaSelection(iIdAttivita, sender);
            }
        }

        private void m_niWorkTrackerLiteClient_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click on the tray icon shows the context menu.
            if (e.Button == MouseButtons.Right)
            {
                m_cxmMenu.Visible = true;
            }            
        }

        // Mostra la form al doppio click sull'icona di notifica
        private void m_niWorkTrackerLiteClient_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Restores the window from the tray: make it visible, set normal size, then show
                // and focus it.
                this.Visible = true;

                this.WindowState = FormWindowState.Normal;
                Show();
                Activate();
            }
        }

        // Nasconde la form quando viene minimizzata
        private void FormWorkTrackerLiteClient_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the window and leaves only the tray icon, while the timer keeps
            // running.
            if (WindowState == FormWindowState.Minimized)
            {
                this.Visible = false;
                m_niWorkTrackerLiteClient.Visible = true;
            }
        }

        // Avvia la misurazione del sistema
        private void m_btnStart_Click(object sender, EventArgs e)
        {
            // The form hides only if the start succeeded; otherwise it stays visible so the error
            // on the combo can be seen.
            OnStartMisurazioneCommand();

            if (m_bApplicationIsRunning)
            {
                // Minimizza la form
                this.Hide();
            }
        }

        private void m_miStart_Click(object sender, EventArgs e)
        {
            // The tray command starts measurement without hiding the form.
            OnStartMisurazioneCommand();
        }

        private void m_btnStop_Click(object sender, EventArgs e)
        {
            OnStopMisurazioneCommand();
        }

        private void m_miStop_Click(object sender, EventArgs e)
        {
            OnStopMisurazioneCommand();
        }

        private void m_timTimer_Tick(object sender, EventArgs e)
        {
            // Runs once per minute, since the designer sets the interval to 60000 ms. While
            // running and outside the lunch break it adds one minute to the display total and one
            // to the pending count. When the pending count reaches MinutiSalvataggioAutomatico it
            // is written and reset; with 10, the record is updated every tenth minute. Lunch-break
            // minutes are not counted at all.
            if (m_bApplicationIsRunning)
            {
                if (IsPausaPranzo())
                {
                    AggiornaTestoTooltipTrayAreaIcon();
                    return ;
                }

                // Incrementa il contatore, quindi salva se è l'ora
                m_iTotalMinuteCounter++;

                AggiornaTestoTooltipTrayAreaIcon();

                m_iMinuteCounter++;
                // The test is equality, not >=. With the option at 0, or lowered below the current
                // pending count, no periodic write happens until StopMisurazione.
                if (m_iMinuteCounter == m_oOptions.MinutiSalvataggioAutomatico)
                {
                    UpdateMinutes();
                    m_iMinuteCounter = 0;
                }
            }
            else
            {
                m_iInactiveMinuteCounter++;
                // The same equality test. With NotificaInattivita off the counter keeps growing
                // but never fires.
                if (m_oOptions.NotificaInattivita
                    && m_iInactiveMinuteCounter == m_oOptions.MinutiAttesaNotificaInattivita)
                {
                    NotificaInattivita();
                    m_iInactiveMinuteCounter = 0;

                }
            }
        }
        
        // Gestore del selezionatore dell'attività;
        // richiede l'id dell'attività che è stata selezionata.
        private void AttivitaSelection(int iIdAttivita, object sender)
        {
            // deseleziona la selezione precedente, se esiste
            for (int iItem = 0; iItem < m_cxmMenu.Items.Count; iItem++)
            {
                // Walks the whole tray menu. Separators are skipped and items without a Tag (the
                // fixed commands) are left alone. The activity whose Tag matches is checked and
                // every other activity is unchecked.
                if (!(m_cxmMenu.Items[iItem] is ToolStripSeparator))
                {
                    ToolStripMenuItem oItem =
                        (ToolStripMenuItem)m_cxmMenu.Items[iItem];

                    if (oItem.Tag != null)
                    {
                        // Unboxing the Tag relies on ReadAttivitaList storing only int ids there.
                        if ((int)oItem.Tag == iIdAttivita)
                        {
                            oItem.Checked = true;

                            // se chi ha invocato il comando non è la combo box delle attività,
                            // la aggiorna di conseguenza
                            if (!(sender is System.Windows.Forms.ComboBox))
                            {
                                // Setting SelectedItem raises SelectedIndexChanged, which calls
                                // this method again with the combo as sender. That inner call
                                // leaves the combo alone, so the re-entry goes only one level
                                // deep.
                                m_cmbAttivita.SelectedIndex = -1;
                                foreach (IdBusinessItem oIdItem in m_cmbAttivita.Items)
                                {
                                    if (oIdItem.ItemId == iIdAttivita)
                                    {
                                        m_cmbAttivita.SelectedItem = oIdItem;
                                        break;
                                    }
                                }
                            }

                            Attivita oAttivita = null;
                            // Both online states read the activity from the database; only OffLine
                            // takes it from the cache.
                            if (this.m_eClientApplicationState
                                != ClientApplicationState.OffLine)
                            {
                                oAttivita = (Attivita)
                                    m_oAttivitaHandler.Read(iIdAttivita);
                            }
                            else
                            {
                                oAttivita = m_oClientCache.GetAttivita(iIdAttivita);
                            }
                            CheckAttivitaChange(oAttivita);
                        }
                        else
                        {
                            oItem.Checked = false;
                        }
                    }
                }
            }

            AggiornaTestoTooltipTrayAreaIcon();
        }

        // Intercetta l'invocazione del comando esci
        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu, the button and the tray exit all go through m_miEsci_Click.
            m_miEsci_Click(sender, e);
        }

        private void m_btnExit_Click(object sender, EventArgs e)
        {
            m_miEsci_Click(sender, e);
        }

        // Applicazione chiusa col comando Esci
        private void m_miEsci_Click(object sender, EventArgs e)
        {
            // Pending minutes are saved and the counters zeroed before Close raises FormClosing.
            // If the user then declines, measurement goes on from a zero pending count, so no
            // minutes are counted twice.
            StopMisurazione();
            Close();
        }
        
        // Chiede conferma prima di chiudere l'applicazione, salvo chiusura forzata
        // o spegnimento del sistema
        private void FormWorkTrackerLiteClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A forced close, a system shutdown or Task Manager skips the prompt. Only a shutdown
            // or Task Manager close tries to save pending minutes, and a failure there is only
            // logged so the close is not blocked.
            if (m_bForcingClose || e.CloseReason == CloseReason.WindowsShutDown
                                || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                if (!m_bForcingClose)
                {
                    // proviamo ad aggiornare i miunti, se possibile.
                    try
                    {
                        UpdateMinutes();
                    }
                    catch (Exception oEx)
                    {
                        LogListener.Log(
                            "FormWorkTrackerLiteClient_FormClosing: Eccezione nel tentativo di aggiornare i minuti " + oEx.ToString(),
                            LogLevels.Error);
                    }
                }

                // The program exits: the tray icon goes with it, while the display is still open.
                m_niWorkTrackerLiteClient.Dispose();
                return;
            }

            // On Yes, measurement stops (saving minutes) and the app exits. Application.Exit
            // raises FormClosing again; m_bForcingClose is now set, so that second pass takes the
            // first branch and disposes the tray icon. On No, the close is cancelled.
            if (MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_ConfirmClose,
                                Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_ConfirmClose,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                OnStopMisurazioneCommand();

                // Abbiamo memorizzato il nostro stato e possiamo uscire validamente
                m_bForcingClose = true;
                Application.Exit();
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        // Apertura form per invio segnalazioni
        private void segnalazioniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal report dialog owned by this form.
            FormBugReport oFormBugReport = new FormBugReport();
            oFormBugReport.ShowDialog(this);
        }

        // Intercetta l'invocazione del comando inizio
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the start button: the form hides only when measurement actually started.
            OnStartMisurazioneCommand();
            if (m_bApplicationIsRunning)
            {
                //  Minimizza la form
                this.Hide();
            }
        }

        // Intercetta l'invocazione del comando stop
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnStopMisurazioneCommand();
        }

        private void abilitaAutoRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the autostart registry value. The check mark follows the branch taken and is
            // not reread from the registry.
            if (!m_miAbilitaAutoRun.Checked)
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
            // The options are reread from settings before editing, so the dialog starts from the
            // saved values. On OK they are saved, and the timer uses them from its next tick.
            WorkTrackerLite.FormOpzioniDetails oForm = new WorkTrackerLite.FormOpzioniDetails();

            m_oOptions = ReadClientOptions();
            oForm.WorkTrackerLiteOptions = m_oOptions;

            oForm.RenderForm();
            if (oForm.ShowDialog() == DialogResult.OK)
            {
                oForm.ReadEntity();

                m_oOptions = oForm.WorkTrackerLiteOptions;

                SaveClientOptions(m_oOptions);
            }
        }

        // Controlla se l'attività attualmente selezionata è la stessa che ci viene passata
        // in caso contrario aggiorna la selezione dell'attività e cambia i tempi
        private void CheckAttivitaChange(Attivita oNuova)
        {
            // While running: the same object does nothing, null drops the current activity without
            // stopping, and another activity saves the pending minutes and restarts measurement on
            // it. While stopped, the new activity is just remembered. The comparison is by object
            // reference.
            if (m_bApplicationIsRunning && m_oAttivitaAttuale != null)
            {
                if (oNuova == m_oAttivitaAttuale)
                {
                    return;
                }

                if (oNuova == null)
                {
                    m_oAttivitaAttuale = null;
                    return;
                }

                // Stop comes first so the pending minutes go to the old activity's TimeRecord
                // before the switch.
                StopMisurazione();

                m_oAttivitaAttuale = oNuova;

                StartMisurazione();
            }
            else
            {
                if (!m_bApplicationIsRunning)
                {
                    m_oAttivitaAttuale = oNuova;
                }
            }
        }

        // Intercettare la chiamata allo start del software
        private void OnStartMisurazioneCommand()
        {
            // A second start while running only refreshes the tooltip. With no current activity
            // the combo shows an error instead of starting.
            if (!m_bApplicationIsRunning)
            {
                if (m_oAttivitaAttuale == null)
                {
                    m_epErrorProvider.SetError(m_cmbAttivita, Properties.Resources.FormWorkTrackerLiteClient_Msg_Err_SelectActivity);
                }
                else if (StartMisurazione())
                {
                    // The running flag is set only after StartMisurazione has found or created the
                    // records.
                    m_bApplicationIsRunning = true;

                    // Abilita/Disabilita i comandi
                    m_miStart.Checked = true;
                    m_miStop.Checked = false;
                    m_btnStart.Enabled = false;
                    m_btnStop.Enabled = true;

                    // Refreshing the activity list is blocked while measuring and enabled again on
                    // stop.
                    this.m_btnRefreshActivities.Enabled = false;
                }                
            }

            AggiornaTestoTooltipTrayAreaIcon();
        }

        // Intercetta la chiamata di stop del software
        private void OnStopMisurazioneCommand()
        {
            if (m_bApplicationIsRunning)
            {
                m_bApplicationIsRunning = false;

                // StopMisurazione writes the pending minutes and zeroes both counters, after the
                // running flag is already cleared.
                StopMisurazione();

                // Abilita/Disabilita i comandi
                m_miStart.Checked = false;
                m_miStop.Checked = true;
                m_btnStart.Enabled = true;
                m_btnStop.Enabled = false;

                this.m_btnRefreshActivities.Enabled = true;
            }

            AggiornaTestoTooltipTrayAreaIcon();
        }

        /// <summary>
        /// True when the break is enabled, not interrupted, and the time of day lies strictly
        /// between the start and the start plus the duration. With a 12:30 start and 60 minutes it
        /// is true from just after 12:30 until just before 13:30. Only the time of day of
        /// InizioPausaPranzo is used. A break that crosses midnight ends at midnight, because the
        /// time of day never reaches 1440 minutes.
        /// </summary>
        private bool IsPausaPranzo()
        {
            if (m_oOptions.AttivaPausaPranzo && !m_bLunchBreakInterrupted)
            {
                TimeSpan oOraAdesso;
                TimeSpan oOraAllarmePranzo;

                DateTime oDataOra = DateTime.Now;
                oOraAdesso = oDataOra.TimeOfDay;
                oOraAllarmePranzo = 
                    m_oOptions.InizioPausaPranzo.TimeOfDay;

                if (oOraAdesso.TotalMinutes > oOraAllarmePranzo.TotalMinutes
                    && oOraAdesso.TotalMinutes < oOraAllarmePranzo.TotalMinutes
                                                    + m_oOptions.MinutiDurataPausaPranzo)
                {
                    m_bLunchBreakInterrupted = false;
                    // Side effect: while the break is active the interrupt menu item is shown.
                    m_miInterruptLunchBreak.Visible = true;
                    return true;
                }
            }
            return false;
        }

        // Esegue un nuovo inizio di misurazione del tempo impiegato
        private bool StartMisurazione()
        {
            // OffLine hands over to the cache check; the online path needs a current Retribuzione
            // for the user.
            if (this.m_eClientApplicationState == ClientApplicationState.OffLine)
            {
                return StartMisurazioneOffLine();
            }

            // Online path: find or create the AttivitaSviluppatore row for this activity, the
            // current Retribuzione and the user. Then find or create today's TimeRecord for that
            // row, and seed the display total from it.
            if (m_oSviluppatoreAttuale != null && m_oAttivitaAttuale != null)
            {
                Retribuzione oRetribuzione = m_oSviluppatoreAttuale.GetRetribuzioneAttuale();
                if (oRetribuzione != null)
                {
                    // Ottiene l'attività sviluppatore associata alla retribuzione attuale
                    // NB: Andrebbe fatto un controllo sui tempi di inizio / fine delle attività
                    // per verificare che non ci siano sovrapposizioni...
                    List<AttivitaSviluppatore> oList =
                        m_oAttivitaSviluppatoriHandler.GetByAttivitaRetribuzioneSviluppatore(
                            m_oAttivitaAttuale.EntityId, oRetribuzione.IdRetribuzione,
                            m_oSviluppatoreAttuale.EntityId
                        );

                    // Se non esiste ancora, la crea ex-novo
                    if (oList.Count == 0)
                    {
                        m_oAttivitaSviluppatoreAttuale = new AttivitaSviluppatore();
                        m_oAttivitaSviluppatoreAttuale.IdAttivita
                            = m_oAttivitaAttuale.EntityId;
                        m_oAttivitaSviluppatoreAttuale.IdRetribuzione
                            = oRetribuzione.EntityId;
                        m_oAttivitaSviluppatoreAttuale.IdSviluppatore
                            = m_oSviluppatoreAttuale.EntityId;
                        m_oAttivitaSviluppatoreAttuale.MinutiImpiegati = 0;

                        // The new row is marked New before Create writes it; its EntityId is used
                        // for the TimeRecord lookup right after.
                        m_oAttivitaSviluppatoreAttuale.State = EntityState.New;
                        m_oAttivitaSviluppatoriHandler.Create(
                                m_oAttivitaSviluppatoreAttuale);
                    }
                    else
                    {
                        m_oAttivitaSviluppatoreAttuale = oList[0];
                    }

                    // Ottiene il record della giornata
                    List<TimeRecord> oTimeRecordsList =
                        m_oTimeRecordsHandler.GetListByAttivitaSviluppatoreData(
                            m_oAttivitaSviluppatoreAttuale.EntityId, DateTime.Today
                        );

                    // Se non esiste la crea
                    if (oTimeRecordsList.Count > 0)
                    {
                        // If several records exist for the day, the first one is reused.
                        m_oTimeRecordAttuale = oTimeRecordsList[0];
                    }
                    else
                    {
                        m_oTimeRecordAttuale = new TimeRecord();
                        m_oTimeRecordAttuale.Data = DateTime.Today;
                        m_oTimeRecordAttuale.MinutiImpiegati = 0;
                        m_oTimeRecordAttuale.IdAttivitaSviluppatori
                            = m_oAttivitaSviluppatoreAttuale.EntityId;

                        m_oTimeRecordAttuale.State = EntityState.New;
                        m_oTimeRecordsHandler.Create(m_oTimeRecordAttuale);
                    }
                    // The display total starts from the minutes already stored today: 90 stored
                    // plus 15 ticks shows 105.
                    m_iTotalMinuteCounter = m_oTimeRecordAttuale.MinutiImpiegati;

                    return true;
                }
            }

            // Reached when the user or activity is missing or the user has no current
            // Retribuzione; the start is refused.
            MessageBox.Show("Errore: non ci sono attività associate allo "
                            + "sviluppatore o l'entitò sviluppatore non esiste");
            return false;
        }

        private bool StartMisurazioneOffLine()
        {
            // Offline, a start succeeds only if the cache already holds a row for this user and
            // activity. No row is created here, so a pair that was never cached cannot be measured
            // offline.
            if (m_oSviluppatoreAttuale != null && m_oAttivitaAttuale != null)
            {
                ClientCacheRow oRow = m_oClientCache.GetCacheRowBySviluppatoreAttivita(
                    m_oSviluppatoreAttuale.IdSviluppatore, m_oAttivitaAttuale.IdAttivita);

                if (oRow != null)
                {
                    return true;
                }
            }

            return false;
        }

        // Congela la misurazione di tempo
        private void StopMisurazione()
        {
            // Writes the pending minutes, then zeroes both the pending count and the display
            // total.
            UpdateMinutes();
            m_iMinuteCounter = 0;
            m_iTotalMinuteCounter = 0;
        }

        // Aggiorna i tempi impiego sul db e su tutte le cache
        private void UpdateMinutes()
        {
            // Adds the pending minutes to the current TimeRecord and writes it; the pending count
            // is not reset here. On a DBConcurrencyException the record is reread and the minutes
            // are added to the fresh copy: 120 stored by another change plus 10 pending writes
            // 130. If the reread finds nothing, the exception is rethrown. A second failure is not
            // caught.
            if (this.m_eClientApplicationState == ClientApplicationState.OffLine)
            {
                UpdateMinutesOffLine();
                return;
            }

            if (m_oTimeRecordAttuale != null)
            {
                m_oTimeRecordAttuale.MinutiImpiegati += m_iMinuteCounter;
                m_oTimeRecordAttuale.Modify();
                try
                {
                    m_oTimeRecordsHandler.Update(m_oTimeRecordAttuale);
                }
                catch (DBConcurrencyException oEx)
                {
                    LogListener.Log("Eccezione nella Update Minutes: provo a recuperarla "
                                    + oEx.ToString());

                    m_oTimeRecordAttuale =
                        (TimeRecord)m_oTimeRecordsHandler.Read(
                                        m_oTimeRecordAttuale.IdTimeRecord);

                    if (m_oTimeRecordAttuale != null)
                    {
                        m_oTimeRecordAttuale.MinutiImpiegati += m_iMinuteCounter;
                        m_oTimeRecordAttuale.Modify();
                        m_oTimeRecordsHandler.Update(m_oTimeRecordAttuale);
                    }
                    else
                    {
                        throw oEx;
                    }
                }
            }
        }

        private void UpdateMinutesOffLine()
        {
            // Adds the pending minutes to the cache row for this user and activity and writes the
            // whole cache file. Without a matching row the minutes are not recorded.
            if (m_oAttivitaAttuale != null)
            {
                ClientCacheRow oRow = m_oClientCache.GetCacheRowBySviluppatoreAttivita(
                    m_oSviluppatoreAttuale.IdSviluppatore, m_oAttivitaAttuale.IdAttivita);

                if (oRow != null)
                {
                    oRow.Minuti += m_iMinuteCounter;
                    this.SaveClientCache();
                }
            }
        }

        // Creare la chiave che consente l'autostart in Windows
        public static void AddApplicationAutoStartRegKey()
        {
            // Writes a value named after the entry assembly under the registry key held in
            // Program.s_sWindowsRunRegistryKey, in HKCU. When Program.IsWindowsVista() is false
            // and the client is network-deployed, the value is the .appref-ms shortcut under the
            // Programs folder and company name. When IsWindowsVista() is true, the exe path is
            // quoted and -autorun appended. Any failure is logged and swallowed.
            try
            {
                string sAppName = Assembly.GetEntryAssembly().GetName().Name;
                string sPathToExe = Assembly.GetEntryAssembly().Location;

                if (!Program.IsWindowsVista())
                {
                    // String di registro che attiva l'esecuzione all'avvio
                    sAppName = Assembly.GetEntryAssembly().GetName().Name;
                    sPathToExe = Assembly.GetEntryAssembly().Location;

                    // il path dell'eseguibile non è graditissimo nel caso di distribuzioni di rete...
                    if (ApplicationDeployment.IsNetworkDeployed)
                    {
                        string sFolderPath =
                                Environment.GetFolderPath(Environment.SpecialFolder.Programs);

                        // The shortcut path is built from the Programs folder,
                        // Application.CompanyName and the fixed client name, plus the .appref-ms
                        // extension.
                        string sCombinedPath =
                                Path.Combine(sFolderPath, Application.CompanyName);
                        sCombinedPath =
                                Path.Combine(sCombinedPath, "Work Tracker Lite Client")
                                + ".appref-ms";

                        sPathToExe = sCombinedPath;
                    }
                }
                else
                {
                    // su Vista il percorso dell'eseguibile viene racchiuso tra virgolette
                    // e si aggiunge il parametro -autorun
                    sPathToExe = sPathToExe.Insert(0, "\"");
                    sPathToExe = sPathToExe + "\" -autorun";
                }

                // Bisogna avere i permessi di accesso alle chiavi di registro (!)
                RegistryKey oKey = Registry.CurrentUser.CreateSubKey(Program.s_sWindowsRunRegistryKey);

                // Aggiunge il valore associato ad una chiave UNICA, e non duplicabile, al percorso 
                // specificato per l'esecuzione automatica.
                oKey.SetValue(sAppName, sPathToExe);
            }
            catch (Exception oEx)
            {
                LogListener.Log("AddApplicationAutoStartRegKey: eccezione : " + oEx.ToString());
            }
        }

        // Rimuove la chiave che consente l'autostart in Windows
        private void RemoveApplicationAutoStartRegKey()
        {
            // Deletes the value named after the entry assembly; the false argument makes a missing
            // value a no-op.
            string sAppName = Assembly.GetEntryAssembly().GetName().Name;

            RegistryKey oKey = Registry.CurrentUser.OpenSubKey(Program.s_sWindowsRunRegistryKey, true);
            oKey.DeleteValue(sAppName, false);
        }

        // Individua l'abilitazione all'autostart
        private bool IsAutoStartActive()
        {
            // Autostart counts as active when the value named after the entry assembly exists,
            // whatever path it holds. A missing key also returns false.
            string sAppName = Assembly.GetEntryAssembly().GetName().Name;

            RegistryKey oKeyRun =
                Registry.CurrentUser.OpenSubKey(Program.s_sWindowsRunRegistryKey, true);
            if (oKeyRun != null && oKeyRun.GetValue(sAppName) != null)
            {
                return true;
            }
            return false;
        }

        private void AddLicensePathRegKey()
        {
            // Network deployments only: stores the data-directory license path as LicPath under
            // the client key, creating the key if absent. A missing key on a first run also sets
            // m_bIsFirstRun.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                string sLicensePathValueName = "LicPath";
                string sFilePath =
                        ApplicationDeployment.CurrentDeployment.DataDirectory
                                    + "\\licence.fli";

                // Bisogna avere i permessi di accesso alle chiavi di registro (!)
                RegistryKey oKey =
                        Registry.CurrentUser.OpenSubKey(Program.s_sWTLClientRegistryKey, true);

                if (oKey == null)
                {
                    if (ApplicationDeployment.CurrentDeployment.IsFirstRun)
                    {
                        m_bIsFirstRun = true;
                    }

                    oKey = Registry.CurrentUser.CreateSubKey(Program.s_sWTLClientRegistryKey);
                }

                if (oKey != null)
                {
                    oKey.SetValue(sLicensePathValueName, sFilePath);
                }
            }
        }

        private string GetLicensePathFromRegKey()
        {
            // The default is .\licence.fli relative to the current directory, kept when the key
            // cannot be opened. If the key exists but has no LicPath value, GetValue returns null
            // and null is returned.
            string sFilePath = @".\licence.fli";
            try
            {
                string sLicensePathValueName = "LicPath";
                // Bisogna avere i permessi di accesso alle chiavi di registro (!)
                RegistryKey oKey =
                        Registry.CurrentUser.OpenSubKey(Program.s_sWTLClientRegistryKey, true);
                sFilePath = (string)oKey.GetValue(sLicensePathValueName);
            }
            catch (Exception oEx)
            {
                LogListener.Log(
                    "Eccezione nella lettura del percorso del file di licenza: "
                    + oEx.ToString());
            }

            return sFilePath;
        }

        // Salva le opzioni nelle impostazioni dell'applicazione
        private void SaveClientOptions(WorkTrackerLiteOptions oOptions)
        {
            // Mirror of ReadClientOptions; several names differ between the two sides
            // (MinutiSalvataggioAutomatico is stored as TimeOutUpdateMinutes,
            // MinutiDurataPausaPranzo as DurataPausaPranzo). A new option has to be added to both
            // methods.
            Properties.Settings.Default.AttivaPausaPranzo = oOptions.AttivaPausaPranzo;
            Properties.Settings.Default.DurataPausaPranzo = oOptions.MinutiDurataPausaPranzo;
            Properties.Settings.Default.InizioPausaPranzo = oOptions.InizioPausaPranzo;
            Properties.Settings.Default.TimeOutUpdateMinutes =
                oOptions.MinutiSalvataggioAutomatico;
            Properties.Settings.Default.NotificaInattivita
                = oOptions.NotificaInattivita;
            Properties.Settings.Default.MinutiAttesaNotificaInattivita =
                oOptions.MinutiAttesaNotificaInattivita;

            Properties.Settings.Default.Save();
        }

        // Legge le opzioni ufficiali
        private WorkTrackerLiteOptions ReadClientOptions()
        {
            // A new options object, built entirely from the saved settings on each call.
            WorkTrackerLiteOptions oOptionsReaded = new WorkTrackerLiteOptions();

            oOptionsReaded.AttivaPausaPranzo =
                Properties.Settings.Default.AttivaPausaPranzo;
            oOptionsReaded.MinutiDurataPausaPranzo =
                Properties.Settings.Default.DurataPausaPranzo;
            oOptionsReaded.InizioPausaPranzo =
                Properties.Settings.Default.InizioPausaPranzo;
            oOptionsReaded.MinutiSalvataggioAutomatico =
                Properties.Settings.Default.TimeOutUpdateMinutes;
            oOptionsReaded.NotificaInattivita =
                Properties.Settings.Default.NotificaInattivita;
            oOptionsReaded.MinutiAttesaNotificaInattivita =
                Properties.Settings.Default.MinutiAttesaNotificaInattivita;

            return oOptionsReaded;
        }

        // Aggiorna il testo del tooltip in funzione del pregresso e dell'attività in corso
        private void AggiornaTestoTooltipTrayAreaIcon()
        {
            string sTooltipText = "";

            // Builds the tooltip as user plus state: stopped, running with the display total and
            // the activity description, or lunch break. The matching tray icon is picked along the
            // way.
            sTooltipText = Properties.Resources.FormWorkTrackerLiteClient_State_User +
                           m_lblNome.Text;
            if (!m_bApplicationIsRunning)
            {
                sTooltipText +=
                    Properties.Resources.FormWorkTrackerLiteClient_State_Stopped;
                m_niWorkTrackerLiteClient.Icon =
                    Properties.Resources.servicestopped;
            }
            else
            {
                // Calling IsPausaPranzo here also shows the interrupt menu item whenever the break
                // is active.
                if (!this.IsPausaPranzo())
                {
                    sTooltipText += 
                        Properties.Resources.FormWorkTrackerLiteClient_State_Running +
                        m_iTotalMinuteCounter.ToString();
                    if (m_oAttivitaAttuale != null)
                    {
                        sTooltipText += "\n" + m_oAttivitaAttuale.Descrizione;
                    }
                    m_niWorkTrackerLiteClient.Icon =
                        Properties.Resources.servicerunning;
                }
                else
                {
                    sTooltipText += 
                        Properties.Resources.FormWorkTrackerLiteClient_State_Lunch;
                    m_niWorkTrackerLiteClient.Icon =
                        Properties.Resources.serviceeattime;
                }
            }

            // il tooltip è limitato a 64 caratteri...
            if (sTooltipText.Length >= 64)
            {
                // Cut to 63 characters because NotifyIcon rejects text of 64 characters or more
                // with an exception.
                sTooltipText = sTooltipText.Substring(0, 63);
            }

            m_niWorkTrackerLiteClient.Text = sTooltipText;
        }

        // Mostra il form all'inattività
        private void NotificaInattivita()
        {
            // Brings the hidden window back, as a double click on the tray icon does.
            this.Visible = true;

            this.WindowState = FormWindowState.Normal;
            Show();
            Activate();
        }

        // Mostra la form per l'inserimento manuale dei TimeRecord
        private void inserimentoManualeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Disabled while OffLine. Pending minutes are saved and the timer stopped while the
            // modal dialog is open, so no tick runs meanwhile. Afterwards the current TimeRecord
            // is reread, so later writes start from the stored minutes, and the timer restarts.
            if (this.m_eClientApplicationState == ClientApplicationState.OffLine)
            {
                MessageBox.Show(
                            Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_DisabledInOffLineMode,
                            Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_DisabledInOffLineMode,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // prima di tutto facciamo un update dei minuti
            UpdateMinutes();
            m_iMinuteCounter = 0;

            this.m_timTimer.Stop();

            // la mostriamo
            FormInserimentoManuale oFormInserimentoManuale = new FormInserimentoManuale();
            oFormInserimentoManuale.Attivita = m_oAttivitaAttuale;
            oFormInserimentoManuale.AttivitaHandler = m_oAttivitaHandler;
            oFormInserimentoManuale.AttivitaSviluppatoriHandler = m_oAttivitaSviluppatoriHandler;
            oFormInserimentoManuale.SviluppatoreAttuale = m_oSviluppatoreAttuale;
            oFormInserimentoManuale.TimeRecordsHandler = m_oTimeRecordsHandler;

            oFormInserimentoManuale.ShowDialog();

            // update del TimeRecord attuale
            if (m_oTimeRecordAttuale != null)
            {
                try
                {
                    // A failed reread is ignored and the old copy is kept.
                    m_oTimeRecordAttuale = (TimeRecord)m_oTimeRecordsHandler.Read(
                                                m_oTimeRecordAttuale.IdTimeRecord);
                }
                catch (Exception) { }
            }

            this.m_timTimer.Start();
        }
        
        // Mostra la form "About..."
        private void toolStripMenuItemAbout_Click(object sender, System.EventArgs e)
        {
            FormWTLClientAbout oForm = new FormWTLClientAbout();
            oForm.ShowDialog(this);
        }

        // Mostra la form del report giornate
        private void reportGiornateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Online only. The report form gets the current user and the handlers, and is disposed
            // once it closes.
            if (this.m_eClientApplicationState == ClientApplicationState.OffLine)
            {
                MessageBox.Show(
                                Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_DisabledInOffLineMode,
                                Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_DisabledInOffLineMode,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FormReportGiornate oForm = new FormReportGiornate();
            oForm.SviluppatoreAttuale = m_oSviluppatoreAttuale;
            oForm.CommesseHandler = this.m_oCommesseHandler;
            oForm.ProgettiHandler = this.m_oProgettiHandler;
            oForm.AttivitaHandler = this.m_oAttivitaHandler;
            oForm.TimeRecordsHandler = this.m_oTimeRecordsHandler;
            oForm.ShowDialog();
            oForm.Dispose();
        }

        // Apre il tool di amministrazione in base alla chiave di registro
        // utilizzata dalla setup
        private void adminToolToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Launches the path stored as ExePath under the admin registry key, using its own
            // folder as working directory. A missing key, an empty path or an exception shows one
            // warning. A non-admin user gets no message at all.
            bool bErrore = false;
            try
            {
                if (m_oSviluppatoreAttuale != null && m_oSviluppatoreAttuale.IsWTLAdmin)
                {
                    // Bisogna avere i permessi di accesso alle chiavi di registro (!)
                    RegistryKey oKey =
                            Registry.CurrentUser.OpenSubKey(
                                Program.s_sWTLAdminRegistryKey, true);

                    if (oKey == null)
                    {
                        bErrore = true;
                    }
                    else
                    {
                        string sExePath = (string) oKey.GetValue("ExePath");

                        if (!string.IsNullOrEmpty(sExePath))
                        {
                            ProcessStartInfo oInfo = new ProcessStartInfo();
                            oInfo.FileName = sExePath;
                            oInfo.WorkingDirectory = Path.GetDirectoryName(sExePath);

                            Process.Start(oInfo);
                        }
                        else
                        {
                            bErrore = true;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                bErrore = true;
                LogListener.Log("adminToolToolStripMenuItem_Click: Eccezione " + oEx.ToString());
            }

            if (bErrore)
            {
                MessageBox.Show(
                            Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_ErrLunchAdmin,
                            Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_ErrLunchAdmin,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Mostra la form di connessione al database
        private void dbConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormWTLConnect oForm = new FormWTLConnect();
            oForm.ConnectionString = Properties.Settings.Default.ConnectionString;
            oForm.MainWTLForm = this;
            if (oForm.ShowDialog() == DialogResult.OK)
            {
                // A changed string is saved, but the handlers keep the old one until the app
                // restarts, hence the restart warning.
                if (oForm.ConnectionString != Properties.Settings.Default.ConnectionString)
                {
                    Properties.Settings.Default.ConnectionString = oForm.ConnectionString;
                    Properties.Settings.Default.Save();

                    // bisognerebbe riavviare l'applicazione
                    MessageBox.Show(
                          Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_RiavvarePerConnectionString,
                          Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_RiavvarePerConnectionString,
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        // Mostra la guida
        private void m_miGuida_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file path comes from resources; failures are only logged.
                Process.Start(Properties.Resources.File_HelpWTLClient);
            }
            catch (Exception oEx)
            {
                LogListener.Log("Ecceziona nel tentativo di mostrare la guida: "
                                + oEx.ToString(), LogLevels.Error);
            }
        }

        // Aggiorna l'elenco delle attività dal db
        private void m_btnRefreshActivities_Click(object sender, EventArgs e)
        {
            // Online only; rebuilds the combo and the menu. The combo loses its selection, but
            // m_oAttivitaAttuale is kept.
            if (this.m_eClientApplicationState == ClientApplicationState.OffLine)
            {
                MessageBox.Show(Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_DisabledInOffLineMode,
                                Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_DisabledInOffLineMode,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ReadAttivitaList();
        }

        // Esegue un cambio di stato dell'applicazione secondo il diagramma di stato
        private void ChangeApplicationState(
                        ClientApplicationState oOldApplicationState, bool bOnLineMode)
        {
            // Transitions, keyed on the previous state. OnLineNoCache online goes to OnLineCache
            // and rebuilds the cache; OnLineNoCache offline throws. OnLineCache online stays and
            // refreshes the cache; OnLineCache offline becomes OffLine. OffLine online replays the
            // cached rows and goes to OnLineCache; OffLine offline loads the cache file. The two
            // transitions that keep the state do not save settings, and an unknown value changes
            // nothing.
            switch (oOldApplicationState)
            {
                case ClientApplicationState.OnLineNoCache:
                    // if we are on line we become on line cached;
                    // we cannot go offline - no cache exists right now!
                    if (bOnLineMode)
                    {
                        this.UpdateClientCache();
                        m_eClientApplicationState = ClientApplicationState.OnLineCache;
                        Properties.Settings.Default.ApplicationState
                            = (int)this.ClientApplicationState;
                        Properties.Settings.Default.Save();
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException(
                            "oOldApplicationState", 
                            "Transazione di stato impossibile: stato OnLineNoCache evento OffLine");
                    }
                    break;
                case ClientApplicationState.OnLineCache:

                    // we are none the less on line
                    // we decide if we want to keep the cache 
                    // or update and unload it

                    if (bOnLineMode)
                    {
                        // go ahead! we are on line and in cached mode
                        // but we want to know if we need to update the cache
                        m_eClientApplicationState = ClientApplicationState.OnLineCache;
                        this.UpdateClientCache();
                    }
                    else
                    {
                        // Don't forget - we are going off line
                        m_eClientApplicationState = ClientApplicationState.OffLine;
                        Properties.Settings.Default.ApplicationState
                            = (int)this.ClientApplicationState;
                        Properties.Settings.Default.Save();
                    }
                    break;
                case ClientApplicationState.OffLine:

                    // we are none the less still off line
                    // we decide if we want to keep the cache or update and unload

                    if (bOnLineMode)
                    {
                        // Set the state to OnLineCache
                        m_eClientApplicationState = ClientApplicationState.OnLineCache;

                        // we are acutally preparing to go back online
                        // and we should not only update the cache
                        // but also flush it if and when there is anything to flush
                        this.SerializeClientCache();
                        // The replay must come first so the recorded rows reach the database.
                        // UpdateClientCache then writes the cache file with RecordedRows already
                        // cleared.
                        this.UpdateClientCache();

                        // The statics that need a mutually safe assignment
                        Properties.Settings.Default.ApplicationState
                            = (int)this.ClientApplicationState;
                        Properties.Settings.Default.Save();
                    }
                    else
                    {
                        // Set the state to OffLine
                        m_eClientApplicationState = ClientApplicationState.OffLine;

                        // load the cache from file
                        this.LoadClientCache();
                    }
                    break;
            }
        }

        private string GetCacheFilePath()
        {
            // wtlclient.cache sits beside the executable, or in the deployment data directory for
            // network deployments.
            string sCachePath = @"\wtlclient.cache";

            string sExePath = Path.GetDirectoryName(Application.ExecutablePath);
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                sExePath = ApplicationDeployment.CurrentDeployment.DataDirectory;
            }

            string sPath = sExePath + sCachePath;

            return sPath;
        }

        /// <summary>
        /// Fills the cache with the current user and, for each cached activity item, the full
        /// Attivita read from the database, then writes the file. It reads ElencoAttivitaItems,
        /// which ReadAttivitaList fills online, so it must run after that method.
        /// </summary>
        private void UpdateClientCache()
        {
            // Popola la cache, per l'utente corrente
            this.m_oClientCache.Sviluppatore = this.m_oSviluppatoreAttuale;

            Attivita oAttivitaTrovata;
            foreach (IdBusinessItem oItem in this.m_oClientCache.ElencoAttivitaItems)
            {
                oAttivitaTrovata = (Attivita)this.m_oAttivitaHandler.Read(oItem.ItemId);

                if (oAttivitaTrovata != null)
                {
                    this.m_oClientCache.ElencoAttivita.Add(oAttivitaTrovata);
                }
            }

            SaveClientCache();
        }        

        private void SaveClientCache()
        {
            // Write errors are logged as warnings and not rethrown, so offline minutes may then
            // exist only in memory.
            string sPath = GetCacheFilePath();

            try
            {
                SerializationUtils.SerializeObject(this.m_oClientCache, sPath, false);
            }
            catch (Exception oEx)
            {
                LogListener.Log(
                        "Eccezione nella scrittura della cache: " + oEx.ToString(),
                        LogLevels.Warning);
            }
        }

        private void LoadClientCache()
        {
            // Replaces the in-memory cache with the file contents when the file exists; a missing
            // file or a read error keeps the current instance. The type to read comes from the
            // current instance, so it has to be non-null here.
            string sPath = GetCacheFilePath();

            if (File.Exists(sPath))
            {
                try
                {
                    this.m_oClientCache =
                        (WorkTrackerLite.BusinessLayer.ClientCache.ClientCache)SerializationUtils.DeSerializeObject(
                                                sPath, this.m_oClientCache.GetType(), false);
                }
                catch (Exception oEx)
                {
                    LogListener.Log(
                        "Eccezione nella lettura della cache: " + oEx.ToString(),
                        LogLevels.Warning);
                }
            }
        }

        /// <summary>
        /// Replays offline rows into the database after reloading the cache file. Each recorded row
        /// gets an AttivitaSviluppatore for its activity, the cached user's current Retribuzione
        /// and its user, found or created. The row's minutes then go into that day's TimeRecord,
        /// added to an existing one or in a new one. RecordedRows is cleared in memory only; the
        /// caller writes the file afterwards.
        /// </summary>
        private void SerializeClientCache()
        {
            this.LoadClientCache();
            
            // Se non riesco a caricare la cache segnalo e ritorno silenzioso
            if (m_oClientCache == null)
            {
                LogListener.Log(
                    "E' stato impossible caricare la cache: non posso serializzare ",
                    LogLevels.Critical);
                return;
            }

            foreach (ClientCacheRow oRow in this.m_oClientCache.RecordedRows)
            {
                List<AttivitaSviluppatore> oList =
                    this.m_oAttivitaSviluppatoriHandler.GetByAttivitaRetribuzioneSviluppatore(
                        oRow.IdAttivita, 
                        this.m_oClientCache.Sviluppatore.GetRetribuzioneAttuale().IdRetribuzione, 
                        oRow.IdSviluppatore);

                if (oList == null || oList.Count == 0)
                {
                    // Non esiste l'Attività Sviluppatore, quindi la devo creare ed associarvi il time Record.
                    AttivitaSviluppatore oAttivitaSviluppatore = new AttivitaSviluppatore();
                    oAttivitaSviluppatore = new AttivitaSviluppatore();
                    oAttivitaSviluppatore.IdAttivita =
                                                oRow.IdAttivita;
                    oAttivitaSviluppatore.IdRetribuzione =
                                this.m_oClientCache.Sviluppatore.GetRetribuzioneAttuale().IdRetribuzione;
                    oAttivitaSviluppatore.IdSviluppatore =
                                                oRow.IdSviluppatore;
                    oAttivitaSviluppatore.MinutiImpiegati = oRow.Minuti;

                    oAttivitaSviluppatore.State = EntityState.New;
                    this.m_oAttivitaSviluppatoriHandler.Create(oAttivitaSviluppatore);

                    if (oAttivitaSviluppatore != null)
                    {
                        oList.Add(oAttivitaSviluppatore);
                    }
                }

                if (oList != null && oList.Count > 0)
                {
                    TimeRecord oTimeRecord = null;
                    List<TimeRecord> oTimeRecordsList =
                        this.m_oTimeRecordsHandler.GetListByAttivitaSviluppatoreData(
                            oList[0].EntityId, oRow.Date);

                    // A row of 45 minutes for a date whose record already holds 60 leaves 105 on
                    // that record.
                    if (oTimeRecordsList.Count > 0)
                    {
                        oTimeRecord = oTimeRecordsList[0];
                        oTimeRecord.MinutiImpiegati += oRow.Minuti;
                        oTimeRecord.Modify();
                        this.m_oTimeRecordsHandler.Update(oTimeRecord);
                    }
                    else
                    {   
                        oTimeRecord = new TimeRecord();
                        oTimeRecord.Data = oRow.Date;
                        oTimeRecord.MinutiImpiegati = oRow.Minuti;
                        oTimeRecord.IdAttivitaSviluppatori = oList[0].EntityId;

                        oTimeRecord.State = EntityState.New;
                        this.m_oTimeRecordsHandler.Create(oTimeRecord);
                    }
                }
            }

            this.m_oClientCache.RecordedRows.Clear();
        }

        private void m_llActivatePro_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link label goes through the same handler as the menu item.
            m_miActivatePRO_Click(sender, new EventArgs());
        }

        private void m_miActivatePRO_Click(object sender, EventArgs e)
        {
            // Activation with the form allowed. On success the PRO controls are hidden, the title
            // is reset with the version, and the list is reread online so the six-item cap no
            // longer applies.
            if (this.CheckSoftwareActivation(true))
            {
                MessageBox.Show(
                        Properties.Resources.FormWorkTrackerLiteClient_Msg_Text_ActivationSuccess,
                        Properties.Resources.FormWorkTrackerLiteClient_Msg_Title_ActivationSuccess,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.m_miActivatePRO.Visible = false;
                this.m_llActivatePro.Visible = false;
                Program.SoftwareActivated = true;
                this.Text = "Work Tracker Lite Client v." + Application.ProductVersion;

                if (this.m_eClientApplicationState != ClientApplicationState.OffLine)
                {
                    ReadAttivitaList();
                }
            }
        }

        private void m_miInterruptLunchBreak_Click(object sender, EventArgs e)
        {
            // The break stays interrupted for the rest of the process; the menu item is hidden and
            // the tooltip leaves its lunch state.
            m_bLunchBreakInterrupted = true;
            m_miInterruptLunchBreak.Visible = false;

            AggiornaTestoTooltipTrayAreaIcon();
        }

        private void m_bcDescriptionPanel_HeaderClick(object sender, EventArgs e)
        {
            // Toggles the details panel. When opening, the Y position and width are saved and put
            // back around the state change and UpdateDetailsInfo, so only the height follows the
            // open state.
            if (this.m_bcDescriptionPanel.CurrentState
                == BorderContainer.BorderContainer.ResizeType.Minimized)
            {
                
                // Store the old Location
                int iOldLocationY = this.m_bcDescriptionPanel.Location.Y;
                int iOldSizeWidth = this.m_bcDescriptionPanel.Size.Width;

                this.m_bcDescriptionPanel.CurrentState
                    = BorderContainer.BorderContainer.ResizeType.Open;
                this.m_bcDescriptionPanel.HeaderImage
                    = Properties.Resources.navigate_up2;

                UpdateDetailsInfo();

                
                // Re-Store the old Location
                this.m_bcDescriptionPanel.Location =
                    new Point(this.m_bcDescriptionPanel.Location.X, iOldLocationY);
                this.m_bcDescriptionPanel.Size =
                    new Size(iOldSizeWidth, this.m_bcDescriptionPanel.Size.Height);
            }
            else
            {
                this.m_bcDescriptionPanel.CurrentState
                    = BorderContainer.BorderContainer.ResizeType.Minimized;
                this.m_bcDescriptionPanel.HeaderImage
                    = Properties.Resources.navigate_down2;
            }
        }

        private void m_btnUpdateDescription_Click(object sender, EventArgs e)
        {
            // Aggiorna lo stato
            if (m_eClientApplicationState == ClientApplicationState.OnLineCache
                || m_eClientApplicationState == ClientApplicationState.OnLineNoCache)
            {
                // Online only. The description is stored on the current TimeRecord and written
                // together with the pending minutes by UpdateMinutes; the pending count is zeroed
                // after that.
                if (m_oTimeRecordAttuale != null)
                {
                    m_oTimeRecordAttuale.Descrizione = this.m_txtTimeRecordDescription.Text;
                    UpdateMinutes();
                    m_iMinuteCounter = 0;
                }
            }
        }

        private void UpdateDetailsInfo()
        {
            // Online it fills the details panel from the current TimeRecord; with no record, or
            // while OffLine, the fields are disabled and emptied. Only opening the panel calls it,
            // so the minute figure is a snapshot from that moment.
            if (m_eClientApplicationState == ClientApplicationState.OnLineCache
                || m_eClientApplicationState == ClientApplicationState.OnLineNoCache)
            {
                if (m_oTimeRecordAttuale == null)
                {
                    this.m_txtTimeRecordDescription.Enabled = false;
                    this.m_lblDetails.Text = "";
                    this.m_btnUpdateDescription.Enabled = false;
                    return;
                }

                this.m_txtTimeRecordDescription.Enabled = true;
                this.m_btnUpdateDescription.Enabled = true;
                this.m_txtTimeRecordDescription.Text = m_oTimeRecordAttuale.Descrizione;
                this.m_lblDetails.Text = 
                    Properties.Resources.FormWorkTrackerLiteClient_DetailsLabel + 
                    AttivitaSviluppatore.FormatMinutes(m_iTotalMinuteCounter);
            }
            else
            {
                if (m_eClientApplicationState == ClientApplicationState.OffLine)
                {
                    this.m_txtTimeRecordDescription.Enabled = false;
                    this.m_lblDetails.Text = "";
                    this.m_btnUpdateDescription.Enabled = false;

                    this.m_lblDetails.Text = "";
                }
            }
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // The border is removed when the pointer leaves, undoing MouseEnter.
            pictureBox1.BorderStyle = BorderStyle.None;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // A single border shows while the pointer is over the logo.
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the product web page with the default handler; any failure is ignored.
                Process.Start(@"http://www.product-site.example");
            }
            catch { }
        }

        #endregion

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Container for the non-visual components (tray icon, context menu, timer, error
        /// provider); Dispose frees them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tray icon; FormClosing disposes it directly so it leaves the tray when the process ends.
        /// </summary>
        private System.Windows.Forms.NotifyIcon m_niWorkTrackerLiteClient;
        private System.Windows.Forms.ToolStripMenuItem m_miStart;
        private System.Windows.Forms.ToolStripMenuItem m_miStop;
        private System.Windows.Forms.Button m_btnStart;
        private System.Windows.Forms.Button m_btnStop;
        private System.Windows.Forms.Label m_lblNome;
        private System.Windows.Forms.ComboBox m_cmbAttivita;
        private System.Windows.Forms.Label m_lblAttivita;
        private System.Windows.Forms.ToolStripSeparator m_tssFirst;
        private System.Windows.Forms.ToolStripSeparator m_tssSecond;
        private System.Windows.Forms.ToolStripMenuItem m_miEsci;
        /// <summary>
        /// Ticks every 60000 ms; every minute count in this form depends on that interval.
        /// </summary>
        private System.Windows.Forms.Timer m_timTimer;
        private System.Windows.Forms.Button m_btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem comandiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem segnalazioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opzioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_miAbilitaAutoRun;
        private System.Windows.Forms.ToolStripMenuItem opzioniToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem inserimentoManualeToolStripMenuItem;
        private System.Windows.Forms.ErrorProvider m_epErrorProvider;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem reportGiornateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_miGuida;
        private System.Windows.Forms.Button m_btnRefreshActivities;
        private System.Windows.Forms.LinkLabel m_llActivatePro;
        private System.Windows.Forms.ToolStripMenuItem m_miActivatePRO;
        private System.Windows.Forms.ToolStripMenuItem m_miInterruptLunchBreak;
        private System.Windows.Forms.ToolStripMenuItem dbConnectionToolStripMenuItem;
        private BorderContainer.BorderContainer m_bcDescriptionPanel;
        private System.Windows.Forms.Label m_lblDescription;
        private System.Windows.Forms.Label m_lblDetails;
        private System.Windows.Forms.Button m_btnUpdateDescription;
        private System.Windows.Forms.TextBox m_txtTimeRecordDescription;

        /// <summary>
        /// Libera le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components first, then the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The tray menu gets its six fixed items here in the order
        /// ReadAttivitaList depends on, the timer interval is set to one minute, and every event
        /// handler of this form is wired to its control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWorkTrackerLiteClient));
            this.m_niWorkTrackerLiteClient = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_cxmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_miStart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miStop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tssFirst = new System.Windows.Forms.ToolStripSeparator();
            this.m_tssSecond = new System.Windows.Forms.ToolStripSeparator();
            this.m_miEsci = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miInterruptLunchBreak = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnStart = new System.Windows.Forms.Button();
            this.m_btnStop = new System.Windows.Forms.Button();
            this.m_lblNome = new System.Windows.Forms.Label();
            this.m_cmbAttivita = new System.Windows.Forms.ComboBox();
            this.m_lblAttivita = new System.Windows.Forms.Label();
            this.m_timTimer = new System.Windows.Forms.Timer(this.components);
            this.m_btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.comandiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opzioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miAbilitaAutoRun = new System.Windows.Forms.ToolStripMenuItem();
            this.opzioniToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.inserimentoManualeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportGiornateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dbConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miActivatePRO = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miGuida = new System.Windows.Forms.ToolStripMenuItem();
            this.segnalazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.m_epErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_btnRefreshActivities = new System.Windows.Forms.Button();
            this.m_llActivatePro = new System.Windows.Forms.LinkLabel();
            this.m_bcDescriptionPanel = new BorderContainer.BorderContainer();
            this.m_lblDetails = new System.Windows.Forms.Label();
            this.m_txtTimeRecordDescription = new System.Windows.Forms.TextBox();
            this.m_lblDescription = new System.Windows.Forms.Label();
            this.m_btnUpdateDescription = new System.Windows.Forms.Button();
            this.m_cxmMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).BeginInit();
            this.m_bcDescriptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_niWorkTrackerLiteClient
            // 
            resources.ApplyResources(this.m_niWorkTrackerLiteClient, "m_niWorkTrackerLiteClient");
            this.m_niWorkTrackerLiteClient.ContextMenuStrip = this.m_cxmMenu;
            this.m_niWorkTrackerLiteClient.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_niWorkTrackerLiteClient_MouseClick);
            this.m_niWorkTrackerLiteClient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_niWorkTrackerLiteClient_MouseDoubleClick);
            // 
            // m_cxmMenu
            // 
            this.m_cxmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miStart,
            this.m_miStop,
            this.m_tssFirst,
            this.m_tssSecond,
            this.m_miEsci,
            this.m_miInterruptLunchBreak});
            this.m_cxmMenu.Name = "m_cxmMenu";
            resources.ApplyResources(this.m_cxmMenu, "m_cxmMenu");
            // 
            // m_miStart
            // 
            this.m_miStart.Name = "m_miStart";
            resources.ApplyResources(this.m_miStart, "m_miStart");
            this.m_miStart.Click += new System.EventHandler(this.m_miStart_Click);
            // 
            // m_miStop
            // 
            this.m_miStop.Name = "m_miStop";
            resources.ApplyResources(this.m_miStop, "m_miStop");
            this.m_miStop.Click += new System.EventHandler(this.m_miStop_Click);
            // 
            // m_tssFirst
            // 
            this.m_tssFirst.Name = "m_tssFirst";
            resources.ApplyResources(this.m_tssFirst, "m_tssFirst");
            // 
            // m_tssSecond
            // 
            this.m_tssSecond.Name = "m_tssSecond";
            resources.ApplyResources(this.m_tssSecond, "m_tssSecond");
            // 
            // m_miEsci
            // 
            this.m_miEsci.Name = "m_miEsci";
            resources.ApplyResources(this.m_miEsci, "m_miEsci");
            this.m_miEsci.Click += new System.EventHandler(this.m_miEsci_Click);
            // 
            // m_miInterruptLunchBreak
            // 
            this.m_miInterruptLunchBreak.Name = "m_miInterruptLunchBreak";
            resources.ApplyResources(this.m_miInterruptLunchBreak, "m_miInterruptLunchBreak");
            this.m_miInterruptLunchBreak.Click += new System.EventHandler(this.m_miInterruptLunchBreak_Click);
            // 
            // m_btnStart
            // 
            resources.ApplyResources(this.m_btnStart, "m_btnStart");
            this.m_btnStart.Image = Properties.Resources.player_play;
            this.m_btnStart.Name = "m_btnStart";
            this.m_btnStart.UseVisualStyleBackColor = true;
            this.m_btnStart.Click += new System.EventHandler(this.m_btnStart_Click);
            // 
            // m_btnStop
            // 
            resources.ApplyResources(this.m_btnStop, "m_btnStop");
            this.m_btnStop.Image = Properties.Resources.player_pause;
            this.m_btnStop.Name = "m_btnStop";
            this.m_btnStop.UseVisualStyleBackColor = true;
            this.m_btnStop.Click += new System.EventHandler(this.m_btnStop_Click);
            // 
            // m_lblNome
            // 
            resources.ApplyResources(this.m_lblNome, "m_lblNome");
            this.m_lblNome.Name = "m_lblNome";
            // 
            // m_cmbAttivita
            // 
            resources.ApplyResources(this.m_cmbAttivita, "m_cmbAttivita");
            this.m_cmbAttivita.FormattingEnabled = true;
            this.m_cmbAttivita.Name = "m_cmbAttivita";
            this.m_cmbAttivita.SelectedIndexChanged += new System.EventHandler(this.m_cmbAttivita_SelectedIndexChanged);
            // 
            // m_lblAttivita
            // 
            resources.ApplyResources(this.m_lblAttivita, "m_lblAttivita");
            this.m_lblAttivita.Name = "m_lblAttivita";
            // 
            // m_timTimer
            // 
            this.m_timTimer.Interval = 60000;
            this.m_timTimer.Tick += new System.EventHandler(this.m_timTimer_Tick);
            // 
            // m_btnExit
            // 
            resources.ApplyResources(this.m_btnExit, "m_btnExit");
            this.m_btnExit.Image = Properties.Resources.exit;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Properties.Resources.fologomini;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comandiToolStripMenuItem,
            this.opzioniToolStripMenuItem,
            this.toolStripMenuItem1});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // comandiToolStripMenuItem
            // 
            this.comandiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.esciToolStripMenuItem});
            this.comandiToolStripMenuItem.Name = "comandiToolStripMenuItem";
            resources.ApplyResources(this.comandiToolStripMenuItem, "comandiToolStripMenuItem");
            // 
            // startToolStripMenuItem
            // 
            resources.ApplyResources(this.startToolStripMenuItem, "startToolStripMenuItem");
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // esciToolStripMenuItem
            // 
            resources.ApplyResources(this.esciToolStripMenuItem, "esciToolStripMenuItem");
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // opzioniToolStripMenuItem
            // 
            this.opzioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miAbilitaAutoRun,
            this.opzioniToolStripMenuItem1,
            this.inserimentoManualeToolStripMenuItem,
            this.reportGiornateToolStripMenuItem,
            this.adminToolToolStripMenuItem,
            this.dbConnectionToolStripMenuItem});
            this.opzioniToolStripMenuItem.Name = "opzioniToolStripMenuItem";
            resources.ApplyResources(this.opzioniToolStripMenuItem, "opzioniToolStripMenuItem");
            // 
            // m_miAbilitaAutoRun
            // 
            this.m_miAbilitaAutoRun.Name = "m_miAbilitaAutoRun";
            resources.ApplyResources(this.m_miAbilitaAutoRun, "m_miAbilitaAutoRun");
            this.m_miAbilitaAutoRun.Click += new System.EventHandler(this.abilitaAutoRunToolStripMenuItem_Click);
            // 
            // opzioniToolStripMenuItem1
            // 
            resources.ApplyResources(this.opzioniToolStripMenuItem1, "opzioniToolStripMenuItem1");
            this.opzioniToolStripMenuItem1.Name = "opzioniToolStripMenuItem1";
            this.opzioniToolStripMenuItem1.Click += new System.EventHandler(this.opzioniToolStripMenuItem1_Click);
            // 
            // inserimentoManualeToolStripMenuItem
            // 
            resources.ApplyResources(this.inserimentoManualeToolStripMenuItem, "inserimentoManualeToolStripMenuItem");
            this.inserimentoManualeToolStripMenuItem.Name = "inserimentoManualeToolStripMenuItem";
            this.inserimentoManualeToolStripMenuItem.Click += new System.EventHandler(this.inserimentoManualeToolStripMenuItem_Click);
            // 
            // reportGiornateToolStripMenuItem
            // 
            resources.ApplyResources(this.reportGiornateToolStripMenuItem, "reportGiornateToolStripMenuItem");
            this.reportGiornateToolStripMenuItem.Name = "reportGiornateToolStripMenuItem";
            this.reportGiornateToolStripMenuItem.Click += new System.EventHandler(this.reportGiornateToolStripMenuItem_Click);
            // 
            // adminToolToolStripMenuItem
            // 
            resources.ApplyResources(this.adminToolToolStripMenuItem, "adminToolToolStripMenuItem");
            this.adminToolToolStripMenuItem.Name = "adminToolToolStripMenuItem";
            this.adminToolToolStripMenuItem.Click += new System.EventHandler(this.adminToolToolStripMenuItem_Click);
            // 
            // dbConnectionToolStripMenuItem
            // 
            resources.ApplyResources(this.dbConnectionToolStripMenuItem, "dbConnectionToolStripMenuItem");
            this.dbConnectionToolStripMenuItem.Name = "dbConnectionToolStripMenuItem";
            this.dbConnectionToolStripMenuItem.Click += new System.EventHandler(this.dbConnectionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miActivatePRO,
            this.m_miGuida,
            this.segnalazioniToolStripMenuItem,
            this.toolStripMenuItemAbout});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // m_miActivatePRO
            // 
            resources.ApplyResources(this.m_miActivatePRO, "m_miActivatePRO");
            this.m_miActivatePRO.Name = "m_miActivatePRO";
            this.m_miActivatePRO.Click += new System.EventHandler(this.m_miActivatePRO_Click);
            // 
            // m_miGuida
            // 
            resources.ApplyResources(this.m_miGuida, "m_miGuida");
            this.m_miGuida.Name = "m_miGuida";
            this.m_miGuida.Click += new System.EventHandler(this.m_miGuida_Click);
            // 
            // segnalazioniToolStripMenuItem
            // 
            resources.ApplyResources(this.segnalazioniToolStripMenuItem, "segnalazioniToolStripMenuItem");
            this.segnalazioniToolStripMenuItem.Name = "segnalazioniToolStripMenuItem";
            this.segnalazioniToolStripMenuItem.Click += new System.EventHandler(this.segnalazioniToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAbout
            // 
            resources.ApplyResources(this.toolStripMenuItemAbout, "toolStripMenuItemAbout");
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // m_epErrorProvider
            // 
            this.m_epErrorProvider.ContainerControl = this;
            // 
            // m_btnRefreshActivities
            // 
            resources.ApplyResources(this.m_btnRefreshActivities, "m_btnRefreshActivities");
            this.m_btnRefreshActivities.Image = Properties.Resources.reload;
            this.m_btnRefreshActivities.Name = "m_btnRefreshActivities";
            this.m_btnRefreshActivities.UseVisualStyleBackColor = true;
            this.m_btnRefreshActivities.Click += new System.EventHandler(this.m_btnRefreshActivities_Click);
            // 
            // m_llActivatePro
            // 
            resources.ApplyResources(this.m_llActivatePro, "m_llActivatePro");
            this.m_llActivatePro.Name = "m_llActivatePro";
            this.m_llActivatePro.TabStop = true;
            this.m_llActivatePro.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llActivatePro_LinkClicked);
            // 
            // m_bcDescriptionPanel
            // 
            resources.ApplyResources(this.m_bcDescriptionPanel, "m_bcDescriptionPanel");
            this.m_bcDescriptionPanel.BorderDetails.HeaderDetails.ActivationMenu.Name = "";
            this.m_bcDescriptionPanel.BorderDetails.HeaderDetails.MouseOverColor = "191, 217, 219";
            this.m_bcDescriptionPanel.BorderDetails.HeaderDetails.Text = "Dettagli";
            this.m_bcDescriptionPanel.Controls.Add(this.m_lblDetails);
            this.m_bcDescriptionPanel.Controls.Add(this.m_txtTimeRecordDescription);
            this.m_bcDescriptionPanel.Controls.Add(this.m_lblDescription);
            this.m_bcDescriptionPanel.Controls.Add(this.m_btnUpdateDescription);
            this.m_bcDescriptionPanel.CurrentState = BorderContainer.BorderContainer.ResizeType.Minimized;
            this.m_bcDescriptionPanel.HeaderImage = ((System.Drawing.Image)(resources.GetObject("m_bcDescriptionPanel.HeaderImage")));
            this.m_bcDescriptionPanel.HeaderImageAlignment = BorderContainer.BorderContainer.HeaderAlignmentType.Right;
            this.m_bcDescriptionPanel.Name = "m_bcDescriptionPanel";
            this.m_bcDescriptionPanel.OpenRectangle = new System.Drawing.Rectangle(1, 84, 343, 76);
            this.m_bcDescriptionPanel.HeaderClick += new BorderContainer.BorderContainer.HeaderClickEventHandler(this.m_bcDescriptionPanel_HeaderClick);
            // 
            // m_lblDetails
            // 
            resources.ApplyResources(this.m_lblDetails, "m_lblDetails");
            this.m_lblDetails.Name = "m_lblDetails";
            // 
            // m_txtTimeRecordDescription
            // 
            resources.ApplyResources(this.m_txtTimeRecordDescription, "m_txtTimeRecordDescription");
            this.m_txtTimeRecordDescription.Name = "m_txtTimeRecordDescription";
            // 
            // m_lblDescription
            // 
            resources.ApplyResources(this.m_lblDescription, "m_lblDescription");
            this.m_lblDescription.Name = "m_lblDescription";
            // 
            // m_btnUpdateDescription
            // 
            resources.ApplyResources(this.m_btnUpdateDescription, "m_btnUpdateDescription");
            this.m_btnUpdateDescription.Name = "m_btnUpdateDescription";
            this.m_btnUpdateDescription.UseVisualStyleBackColor = true;
            this.m_btnUpdateDescription.Click += new System.EventHandler(this.m_btnUpdateDescription_Click);
            // 
            // FormWorkTrackerLiteClient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_llActivatePro);
            this.Controls.Add(this.m_lblAttivita);
            this.Controls.Add(this.m_cmbAttivita);
            this.Controls.Add(this.m_lblNome);
            this.Controls.Add(this.m_btnRefreshActivities);
            this.Controls.Add(this.m_bcDescriptionPanel);
            this.Controls.Add(this.m_btnStart);
            this.Controls.Add(this.m_btnStop);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_btnExit);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormWorkTrackerLiteClient";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FormWorkTrackerLiteClient_Load);
            this.SizeChanged += new System.EventHandler(this.FormWorkTrackerLiteClient_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWorkTrackerLiteClient_FormClosing);
            this.m_cxmMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).EndInit();
            this.m_bcDescriptionPanel.ResumeLayout(false);
            this.m_bcDescriptionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
