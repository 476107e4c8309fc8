/*
 * The main admin MDI window forces the thread culture, points the app at a SQL Server Compact file
 * beside the executable, and decides at start-up who may use it. It records whether this is a
 * first run from the current user's WTLAdmin registry key, in m_bIsFirstRun. InitializeApplication
 * then looks up developer records for the current Windows user. Admins go straight in. Anyone else
 * must pass an "Admin" login dialog. On a first run, the current user is instead added as an admin
 * and the client is launched. Load checks the licence into Program.SoftwareActivated, fills the
 * status bar and navigation panes, and opens the HomePage window maximised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Utility;
using MiveRo.Framework.Business.EventArgs;
using mivero.windows.forms;
using mivero.windows.forms.CommonForms;
using MiveRo.Framework.Data;
using mivero.windows.forms.Forms;
using System.Security.Principal;
using mivero.Logger;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;
using System.Deployment.Application;
using Microsoft.Win32;

using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;

using MT.WindowsUI.NavigationPane;

namespace WorkTrackerLite
{
	public class FormWorkTrackerLite : FormMainAutoMDI
	{

        #region Membri

        /// <summary>
        /// Key passed to Encryptor when frmLogin_LoggingIn reads and writes the AdminPwd user
        /// setting.
        /// </summary>
        protected static string s_sEncrytporKey = "<ENCRYPTOR_KEY>";
        /// <summary>
        /// Set in the constructor from IsFirstRun, possibly raised in InitializeApplication, and
        /// read by the handler that cancels the connection-string form.
        /// </summary>
        private bool m_bIsFirstRun = false;

        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip m_ssStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel m_tsslStatus;
        private System.Windows.Forms.ToolStripStatusLabel m_tsslMiveRo;
        private System.Windows.Forms.ToolStripStatusLabel m_tsslVersion;
        private System.Windows.Forms.ToolStripStatusLabel m_tsslAttiva;
        private CtrlRegistryLinks m_ctrlRegLinks;
        private MT.WindowsUI.NavigationPane.NavigateBar navigateBar1;
        private MT.WindowsUI.NavigationPane.NavigateBarButton m_nbbAnagrafiche;
        private MT.WindowsUI.NavigationPane.NavigateBarButton m_nbbReports;
        private MT.WindowsUI.NavigationPane.NavigateBarButton m_nbbTools;

        #endregion

        #region Costruttore

        public FormWorkTrackerLite()
        {
            // Any culture other than LCID 1040 is replaced by LCID 2057, for both formatting and
            // UI resource lookup, before any resource string is read below.
            if (Thread.CurrentThread.CurrentCulture.LCID != 1040)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(2057);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(2057);
            }
			InitializeComponent();

			// Static message fields on other classes are filled from resources here, so their
			// messages are set before any validation runs.
			FormDbHandlerInstall.s_sGeneralHelpFilePath = WorkTrackerLite.Properties.Resources.File_HelpWTLInstall;
			ClienteValidator.m_sRagioneSocialeEsistente = WorkTrackerLite.Properties.Resources.Cliente_Warning_RagioneSocialeEsitente;

            m_bIsFirstRun = IsFirstRun();
			// The database is always the Compact file under CompactDb next to the executable, e.g.
			// an exe in C:\Apps\Wtl gives Data Source=C:\Apps\Wtl\CompactDb\wtlcompact.sdf.
			AppConfiguration.Current.ConnectionString = "Data Source=" + Path.GetDirectoryName(Application.ExecutablePath) + "\\CompactDb\\wtlcompact.sdf;Persist Security Info=False;";
            // On a first run the handler cancels the base form's connection-string prompt, so the
            // fixed Compact path above is kept.
            OpeningConnectionStringForm += new EventHandler<NullableEventArgs>(FormWorkTrackerLite_OpeningConnectionStringForm);
        }

        #endregion

        private void FormWorkTrackerLite_Load(object sender, EventArgs e)
        {
            // Only checks the licence here (false means no activation form is shown); the result
            // drives the title, the version label and the visibility of the clickable activate
            // label.
            if (CheckSoftwareActivation(false) == false)
            {
                Program.SoftwareActivated = false;
            }
            else
            {
                Program.SoftwareActivated = true;
            }

            if (Program.SoftwareActivated == false)
            {
                // Appends the free-version suffix; oActivateSoftwareItem_Click later resets the
                // whole title rather than removing it.
                this.Text += WorkTrackerLite.Properties.Resources.Program_FREE_Version;
                m_tsslVersion.Text = WorkTrackerLite.Properties.Resources.Status_VersionFree;
                m_tsslAttiva.Visible = true;
            }
            else
            {
                m_tsslVersion.Text = WorkTrackerLite.Properties.Resources.Status_VersionPro;
                m_tsslAttiva.Visible = false;
            }
            // Each navigation button gets a fill-docked link control as its RelatedControl, and
            // the resource captions replace the designer captions.
            CtrlRegistryLinks ctrlRegLinks = new CtrlRegistryLinks();
            ctrlRegLinks.Dock = DockStyle.Fill;
            CtrlReportLinks ctrlReportLinks = new CtrlReportLinks();
            ctrlReportLinks.Dock = DockStyle.Fill;
            CtrlToolsLinks ctrlToolLinks = new CtrlToolsLinks();
            ctrlToolLinks.Dock = DockStyle.Fill;

            m_nbbAnagrafiche.Caption = WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_NavBar_Anagrafiche;
            m_nbbAnagrafiche.CaptionDescription = WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_NavBar_Anagrafiche;
            m_nbbReports.Caption = WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_NavBar_Report;
            m_nbbReports.CaptionDescription = WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_NavBar_Report;
            m_nbbTools.Caption = WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_NavBar_Tools;
            m_nbbTools.CaptionDescription = WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_NavBar_Tools;

            m_nbbAnagrafiche.RelatedControl = ctrlRegLinks;
            m_nbbReports.RelatedControl = ctrlReportLinks;
            m_nbbTools.RelatedControl = ctrlToolLinks;

            // The last click leaves the Anagrafiche button selected with its registry-links
            // control showing.
            m_nbbReports.PerformClick();
            m_nbbAnagrafiche.PerformClick();
            
            // Opens the command bound to "HomePage", then casts its UI object to FormChild to
            // maximise it; a non-FormChild object would make the cast throw.
            mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders["HomePage"].ActivateUIObject();
           ((FormChild)mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders["HomePage"].UIObject).WindowState = FormWindowState.Maximized;
            Invalidate(true);
        }

        /// <summary>
        /// Cancels the connection-string form only while m_bIsFirstRun is true; otherwise the event
        /// is left unchanged.
        /// </summary>
        private void FormWorkTrackerLite_OpeningConnectionStringForm(object sender, NullableEventArgs e)
		{
			if (m_bIsFirstRun)
			{
				e.Cancel = true;
			}
		}

        /// <summary>
        /// Counts as a first run when the WTLAdmin key under the current user's Software hive is
        /// missing, or when opening it for writing throws. WriteApplicationPathToRegistry creates
        /// that key, so later runs return false.
        /// </summary>
        protected override bool IsFirstRun()
        {
            try
            {
                RegistryKey oKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\MiveRo Software\\WTLAdmin", true);

                if (oKey == null)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return true;
            }
            return false;
        }

        protected override void InitializeApplication()
        {
            base.InitializeApplication();

			// Error and warning texts for the business entities come from resources, as in the
			// constructor.
			Sviluppatore.s_sErroreRetribuzioneAttuale = WorkTrackerLite.Properties.Resources.Sviluppatore_Errore_RetribuzioneAttuale;
			Sviluppatore.s_sWarningNoRetribuzioni = WorkTrackerLite.Properties.Resources.Sviluppatore_Warning_NoRetribuzioni;
			Commessa.s_sDataCommessaErrorMessage = WorkTrackerLite.Properties.Resources.Commessa_Errore_Data;
			Cliente.s_sErroreFormatoTelefono = WorkTrackerLite.Properties.Resources.Cliente_Errore_Telefono;

			WindowsIdentity oIdentity = WindowsIdentity.GetCurrent();
			WindowsPrincipal oPrincipal = new WindowsPrincipal(oIdentity);

			// An unauthenticated Windows identity gets an error box and the process exits with
			// code 0.
			if (oIdentity.IsAuthenticated == false)
			{
				MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_UserNotAuthorized, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_UserNotAuthorized, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
				Application.Exit();
				Environment.Exit(0);
			}

			SviluppatoriHandler oSviluppatoriHandler = (SviluppatoriHandler)EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName];
			List<Sviluppatore> oSviluppatori = new List<Sviluppatore>();
			// On a first run the database is not queried here, so oSviluppatori stays empty and
			// control goes to the else branch below. A query failure is logged and also leaves the
			// list empty.
			if (m_bIsFirstRun == false)
			{
				try
				{
					FormProgressBar.ShowProgress();
					oSviluppatori = oSviluppatoriHandler.GetByUtenteWindows(oPrincipal.Identity.Name);
				}
				catch (Exception ex)
				{
					LogListener.Log("Initialize Application: eccezione nella lettura dell'utente Windows " + ex.ToString(), LogLevels.errorLevel);
				}
				finally
				{
					FormProgressBar.HideProgress();
				}
			}

			if (oSviluppatori.Count > 0)
			{
				// Only the first record matching the Windows user name is checked for the admin
				// flag.
				Sviluppatore oSviluppatore = oSviluppatori[0];
				if (oSviluppatore.IsWTLAdmin == true)
				{
					SplashScreen.CloseForm();

					// Runs only on the first launch of a ClickOnce-deployed version, and only for
					// an admin.
					if (ApplicationDeployment.IsNetworkDeployed == true)
					{
						if (ApplicationDeployment.CurrentDeployment.IsFirstRun == true)
						{
							if (NeedsDbUpdate() == true)
							{
                                UpdateDb();
							}
						}
					}
				}
				else
				{
					// A matching user without the admin flag sees the not-authorised box, and may
					// still get in through the "Admin" login; cancelling it exits the process.
					MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_UserNotAuthorized, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_UserNotAuthorized, MessageBoxButtons.OK, MessageBoxIcon.Error);
					if (SuperUserLogin() == false)
					{
						Close();
						Application.Exit();
						Environment.Exit(0);
					}
					else
					{
						SplashScreen.CloseForm();
					}
				}
			}
			else
			{
				try
				{
					// Queries again without the progress bar, so a first run (where the query
					// above was skipped) also gets a lookup; a failure is logged and the list
					// stays empty.
					oSviluppatori = oSviluppatoriHandler.GetByUtenteWindows(oPrincipal.Identity.Name);
				}
				catch (Exception ex)
				{
					LogListener.Log("Initialize Application: eccezione nella lettura dell'utente Windows " + ex.ToString(), LogLevels.errorLevel);
				}

				// A Windows user with no developer record makes this a first run only when the
				// registry key is also missing.
				if (oSviluppatori.Count == 0 && IsFirstRun())
				{
					m_bIsFirstRun = true;
				}
				// No developer record on an ordinary run means the user must pass the "Admin"
				// login, or the process exits.
				if (m_bIsFirstRun == false)
				{
					if (SuperUserLogin() == false)
					{
						Close();
						Application.Exit();
						Environment.Exit(0);
						return ;
					}
				}
				if (m_bIsFirstRun == true)
				{
					SplashScreen.CloseForm();
					// A first run registers the current Windows user as an admin, then tries to
					// start the client one folder up. The regex strips the last path segment, e.g.
					// C:\Apps\WtlAdmin becomes C:\Apps, giving
					// C:\Apps\WtlClient\WorkTrackerLiteClient.exe with the "-autorun" argument.
					AddCurrentWindowsUserToWTL();
					try
					{
						Process.Start(Regex.Replace(Path.GetDirectoryName(Application.ExecutablePath), @"\\([^\\])+(\\)?$", "") + @"\WtlClient\WorkTrackerLiteClient.exe", "-autorun");
					}
					catch (Exception ex)
					{
						LogListener.Log("Impossibile avviare il client" + ex.ToString(), LogLevels.errorLevel);
					}
				}
			}
			// Runs on every path that reaches here, creating the WTLAdmin key that IsFirstRun
			// tests.
			WriteApplicationPathToRegistry();
            try
            {
                // Each item is inserted at index 0 of the last top-level menu's drop-down, so the
                // final order is activate (when not activated), installation help, help. If that
                // last item is not a ToolStripMenuItem, the cast yields null and the resulting
                // exception is logged.
                ToolStripMenuItem oHelpItem = new ToolStripMenuItem();
                oHelpItem.Text = WorkTrackerLite.Properties.Resources.MenuItem_Help;
                oHelpItem.Click += new EventHandler(oHelpItem_Click);
                (m_menuMainMenu.Items[m_menuMainMenu.Items.Count - 1] as ToolStripMenuItem).DropDownItems.Insert(0, oHelpItem);
                oHelpItem.Image = WorkTrackerLite.Properties.Resources.help;

                ToolStripMenuItem oInstallItem = new ToolStripMenuItem();
                oInstallItem.Text = WorkTrackerLite.Properties.Resources.MenuItem_InstallationHelp;
                oInstallItem.Click += new EventHandler(oInstallItem_Click);
                (m_menuMainMenu.Items[m_menuMainMenu.Items.Count - 1] as ToolStripMenuItem).DropDownItems.Insert(0, oInstallItem);
                oInstallItem.Image = WorkTrackerLite.Properties.Resources.help2;

                // Reads Program.SoftwareActivated as it stands when this method runs.
                if (Program.SoftwareActivated == false)
                {
                    ToolStripMenuItem oActivateSoftwareItem = new ToolStripMenuItem();
                    oActivateSoftwareItem.Text = WorkTrackerLite.Properties.Resources.MenuItem_ActivateSofware;
                    oActivateSoftwareItem.Click += new EventHandler(oActivateSoftwareItem_Click);
                    (m_menuMainMenu.Items[m_menuMainMenu.Items.Count - 1] as ToolStripMenuItem).DropDownItems.Insert(0, oActivateSoftwareItem);
                    oActivateSoftwareItem.Image = WorkTrackerLite.Properties.Resources.star2_yellow;
                }
            }
            catch (Exception ex)
            {
                LogListener.Log("Eccezione nel tentativo di aggiungere il menù Help " + ex.ToString(), LogLevels.errorLevel);
            }
        }

        protected override void CheckDatabase()
        {
        }

        private void TryInstallClient()
		{
			try
			{
				RegistryKey oKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\MiveRo Software\\WTLClient", true);

				if (oKey != null)
				{
					return;
				}
				if (MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_InstallClient, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_InstallClient, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Process.Start("http://downloads.example/deploy/WorkTrackerLiteClient/Setup.exe");
				}
			}
			catch
			{
			}
		}

		private void oInstallWizardItem_Click(object sender, EventArgs e)
		{
			InstallDb();
		}

		private bool NeedsDbUpdate()
		{
			bool bResult = false;

			return bResult;
		}

		/// <summary>
		/// Builds an admin developer whose Nome and UtenteWindows are both the Windows account
		/// name, so later GetByUtenteWindows lookups find this record.
		/// </summary>
		private void AddCurrentWindowsUserToWTL()
		{
			try
			{
				SviluppatoriHandler oHandler = (SviluppatoriHandler)EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName];
				Sviluppatore oSviluppatore = new Sviluppatore();

				WindowsIdentity oIdentity = WindowsIdentity.GetCurrent();
				oSviluppatore.Nome = oIdentity.Name;
				oSviluppatore.Cognome = "Admin";
				oSviluppatore.IsWTLAdmin = true;
				oSviluppatore.UtenteWindows = oIdentity.Name;
				oSviluppatore.State = EntityState.New;
				// The record gets one current pay entry, with start and end set to now and an
				// hourly rate of 20; both entities are marked New so Create inserts them together.
				Retribuzione oRetribuzione = new Retribuzione();
				oRetribuzione.DataInizio = DateTime.Now;
				oRetribuzione.DataFine = DateTime.Now;
				oRetribuzione.IsRetribuzioneAttuale = true;
				oRetribuzione.RetribuzioneOraria = 20;
				oRetribuzione.State = EntityState.New;
				oSviluppatore.Retribuzioni.Add(oRetribuzione);
				oHandler.Create(oSviluppatore);
				MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_AddedUser, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_AddedUser, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				LogListener.Log("AddCurrentUserToWTL: Eccezione " + ex.ToString());
				MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_AddUserError, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_AddUserError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void oActivateSoftwareItem_Click(object sender, EventArgs e)
		{
			// Passing true lets the activation check show its form; only a successful result
			// switches the title, label and Program.SoftwareActivated to the activated state.
			if (CheckSoftwareActivation(true) == true)
			{
				MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_ActivationSuccess, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_ActivationSuccess, MessageBoxButtons.OK, MessageBoxIcon.Information);
				Program.SoftwareActivated = true;
				// Rebuilds the title from the product version, dropping the free-version suffix
				// added in Load.
				this.Text = "Work Tracker Lite Admin v. " + Application.ProductVersion;
				m_tsslVersion.Text = WorkTrackerLite.Properties.Resources.Status_VersionPro;
				m_tsslAttiva.Visible = false;
			}
		}

		private void oSQLInstallItem_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(WorkTrackerLite.Properties.Resources.File_HelpSQLInstall);
			}
			catch (Exception ex)
			{
				LogListener.Log("Eccezione nel tentativo di mostrare la guida: " + ex.ToString(), LogLevels.errorLevel);
			}
		}

		private void oInstallItem_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(WorkTrackerLite.Properties.Resources.File_HelpWTLInstall);
			}
			catch (Exception ex)
			{
				LogListener.Log("Eccezione nel tentativo di mostrare la guida: " + ex.ToString(), LogLevels.errorLevel);
			}
		}

		private void oUpdateDbItem_Click(object sender, EventArgs e)
		{
			if (NeedsDbUpdate() == true)
			{
				UpdateDb();
			}
			else
			{
				MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_NoNeedUpdate, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_NoNeedUpdate, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void oConnectionStringItem_Click(object sender, EventArgs e)
		{
			FormConnect oFormConnect = CreateFormConnect();
			oFormConnect.ConnectionString = AppConfiguration.Current.ConnectionString;

			if (oFormConnect.ShowDialog() == DialogResult.OK)
			{
				if (oFormConnect.ConnectionString != AppConfiguration.Current.ConnectionString)
				{
					SaveConnectionStringToAppConfig();
					MessageBox.Show(WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Text_RiavvarePerConnectionString, WorkTrackerLite.Properties.Resources.FormWorkTrackerLite_Msg_Title_RiavvarePerConnectionString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

        private void oHelpItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(WorkTrackerLite.Properties.Resources.File_HelpWTLAdmin);
            }
            catch (Exception ex)
            {
                LogListener.Log("Ecceziona nel tentativo di mostrare la guida: " + ex.ToString(), LogLevels.errorLevel);
            }
        }

        private void UpdateDb()
        {
		}

		/// <summary>
		/// Stores where the admin app can be launched from, under the ExePath value of the WTLAdmin
		/// key, creating the key if needed.
		/// </summary>
		private void WriteApplicationPathToRegistry()
		{
			try
			{
				RegistryKey oKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\MiveRo Software\\WTLAdmin", true);

				if (oKey == null)
				{
					oKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\MiveRo Software\\WTLAdmin");
				}

				if (oKey != null)
				{
					if (ApplicationDeployment.IsNetworkDeployed == true)
					{
						// For a ClickOnce install the path is the Start-menu shortcut, e.g.
						// Programs\<CompanyName>\Work Tracker Lite Admin.appref-ms, rather than
						// the versioned executable folder.
						String programs = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs);
						String path = Path.Combine(programs, Application.CompanyName);
						path = Path.Combine(path, "Work Tracker Lite Admin") + ".appref-ms";

						String sExePath = path;
						oKey.SetValue("ExePath", sExePath);
					}
					else
					{
						oKey.SetValue("ExePath", Application.ExecutablePath);
					}
				}
			}
			catch (Exception ex)
			{
				LogListener.Log("WriteApplicationPathToRegistry: Eccezione " + ex.ToString());
			}
		}

		/// <summary>
		/// True only when the login dialog closes with OK; the dialog's LoggingIn event is answered
		/// by frmLogin_LoggingIn.
		/// </summary>
		private bool SuperUserLogin()
		{
			FormLogin oForm = new FormLogin();
			oForm.StartPosition = FormStartPosition.CenterScreen;
			oForm.PinVisible = false;
			oForm.LoggingIn += new EventHandler<LoginEventArgs>(frmLogin_LoggingIn);

			if (oForm.ShowDialog() != DialogResult.OK)
			{
				return false;
			}
			return true ;
		}

		private void frmLogin_LoggingIn(object sender, LoginEventArgs e)
		{
			// Starts as a rejection; only user "Admin" with a password equal to the decrypted
			// AdminPwd setting flips it to true.
			e.LoginResult = false;

			string sPwd = Properties.Settings.Default.AdminPwd;

			if (String.IsNullOrEmpty(sPwd) == true)
			{
				sPwd = Encryptor.Encrypt("<DEFAULT_ADMIN_PASSWORD>", s_sEncrytporKey);
				Properties.Settings.Default.AdminPwd = sPwd;
				Properties.Settings.Default.Save();
			}
			sPwd = Encryptor.Decrypt(sPwd, s_sEncrytporKey);

			if (e.User == "Admin" && e.Password == sPwd)
			{
				e.LoginResult = true;
			}
		}

		/// <summary>
		/// The licence file is looked up in the ClickOnce data directory when network-deployed,
		/// otherwise as licence.fli relative to the current working directory.
		/// </summary>
		private bool CheckSoftwareActivation(bool bShowActivateForm)
		{
			mivero.security.copyprotection.SoftwareActivator activator = new mivero.security.copyprotection.SoftwareActivator();
			if (ApplicationDeployment.IsNetworkDeployed == true)
			{
				string sLicenseFilePath = ApplicationDeployment.CurrentDeployment.DataDirectory + "\\licence.fli";
				activator.LicenseFilePath = sLicenseFilePath;
			}
			else
			{
				activator.LicenseFilePath = ".\\licence.fli";
			}
			
			activator.SoftwareId = "WORKTRACKERLITEADMIN";

			// The splash screen is closed before the check, which receives bShowActivateForm
			// unchanged.
			SplashScreen.CloseForm();
			if (activator.CheckActivation(bShowActivateForm) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Opens the product web page through the shell; any failure is ignored.
		/// </summary>
		private void m_tsslStatus_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start("http://www.product-site.example");
			}
			catch
			{
			}
		}

		/// <summary>
		/// The clickable status label runs the same activation flow as the menu item.
		/// </summary>
		private void m_tsslAttiva_Click(object sender, EventArgs e)
		{
			oActivateSoftwareItem_Click(sender, e);
		}

		private void m_trvOpzioni_AfterSelect(object sender, TreeViewEventArgs e)
		{

		}

        /// <summary>
        /// Disposes the designer container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The SetChildIndex calls each move a control to index 0, leaving
        /// navigateBar1 first and the menu last. WinForms docks from the end of the collection, so
        /// the menu, status bar and tool strip take their edges before the navigation bar fills
        /// what remains.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWorkTrackerLite));
            this.m_ssStatusBar = new System.Windows.Forms.StatusStrip();
            this.m_tsslMiveRo = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_tsslVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_tsslAttiva = new System.Windows.Forms.ToolStripStatusLabel();
            this.navigateBar1 = new MT.WindowsUI.NavigationPane.NavigateBar();
            this.m_nbbAnagrafiche = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.m_nbbReports = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.m_nbbTools = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.m_ssStatusBar.SuspendLayout();
            this.navigateBar1.SuspendLayout();
            this.SuspendLayout();

            this.m_ilImmagini.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilImmagini.ImageStream")));
            this.m_ilImmagini.Images.SetKeyName(0, "GruppiList");
            this.m_ilImmagini.Images.SetKeyName(1, "ProgettiList2");
            this.m_ilImmagini.Images.SetKeyName(2, "ProgettiList");
            this.m_ilImmagini.Images.SetKeyName(3, "CommesseList");
            this.m_ilImmagini.Images.SetKeyName(4, "GraficiProgetto");
            this.m_ilImmagini.Images.SetKeyName(5, "SviluppatoriList");
            this.m_ilImmagini.Images.SetKeyName(6, "ClientiList");
            this.m_ilImmagini.Images.SetKeyName(7, "Anagrafiche");
            this.m_ilImmagini.Images.SetKeyName(8, "Reportistica");
            this.m_ilImmagini.Images.SetKeyName(9, "AnalisiCommessa");
            this.m_ilImmagini.Images.SetKeyName(10, "Strumenti");
            this.m_ilImmagini.Images.SetKeyName(11, "InserimentoManuale");
            this.m_ilImmagini.Images.SetKeyName(12, "ReportGiornate");
            this.m_ilImmagini.Images.SetKeyName(13, "ReportSviluppatore");
            this.m_ilImmagini.Images.SetKeyName(14, "about");
            this.m_ilImmagini.Images.SetKeyName(15, "Feedback");

            this.m_tsMainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.m_tsMainToolStrip, "m_tsMainToolStrip");

            resources.ApplyResources(this.m_menuMainMenu, "m_menuMainMenu");

            this.m_ssStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsslMiveRo,
            this.m_tsslStatus,
            this.m_tsslVersion,
            this.m_tsslAttiva});
            resources.ApplyResources(this.m_ssStatusBar, "m_ssStatusBar");
            this.m_ssStatusBar.Name = "m_ssStatusBar";

            this.m_tsslMiveRo.Name = "m_tsslMiveRo";
            resources.ApplyResources(this.m_tsslMiveRo, "m_tsslMiveRo");

            this.m_tsslStatus.IsLink = true;
            this.m_tsslStatus.Name = "m_tsslStatus";
            resources.ApplyResources(this.m_tsslStatus, "m_tsslStatus");
            this.m_tsslStatus.Click += new System.EventHandler(this.m_tsslStatus_Click);

            this.m_tsslVersion.Name = "m_tsslVersion";
            resources.ApplyResources(this.m_tsslVersion, "m_tsslVersion");
            this.m_tsslVersion.Spring = true;

            this.m_tsslAttiva.IsLink = true;
            this.m_tsslAttiva.Name = "m_tsslAttiva";
            resources.ApplyResources(this.m_tsslAttiva, "m_tsslAttiva");
            this.m_tsslAttiva.Click += new System.EventHandler(this.m_tsslAttiva_Click);

            this.navigateBar1.AlwaysUseSystemColors = false;
            this.navigateBar1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.navigateBar1.CollapsibleWidth = 27;
            this.navigateBar1.Controls.Add(this.m_nbbAnagrafiche);
            this.navigateBar1.Controls.Add(this.m_nbbReports);
            this.navigateBar1.Controls.Add(this.m_nbbTools);
            this.navigateBar1.DisplayedButtonCount = 3;
            resources.ApplyResources(this.navigateBar1, "navigateBar1");
            this.navigateBar1.IsShowCollapsibleScreen = true;
            this.navigateBar1.MinimumSize = new System.Drawing.Size(19, 100);
            this.navigateBar1.Name = "navigateBar1";
            this.navigateBar1.NavigateBarButtons.AddRange(new MT.WindowsUI.NavigationPane.NavigateBarButton[] {
            this.m_nbbAnagrafiche,
            this.m_nbbReports,
            this.m_nbbTools});
            this.navigateBar1.NavigateBarColorTable = ((MT.WindowsUI.NavigationPane.NavigateBarColorTable)(resources.GetObject("navigateBar1.NavigateBarColorTable")));
            this.navigateBar1.NavigateBarDisplayedButtonCount = 3;
            this.navigateBar1.SelectedButton = this.m_nbbAnagrafiche;

            this.m_nbbAnagrafiche.Caption = "Anagrafiche";
            this.m_nbbAnagrafiche.CaptionDescription = "Anagrafiche";
            this.m_nbbAnagrafiche.CollapsedScreenWidth = 230;
            this.m_nbbAnagrafiche.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.m_nbbAnagrafiche, "m_nbbAnagrafiche");
            this.m_nbbAnagrafiche.Image = ((System.Drawing.Image)(resources.GetObject("m_nbbAnagrafiche.Image")));
            this.m_nbbAnagrafiche.IsSelected = true;
            this.m_nbbAnagrafiche.IsShowCollapseScreenCaption = false;
            this.m_nbbAnagrafiche.Key = "7A97D17FAC6B4A5685BBE6A991FE16C8";
            this.m_nbbAnagrafiche.MinimumSize = new System.Drawing.Size(19, 20);
            this.m_nbbAnagrafiche.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("m_nbbAnagrafiche.MouseOverImage")));
            this.m_nbbAnagrafiche.Name = "m_nbbAnagrafiche";
            this.m_nbbAnagrafiche.SelectedImage = ((System.Drawing.Image)(resources.GetObject("m_nbbAnagrafiche.SelectedImage")));
            this.m_nbbAnagrafiche.ToolTipText = "NavigateBarButton";

            this.m_nbbReports.Caption = "Report";
            this.m_nbbReports.CaptionDescription = "Report";
            this.m_nbbReports.CollapsedScreenWidth = 230;
            this.m_nbbReports.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.m_nbbReports, "m_nbbReports");
            this.m_nbbReports.Image = ((System.Drawing.Image)(resources.GetObject("m_nbbReports.Image")));
            this.m_nbbReports.IsSelected = false;
            this.m_nbbReports.IsShowCollapseScreenCaption = false;
            this.m_nbbReports.Key = "8A4F8DCADB6E42ACA77C60C5E5F9DB59";
            this.m_nbbReports.MinimumSize = new System.Drawing.Size(19, 20);
            this.m_nbbReports.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("m_nbbReports.MouseOverImage")));
            this.m_nbbReports.Name = "m_nbbReports";
            this.m_nbbReports.SelectedImage = ((System.Drawing.Image)(resources.GetObject("m_nbbReports.SelectedImage")));
            this.m_nbbReports.ToolTipText = "NavigateBarButton";

            this.m_nbbTools.Caption = "Tools";
            this.m_nbbTools.CaptionDescription = "Tools";
            this.m_nbbTools.CollapsedScreenWidth = 230;
            this.m_nbbTools.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.m_nbbTools, "m_nbbTools");
            this.m_nbbTools.Image = ((System.Drawing.Image)(resources.GetObject("m_nbbTools.Image")));
            this.m_nbbTools.IsSelected = false;
            this.m_nbbTools.IsShowCollapseScreenCaption = false;
            this.m_nbbTools.Key = "D58C4A5DC05E458EB39E2C30C60AD05F";
            this.m_nbbTools.MinimumSize = new System.Drawing.Size(19, 20);
            this.m_nbbTools.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("m_nbbTools.MouseOverImage")));
            this.m_nbbTools.Name = "m_nbbTools";
            this.m_nbbTools.SelectedImage = ((System.Drawing.Image)(resources.GetObject("m_nbbTools.SelectedImage")));
            this.m_nbbTools.ToolTipText = "NavigateBarButton";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navigateBar1);
            this.Controls.Add(this.m_ssStatusBar);
            this.Name = "FormWorkTrackerLite";
            this.Load += new System.EventHandler(this.FormWorkTrackerLite_Load);
            this.Controls.SetChildIndex(this.m_menuMainMenu, 0);
            this.Controls.SetChildIndex(this.m_ssStatusBar, 0);
            this.Controls.SetChildIndex(this.m_tsMainToolStrip, 0);
            this.Controls.SetChildIndex(this.navigateBar1, 0);
            this.m_ssStatusBar.ResumeLayout(false);
            this.m_ssStatusBar.PerformLayout();
            this.navigateBar1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	}
}
