namespace WorkTrackerLite
{
    partial class FormStartupConfigure
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libera le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStartupConfigure));
            this.m_ctrlWizard = new mivero.windows.forms.wizard.Wizard();
            this.m_wpStart = new mivero.windows.forms.wizard.WizardPage();
            this.m_wpEnd = new mivero.windows.forms.wizard.WizardPage();
            this.m_wpManual2 = new mivero.windows.forms.wizard.WizardPage();
            this.m_lblProgressInfo = new System.Windows.Forms.Label();
            this.m_txtError = new System.Windows.Forms.TextBox();
            this.m_pbProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_wpManual1 = new mivero.windows.forms.wizard.WizardPage();
            this.m_lblError = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lblServer = new System.Windows.Forms.Label();
            this.m_ckbShowPassword = new System.Windows.Forms.CheckBox();
            this.m_lblDatabase = new System.Windows.Forms.Label();
            this.m_txtPassword = new System.Windows.Forms.TextBox();
            this.m_lblUtente = new System.Windows.Forms.Label();
            this.m_txtCatalog = new System.Windows.Forms.TextBox();
            this.m_txtUser = new System.Windows.Forms.TextBox();
            this.m_txtServer = new System.Windows.Forms.TextBox();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_ckbWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.m_wpAuto2 = new mivero.windows.forms.wizard.WizardPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lblDbNotFound = new System.Windows.Forms.Label();
            this.m_wpAuto1 = new mivero.windows.forms.wizard.WizardPage();
            this.m_btnGuida = new System.Windows.Forms.Button();
            this.m_lblGuidaSQLServer = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rbManuale = new System.Windows.Forms.RadioButton();
            this.m_rbAutoConfiguration = new System.Windows.Forms.RadioButton();
            this.m_cbServerName = new System.Windows.Forms.ComboBox();
            this.m_lblSQLServerLocation = new System.Windows.Forms.Label();
            this.m_epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_ctrlWizard.SuspendLayout();
            this.m_wpManual2.SuspendLayout();
            this.m_wpManual1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_wpAuto2.SuspendLayout();
            this.m_wpAuto1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epError)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctrlWizard
            // 
            this.m_ctrlWizard.AccessibleDescription = null;
            this.m_ctrlWizard.AccessibleName = null;
            resources.ApplyResources(this.m_ctrlWizard, "m_ctrlWizard");
            this.m_ctrlWizard.BackgroundImage = null;
            this.m_ctrlWizard.Controls.Add(this.m_wpManual1);
            this.m_ctrlWizard.Controls.Add(this.m_wpAuto2);
            this.m_ctrlWizard.Controls.Add(this.m_wpAuto1);
            this.m_ctrlWizard.Controls.Add(this.m_wpStart);
            this.m_ctrlWizard.Controls.Add(this.m_wpEnd);
            this.m_ctrlWizard.Controls.Add(this.m_wpManual2);
            this.m_epError.SetError(this.m_ctrlWizard, resources.GetString("m_ctrlWizard.Error"));
            this.m_ctrlWizard.Font = null;
            this.m_ctrlWizard.HeaderImage = global::WorkTrackerLite.Properties.Resources.cache;
            this.m_epError.SetIconAlignment(this.m_ctrlWizard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_ctrlWizard.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_ctrlWizard, ((int)(resources.GetObject("m_ctrlWizard.IconPadding"))));
            this.m_ctrlWizard.Name = "m_ctrlWizard";
            this.m_ctrlWizard.Pages.AddRange(new mivero.windows.forms.wizard.WizardPage[] {
            this.m_wpStart,
            this.m_wpAuto1,
            this.m_wpAuto2,
            this.m_wpManual1,
            this.m_wpManual2,
            this.m_wpEnd});
            this.m_ctrlWizard.WelcomeImage = ((System.Drawing.Image)(resources.GetObject("m_ctrlWizard.WelcomeImage")));
            this.m_ctrlWizard.Finish += new System.EventHandler(this.m_ctrlWizard_Finish);
            this.m_ctrlWizard.AfterSwitchPages += new mivero.windows.forms.wizard.Wizard.AfterSwitchPagesEventHandler(this.m_ctrlWizard_AfterSwitchPages);
            this.m_ctrlWizard.BeforeSwitchPages += new mivero.windows.forms.wizard.Wizard.BeforeSwitchPagesEventHandler(this.m_ctrlWizard_BeforeSwitchPages);
            this.m_ctrlWizard.Cancel += new System.ComponentModel.CancelEventHandler(this.m_ctrlWizard_Cancel);
            // 
            // m_wpStart
            // 
            this.m_wpStart.AccessibleDescription = null;
            this.m_wpStart.AccessibleName = null;
            resources.ApplyResources(this.m_wpStart, "m_wpStart");
            this.m_wpStart.BackgroundImage = null;
            this.m_wpStart.Description = "Welcome to the Work Tracker Lite Configuration Wizard. This procedure will guide you through the final step of the insallation. Click Next to proceed.";
            this.m_epError.SetError(this.m_wpStart, resources.GetString("m_wpStart.Error"));
            this.m_wpStart.Font = null;
            this.m_epError.SetIconAlignment(this.m_wpStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_wpStart.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_wpStart, ((int)(resources.GetObject("m_wpStart.IconPadding"))));
            this.m_wpStart.Name = "m_wpStart";
            this.m_wpStart.Style = mivero.windows.forms.wizard.WizardPageStyle.Welcome;
            this.m_wpStart.Title = "WTL Setup Wizard";
            // 
            // m_wpEnd
            // 
            this.m_wpEnd.AccessibleDescription = null;
            this.m_wpEnd.AccessibleName = null;
            resources.ApplyResources(this.m_wpEnd, "m_wpEnd");
            this.m_wpEnd.BackgroundImage = null;
            this.m_wpEnd.Description = "Work Tracker Lite was succesfull configurated. Now we suggest you to fill your employees list.";
            this.m_epError.SetError(this.m_wpEnd, resources.GetString("m_wpEnd.Error"));
            this.m_wpEnd.Font = null;
            this.m_epError.SetIconAlignment(this.m_wpEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_wpEnd.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_wpEnd, ((int)(resources.GetObject("m_wpEnd.IconPadding"))));
            this.m_wpEnd.Name = "m_wpEnd";
            this.m_wpEnd.Style = mivero.windows.forms.wizard.WizardPageStyle.Finish;
            this.m_wpEnd.Title = "Configuration Done";
            // 
            // m_wpManual2
            // 
            this.m_wpManual2.AccessibleDescription = null;
            this.m_wpManual2.AccessibleName = null;
            resources.ApplyResources(this.m_wpManual2, "m_wpManual2");
            this.m_wpManual2.BackgroundImage = null;
            this.m_wpManual2.Controls.Add(this.m_lblProgressInfo);
            this.m_wpManual2.Controls.Add(this.m_txtError);
            this.m_wpManual2.Controls.Add(this.m_pbProgressBar);
            this.m_wpManual2.Description = "Creating Work Tracker Lite Database";
            this.m_epError.SetError(this.m_wpManual2, resources.GetString("m_wpManual2.Error"));
            this.m_wpManual2.Font = null;
            this.m_epError.SetIconAlignment(this.m_wpManual2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_wpManual2.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_wpManual2, ((int)(resources.GetObject("m_wpManual2.IconPadding"))));
            this.m_wpManual2.Name = "m_wpManual2";
            this.m_wpManual2.Title = "Database Creation Wizard";
            // 
            // m_lblProgressInfo
            // 
            this.m_lblProgressInfo.AccessibleDescription = null;
            this.m_lblProgressInfo.AccessibleName = null;
            resources.ApplyResources(this.m_lblProgressInfo, "m_lblProgressInfo");
            this.m_epError.SetError(this.m_lblProgressInfo, resources.GetString("m_lblProgressInfo.Error"));
            this.m_lblProgressInfo.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblProgressInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblProgressInfo.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblProgressInfo, ((int)(resources.GetObject("m_lblProgressInfo.IconPadding"))));
            this.m_lblProgressInfo.Name = "m_lblProgressInfo";
            // 
            // m_txtError
            // 
            this.m_txtError.AccessibleDescription = null;
            this.m_txtError.AccessibleName = null;
            resources.ApplyResources(this.m_txtError, "m_txtError");
            this.m_txtError.BackgroundImage = null;
            this.m_txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_epError.SetError(this.m_txtError, resources.GetString("m_txtError.Error"));
            this.m_txtError.Font = null;
            this.m_epError.SetIconAlignment(this.m_txtError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtError.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_txtError, ((int)(resources.GetObject("m_txtError.IconPadding"))));
            this.m_txtError.Name = "m_txtError";
            this.m_txtError.ReadOnly = true;
            // 
            // m_pbProgressBar
            // 
            this.m_pbProgressBar.AccessibleDescription = null;
            this.m_pbProgressBar.AccessibleName = null;
            resources.ApplyResources(this.m_pbProgressBar, "m_pbProgressBar");
            this.m_pbProgressBar.BackgroundImage = null;
            this.m_epError.SetError(this.m_pbProgressBar, resources.GetString("m_pbProgressBar.Error"));
            this.m_pbProgressBar.Font = null;
            this.m_epError.SetIconAlignment(this.m_pbProgressBar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_pbProgressBar.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_pbProgressBar, ((int)(resources.GetObject("m_pbProgressBar.IconPadding"))));
            this.m_pbProgressBar.Name = "m_pbProgressBar";
            // 
            // m_wpManual1
            // 
            this.m_wpManual1.AccessibleDescription = null;
            this.m_wpManual1.AccessibleName = null;
            resources.ApplyResources(this.m_wpManual1, "m_wpManual1");
            this.m_wpManual1.BackgroundImage = null;
            this.m_wpManual1.Controls.Add(this.m_lblError);
            this.m_wpManual1.Controls.Add(this.groupBox2);
            this.m_wpManual1.Description = "Please Type SQL Server Credentials";
            this.m_epError.SetError(this.m_wpManual1, resources.GetString("m_wpManual1.Error"));
            this.m_wpManual1.Font = null;
            this.m_epError.SetIconAlignment(this.m_wpManual1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_wpManual1.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_wpManual1, ((int)(resources.GetObject("m_wpManual1.IconPadding"))));
            this.m_wpManual1.Name = "m_wpManual1";
            this.m_wpManual1.Title = "SQL Server Credentials";
            // 
            // m_lblError
            // 
            this.m_lblError.AccessibleDescription = null;
            this.m_lblError.AccessibleName = null;
            resources.ApplyResources(this.m_lblError, "m_lblError");
            this.m_epError.SetError(this.m_lblError, resources.GetString("m_lblError.Error"));
            this.m_lblError.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblError.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblError, ((int)(resources.GetObject("m_lblError.IconPadding"))));
            this.m_lblError.Name = "m_lblError";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.m_lblServer);
            this.groupBox2.Controls.Add(this.m_ckbShowPassword);
            this.groupBox2.Controls.Add(this.m_lblDatabase);
            this.groupBox2.Controls.Add(this.m_txtPassword);
            this.groupBox2.Controls.Add(this.m_lblUtente);
            this.groupBox2.Controls.Add(this.m_txtCatalog);
            this.groupBox2.Controls.Add(this.m_txtUser);
            this.groupBox2.Controls.Add(this.m_txtServer);
            this.groupBox2.Controls.Add(this.m_lblPassword);
            this.groupBox2.Controls.Add(this.m_ckbWindowsAuthentication);
            this.m_epError.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.m_epError.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.m_epError.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_lblServer
            // 
            this.m_lblServer.AccessibleDescription = null;
            this.m_lblServer.AccessibleName = null;
            resources.ApplyResources(this.m_lblServer, "m_lblServer");
            this.m_epError.SetError(this.m_lblServer, resources.GetString("m_lblServer.Error"));
            this.m_lblServer.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblServer.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblServer, ((int)(resources.GetObject("m_lblServer.IconPadding"))));
            this.m_lblServer.Name = "m_lblServer";
            // 
            // m_ckbShowPassword
            // 
            this.m_ckbShowPassword.AccessibleDescription = null;
            this.m_ckbShowPassword.AccessibleName = null;
            resources.ApplyResources(this.m_ckbShowPassword, "m_ckbShowPassword");
            this.m_ckbShowPassword.BackgroundImage = null;
            this.m_epError.SetError(this.m_ckbShowPassword, resources.GetString("m_ckbShowPassword.Error"));
            this.m_ckbShowPassword.Font = null;
            this.m_epError.SetIconAlignment(this.m_ckbShowPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_ckbShowPassword.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_ckbShowPassword, ((int)(resources.GetObject("m_ckbShowPassword.IconPadding"))));
            this.m_ckbShowPassword.Name = "m_ckbShowPassword";
            this.m_ckbShowPassword.UseVisualStyleBackColor = true;
            this.m_ckbShowPassword.CheckedChanged += new System.EventHandler(this.m_ckbShowPassword_CheckedChanged);
            // 
            // m_lblDatabase
            // 
            this.m_lblDatabase.AccessibleDescription = null;
            this.m_lblDatabase.AccessibleName = null;
            resources.ApplyResources(this.m_lblDatabase, "m_lblDatabase");
            this.m_epError.SetError(this.m_lblDatabase, resources.GetString("m_lblDatabase.Error"));
            this.m_lblDatabase.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblDatabase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblDatabase.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblDatabase, ((int)(resources.GetObject("m_lblDatabase.IconPadding"))));
            this.m_lblDatabase.Name = "m_lblDatabase";
            // 
            // m_txtPassword
            // 
            this.m_txtPassword.AccessibleDescription = null;
            this.m_txtPassword.AccessibleName = null;
            resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
            this.m_txtPassword.BackgroundImage = null;
            this.m_epError.SetError(this.m_txtPassword, resources.GetString("m_txtPassword.Error"));
            this.m_txtPassword.Font = null;
            this.m_epError.SetIconAlignment(this.m_txtPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtPassword.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_txtPassword, ((int)(resources.GetObject("m_txtPassword.IconPadding"))));
            this.m_txtPassword.Name = "m_txtPassword";
            this.m_txtPassword.UseSystemPasswordChar = true;
            // 
            // m_lblUtente
            // 
            this.m_lblUtente.AccessibleDescription = null;
            this.m_lblUtente.AccessibleName = null;
            resources.ApplyResources(this.m_lblUtente, "m_lblUtente");
            this.m_epError.SetError(this.m_lblUtente, resources.GetString("m_lblUtente.Error"));
            this.m_lblUtente.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblUtente, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblUtente.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblUtente, ((int)(resources.GetObject("m_lblUtente.IconPadding"))));
            this.m_lblUtente.Name = "m_lblUtente";
            // 
            // m_txtCatalog
            // 
            this.m_txtCatalog.AccessibleDescription = null;
            this.m_txtCatalog.AccessibleName = null;
            resources.ApplyResources(this.m_txtCatalog, "m_txtCatalog");
            this.m_txtCatalog.BackgroundImage = null;
            this.m_epError.SetError(this.m_txtCatalog, resources.GetString("m_txtCatalog.Error"));
            this.m_txtCatalog.Font = null;
            this.m_epError.SetIconAlignment(this.m_txtCatalog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtCatalog.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_txtCatalog, ((int)(resources.GetObject("m_txtCatalog.IconPadding"))));
            this.m_txtCatalog.Name = "m_txtCatalog";
            // 
            // m_txtUser
            // 
            this.m_txtUser.AccessibleDescription = null;
            this.m_txtUser.AccessibleName = null;
            resources.ApplyResources(this.m_txtUser, "m_txtUser");
            this.m_txtUser.BackgroundImage = null;
            this.m_epError.SetError(this.m_txtUser, resources.GetString("m_txtUser.Error"));
            this.m_txtUser.Font = null;
            this.m_epError.SetIconAlignment(this.m_txtUser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtUser.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_txtUser, ((int)(resources.GetObject("m_txtUser.IconPadding"))));
            this.m_txtUser.Name = "m_txtUser";
            // 
            // m_txtServer
            // 
            this.m_txtServer.AccessibleDescription = null;
            this.m_txtServer.AccessibleName = null;
            resources.ApplyResources(this.m_txtServer, "m_txtServer");
            this.m_txtServer.BackgroundImage = null;
            this.m_epError.SetError(this.m_txtServer, resources.GetString("m_txtServer.Error"));
            this.m_txtServer.Font = null;
            this.m_epError.SetIconAlignment(this.m_txtServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtServer.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_txtServer, ((int)(resources.GetObject("m_txtServer.IconPadding"))));
            this.m_txtServer.Name = "m_txtServer";
            // 
            // m_lblPassword
            // 
            this.m_lblPassword.AccessibleDescription = null;
            this.m_lblPassword.AccessibleName = null;
            resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
            this.m_epError.SetError(this.m_lblPassword, resources.GetString("m_lblPassword.Error"));
            this.m_lblPassword.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblPassword.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblPassword, ((int)(resources.GetObject("m_lblPassword.IconPadding"))));
            this.m_lblPassword.Name = "m_lblPassword";
            // 
            // m_ckbWindowsAuthentication
            // 
            this.m_ckbWindowsAuthentication.AccessibleDescription = null;
            this.m_ckbWindowsAuthentication.AccessibleName = null;
            resources.ApplyResources(this.m_ckbWindowsAuthentication, "m_ckbWindowsAuthentication");
            this.m_ckbWindowsAuthentication.BackgroundImage = null;
            this.m_epError.SetError(this.m_ckbWindowsAuthentication, resources.GetString("m_ckbWindowsAuthentication.Error"));
            this.m_ckbWindowsAuthentication.Font = null;
            this.m_epError.SetIconAlignment(this.m_ckbWindowsAuthentication, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_ckbWindowsAuthentication.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_ckbWindowsAuthentication, ((int)(resources.GetObject("m_ckbWindowsAuthentication.IconPadding"))));
            this.m_ckbWindowsAuthentication.Name = "m_ckbWindowsAuthentication";
            this.m_ckbWindowsAuthentication.UseVisualStyleBackColor = true;
            this.m_ckbWindowsAuthentication.CheckedChanged += new System.EventHandler(this.m_ckbWindowsAuthentication_CheckedChanged);
            // 
            // m_wpAuto2
            // 
            this.m_wpAuto2.AccessibleDescription = null;
            this.m_wpAuto2.AccessibleName = null;
            resources.ApplyResources(this.m_wpAuto2, "m_wpAuto2");
            this.m_wpAuto2.BackgroundImage = null;
            this.m_wpAuto2.Controls.Add(this.label3);
            this.m_wpAuto2.Controls.Add(this.label2);
            this.m_wpAuto2.Controls.Add(this.m_lblDbNotFound);
            this.m_wpAuto2.Description = "Auto Configuration";
            this.m_epError.SetError(this.m_wpAuto2, resources.GetString("m_wpAuto2.Error"));
            this.m_wpAuto2.Font = null;
            this.m_epError.SetIconAlignment(this.m_wpAuto2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_wpAuto2.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_wpAuto2, ((int)(resources.GetObject("m_wpAuto2.IconPadding"))));
            this.m_wpAuto2.Name = "m_wpAuto2";
            this.m_wpAuto2.Title = "Database not found";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.m_epError.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.m_epError.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.m_epError.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.m_epError.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.m_epError.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.m_epError.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // m_lblDbNotFound
            // 
            this.m_lblDbNotFound.AccessibleDescription = null;
            this.m_lblDbNotFound.AccessibleName = null;
            resources.ApplyResources(this.m_lblDbNotFound, "m_lblDbNotFound");
            this.m_epError.SetError(this.m_lblDbNotFound, resources.GetString("m_lblDbNotFound.Error"));
            this.m_epError.SetIconAlignment(this.m_lblDbNotFound, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblDbNotFound.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblDbNotFound, ((int)(resources.GetObject("m_lblDbNotFound.IconPadding"))));
            this.m_lblDbNotFound.Name = "m_lblDbNotFound";
            // 
            // m_wpAuto1
            // 
            this.m_wpAuto1.AccessibleDescription = null;
            this.m_wpAuto1.AccessibleName = null;
            resources.ApplyResources(this.m_wpAuto1, "m_wpAuto1");
            this.m_wpAuto1.BackgroundImage = null;
            this.m_wpAuto1.Controls.Add(this.m_btnGuida);
            this.m_wpAuto1.Controls.Add(this.m_lblGuidaSQLServer);
            this.m_wpAuto1.Controls.Add(this.groupBox1);
            this.m_wpAuto1.Controls.Add(this.m_cbServerName);
            this.m_wpAuto1.Controls.Add(this.m_lblSQLServerLocation);
            this.m_wpAuto1.Description = "Select the Server where SQL Server is installed";
            this.m_epError.SetError(this.m_wpAuto1, resources.GetString("m_wpAuto1.Error"));
            this.m_wpAuto1.Font = null;
            this.m_epError.SetIconAlignment(this.m_wpAuto1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_wpAuto1.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_wpAuto1, ((int)(resources.GetObject("m_wpAuto1.IconPadding"))));
            this.m_wpAuto1.Name = "m_wpAuto1";
            this.m_wpAuto1.Title = "SQL Server Location";
            // 
            // m_btnGuida
            // 
            this.m_btnGuida.AccessibleDescription = null;
            this.m_btnGuida.AccessibleName = null;
            resources.ApplyResources(this.m_btnGuida, "m_btnGuida");
            this.m_btnGuida.BackgroundImage = null;
            this.m_epError.SetError(this.m_btnGuida, resources.GetString("m_btnGuida.Error"));
            this.m_btnGuida.Font = null;
            this.m_epError.SetIconAlignment(this.m_btnGuida, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnGuida.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_btnGuida, ((int)(resources.GetObject("m_btnGuida.IconPadding"))));
            this.m_btnGuida.Name = "m_btnGuida";
            this.m_btnGuida.UseVisualStyleBackColor = true;
            this.m_btnGuida.Click += new System.EventHandler(this.m_btnGuida_Click);
            // 
            // m_lblGuidaSQLServer
            // 
            this.m_lblGuidaSQLServer.AccessibleDescription = null;
            this.m_lblGuidaSQLServer.AccessibleName = null;
            resources.ApplyResources(this.m_lblGuidaSQLServer, "m_lblGuidaSQLServer");
            this.m_epError.SetError(this.m_lblGuidaSQLServer, resources.GetString("m_lblGuidaSQLServer.Error"));
            this.m_lblGuidaSQLServer.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblGuidaSQLServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblGuidaSQLServer.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblGuidaSQLServer, ((int)(resources.GetObject("m_lblGuidaSQLServer.IconPadding"))));
            this.m_lblGuidaSQLServer.Name = "m_lblGuidaSQLServer";
            this.m_lblGuidaSQLServer.TabStop = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.m_rbManuale);
            this.groupBox1.Controls.Add(this.m_rbAutoConfiguration);
            this.m_epError.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.m_epError.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.m_epError.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_rbManuale
            // 
            this.m_rbManuale.AccessibleDescription = null;
            this.m_rbManuale.AccessibleName = null;
            resources.ApplyResources(this.m_rbManuale, "m_rbManuale");
            this.m_rbManuale.BackgroundImage = null;
            this.m_epError.SetError(this.m_rbManuale, resources.GetString("m_rbManuale.Error"));
            this.m_rbManuale.Font = null;
            this.m_epError.SetIconAlignment(this.m_rbManuale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_rbManuale.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_rbManuale, ((int)(resources.GetObject("m_rbManuale.IconPadding"))));
            this.m_rbManuale.Name = "m_rbManuale";
            this.m_rbManuale.UseVisualStyleBackColor = true;
            // 
            // m_rbAutoConfiguration
            // 
            this.m_rbAutoConfiguration.AccessibleDescription = null;
            this.m_rbAutoConfiguration.AccessibleName = null;
            resources.ApplyResources(this.m_rbAutoConfiguration, "m_rbAutoConfiguration");
            this.m_rbAutoConfiguration.BackgroundImage = null;
            this.m_rbAutoConfiguration.Checked = true;
            this.m_epError.SetError(this.m_rbAutoConfiguration, resources.GetString("m_rbAutoConfiguration.Error"));
            this.m_rbAutoConfiguration.Font = null;
            this.m_epError.SetIconAlignment(this.m_rbAutoConfiguration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_rbAutoConfiguration.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_rbAutoConfiguration, ((int)(resources.GetObject("m_rbAutoConfiguration.IconPadding"))));
            this.m_rbAutoConfiguration.Name = "m_rbAutoConfiguration";
            this.m_rbAutoConfiguration.TabStop = true;
            this.m_rbAutoConfiguration.UseVisualStyleBackColor = true;
            // 
            // m_cbServerName
            // 
            this.m_cbServerName.AccessibleDescription = null;
            this.m_cbServerName.AccessibleName = null;
            resources.ApplyResources(this.m_cbServerName, "m_cbServerName");
            this.m_cbServerName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_cbServerName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_cbServerName.BackgroundImage = null;
            this.m_epError.SetError(this.m_cbServerName, resources.GetString("m_cbServerName.Error"));
            this.m_cbServerName.Font = null;
            this.m_cbServerName.FormattingEnabled = true;
            this.m_epError.SetIconAlignment(this.m_cbServerName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_cbServerName.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_cbServerName, ((int)(resources.GetObject("m_cbServerName.IconPadding"))));
            this.m_cbServerName.Name = "m_cbServerName";
            this.m_cbServerName.SelectedIndexChanged += new System.EventHandler(this.m_cbServerName_SelectedIndexChanged);
            this.m_cbServerName.TextChanged += new System.EventHandler(this.m_cbServerName_TextChanged);
            // 
            // m_lblSQLServerLocation
            // 
            this.m_lblSQLServerLocation.AccessibleDescription = null;
            this.m_lblSQLServerLocation.AccessibleName = null;
            resources.ApplyResources(this.m_lblSQLServerLocation, "m_lblSQLServerLocation");
            this.m_epError.SetError(this.m_lblSQLServerLocation, resources.GetString("m_lblSQLServerLocation.Error"));
            this.m_lblSQLServerLocation.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblSQLServerLocation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblSQLServerLocation.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblSQLServerLocation, ((int)(resources.GetObject("m_lblSQLServerLocation.IconPadding"))));
            this.m_lblSQLServerLocation.Name = "m_lblSQLServerLocation";
            // 
            // m_epError
            // 
            this.m_epError.ContainerControl = this;
            resources.ApplyResources(this.m_epError, "m_epError");
            // 
            // FormStartupConfigure
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_ctrlWizard);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormStartupConfigure";
            this.m_ctrlWizard.ResumeLayout(false);
            this.m_wpManual2.ResumeLayout(false);
            this.m_wpManual2.PerformLayout();
            this.m_wpManual1.ResumeLayout(false);
            this.m_wpManual1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_wpAuto2.ResumeLayout(false);
            this.m_wpAuto2.PerformLayout();
            this.m_wpAuto1.ResumeLayout(false);
            this.m_wpAuto1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private mivero.windows.forms.wizard.Wizard m_ctrlWizard;
        private mivero.windows.forms.wizard.WizardPage m_wpStart;
        private mivero.windows.forms.wizard.WizardPage m_wpAuto1;
        private System.Windows.Forms.ComboBox m_cbServerName;
        private System.Windows.Forms.Label m_lblSQLServerLocation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton m_rbManuale;
        private System.Windows.Forms.RadioButton m_rbAutoConfiguration;
        private System.Windows.Forms.LinkLabel m_lblGuidaSQLServer;
        private System.Windows.Forms.Button m_btnGuida;
        private System.Windows.Forms.ErrorProvider m_epError;
        private mivero.windows.forms.wizard.WizardPage m_wpEnd;
        private mivero.windows.forms.wizard.WizardPage m_wpManual2;
        private mivero.windows.forms.wizard.WizardPage m_wpManual1;
        private mivero.windows.forms.wizard.WizardPage m_wpAuto2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_lblDbNotFound;
        private System.Windows.Forms.CheckBox m_ckbShowPassword;
        private System.Windows.Forms.TextBox m_txtPassword;
        private System.Windows.Forms.TextBox m_txtCatalog;
        private System.Windows.Forms.TextBox m_txtServer;
        private System.Windows.Forms.CheckBox m_ckbWindowsAuthentication;
        private System.Windows.Forms.Label m_lblPassword;
        private System.Windows.Forms.TextBox m_txtUser;
        private System.Windows.Forms.Label m_lblUtente;
        private System.Windows.Forms.Label m_lblDatabase;
        private System.Windows.Forms.Label m_lblServer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox m_txtError;
        private System.Windows.Forms.ProgressBar m_pbProgressBar;
        private System.Windows.Forms.Label m_lblError;
        private System.Windows.Forms.Label m_lblProgressInfo;
    }
}
