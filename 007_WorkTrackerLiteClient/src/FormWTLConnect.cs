/*
 * Extends a shared connection dialog with two links. One shows a help message box. The other asks
 * the main tracker form to locate the database and, on success, loads the connection string from
 * application settings into the dialog. The auto-search link does nothing until the caller sets
 * MainWTLForm. InitializeComponent applies localized resources to the inherited controls and
 * raises each to the front in turn.
 */
using System.Windows.Forms;
using mivero.windows.forms.CommonForms;

namespace WorkTrackerLiteClient
{
    #region FormWTLConnect

    public class FormWTLConnect : FormConnect
    {
        #region private

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose; base disposal runs in
            // every case afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.LinkLabel m_llHelp;
        private System.Windows.Forms.LinkLabel m_llAutoSearch;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWTLConnect));
            this.m_llHelp = new System.Windows.Forms.LinkLabel();
            this.m_llAutoSearch = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // m_cbDatabases
            //
            this.m_cbDatabases.AccessibleDescription = null;
            this.m_cbDatabases.AccessibleName = null;
            resources.ApplyResources(this.m_cbDatabases, "m_cbDatabases");
            this.m_cbDatabases.BackgroundImage = null;
            this.m_cbDatabases.Font = null;
            //
            // m_ckbWindowsAuthentication
            //
            this.m_ckbWindowsAuthentication.AccessibleDescription = null;
            this.m_ckbWindowsAuthentication.AccessibleName = null;
            resources.ApplyResources(this.m_ckbWindowsAuthentication, "m_ckbWindowsAuthentication");
            this.m_ckbWindowsAuthentication.BackgroundImage = null;
            this.m_ckbWindowsAuthentication.Font = null;
            //
            // m_txtPassword
            //
            this.m_txtPassword.AccessibleDescription = null;
            this.m_txtPassword.AccessibleName = null;
            resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
            this.m_txtPassword.BackgroundImage = null;
            this.m_txtPassword.Font = null;
            //
            // m_lblPassword
            //
            this.m_lblPassword.AccessibleDescription = null;
            this.m_lblPassword.AccessibleName = null;
            resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
            this.m_lblPassword.Font = null;
            //
            // m_txtUser
            //
            this.m_txtUser.AccessibleDescription = null;
            this.m_txtUser.AccessibleName = null;
            resources.ApplyResources(this.m_txtUser, "m_txtUser");
            this.m_txtUser.BackgroundImage = null;
            this.m_txtUser.Font = null;
            //
            // m_lblUtente
            //
            this.m_lblUtente.AccessibleDescription = null;
            this.m_lblUtente.AccessibleName = null;
            resources.ApplyResources(this.m_lblUtente, "m_lblUtente");
            this.m_lblUtente.Font = null;
            //
            // m_lblDatabase
            //
            this.m_lblDatabase.AccessibleDescription = null;
            this.m_lblDatabase.AccessibleName = null;
            resources.ApplyResources(this.m_lblDatabase, "m_lblDatabase");
            this.m_lblDatabase.Font = null;
            //
            // m_lblServer
            //
            this.m_lblServer.AccessibleDescription = null;
            this.m_lblServer.AccessibleName = null;
            resources.ApplyResources(this.m_lblServer, "m_lblServer");
            this.m_lblServer.Font = null;
            //
            // m_cbServers
            //
            this.m_cbServers.AccessibleDescription = null;
            this.m_cbServers.AccessibleName = null;
            resources.ApplyResources(this.m_cbServers, "m_cbServers");
            this.m_cbServers.BackgroundImage = null;
            this.m_cbServers.Font = null;
            //
            // m_btnConnectOK
            // 
            this.m_btnConnectOK.AccessibleDescription = null;
            this.m_btnConnectOK.AccessibleName = null;
            resources.ApplyResources(this.m_btnConnectOK, "m_btnConnectOK");
            this.m_btnConnectOK.BackgroundImage = null;
            this.m_btnConnectOK.Font = null;
            //
            // m_btnAnnulla
            //
            this.m_btnAnnulla.AccessibleDescription = null;
            this.m_btnAnnulla.AccessibleName = null;
            resources.ApplyResources(this.m_btnAnnulla, "m_btnAnnulla");
            this.m_btnAnnulla.BackgroundImage = null;
            this.m_btnAnnulla.Font = null;
            //
            // pictureBox1
            //
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            //
            // m_btnOk
            //
            this.m_btnOk.AccessibleDescription = null;
            this.m_btnOk.AccessibleName = null;
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.BackgroundImage = null;
            this.m_btnOk.Font = null;
            //
            // m_btnCancel
            //
            this.m_btnCancel.AccessibleDescription = null;
            this.m_btnCancel.AccessibleName = null;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackgroundImage = null;
            this.m_btnCancel.Font = null;
            //
            // m_llHelp
            // 
            this.m_llHelp.AccessibleDescription = null;
            this.m_llHelp.AccessibleName = null;
            resources.ApplyResources(this.m_llHelp, "m_llHelp");
            this.m_llHelp.Font = null;
            this.m_llHelp.Name = "m_llHelp";
            this.m_llHelp.TabStop = true;
            this.m_llHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llHelp_LinkClicked);
            // 
            // m_llAutoSearch
            // 
            this.m_llAutoSearch.AccessibleDescription = null;
            this.m_llAutoSearch.AccessibleName = null;
            resources.ApplyResources(this.m_llAutoSearch, "m_llAutoSearch");
            this.m_llAutoSearch.Font = null;
            this.m_llAutoSearch.Name = "m_llAutoSearch";
            this.m_llAutoSearch.TabStop = true;
            this.m_llAutoSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llAutoSearch_LinkClicked);
            // 
            // FormWTLConnect
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_llAutoSearch);
            this.Controls.Add(this.m_llHelp);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormWTLConnect";
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_llHelp, 0);
            this.Controls.SetChildIndex(this.m_lblDatabase, 0);
            this.Controls.SetChildIndex(this.m_lblUtente, 0);
            this.Controls.SetChildIndex(this.m_txtUser, 0);
            this.Controls.SetChildIndex(this.m_lblPassword, 0);
            this.Controls.SetChildIndex(this.m_lblServer, 0);
            this.Controls.SetChildIndex(this.m_ckbWindowsAuthentication, 0);
            this.Controls.SetChildIndex(this.m_cbDatabases, 0);
            this.Controls.SetChildIndex(this.m_cbServers, 0);
            this.Controls.SetChildIndex(this.m_txtPassword, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.m_btnConnectOK, 0);
            this.Controls.SetChildIndex(this.m_btnAnnulla, 0);
            this.Controls.SetChildIndex(this.m_llAutoSearch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code


        /// <summary>
        /// Assigned only through MainWTLForm; the dialog never creates this form itself.
        /// </summary>
        private FormWorkTrackerLiteClient m_oMainWTLForm;
		
        #endregion private

        #region public
		
        /// <summary>
        /// Form principale di WTL.
        /// </summary>
        public FormWorkTrackerLiteClient MainWTLForm
        {
            get
            {
                return m_oMainWTLForm;
            }
            set
            {
                m_oMainWTLForm = value;
            }
        }
		
        /// <summary>
        /// Costuttore.
        /// </summary>
        public FormWTLConnect() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion public

        #region Events

        /// <summary>
        /// Evento che si verifica quando viene cliccato sul LinkLabel m_llHelp.
        /// </summary>
        private void m_llHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Message text and title both come from the project resources, so they follow the
            // resource culture.
            MessageBox.Show(Properties.Resources.FormWTLConnect_Msg_Text_ConnectHelp, 
                            Properties.Resources.FormWTLConnect_Msg_Title_ConnectHelp, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Information);
        }

        /// <summary>
        /// Evento che si verifica quando viene cliccato sul LinkLabel m_llAutoSearch.
        /// </summary>
        private void m_llAutoSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The null check lets the dialog be used without a main form. If FindWTLDatabase
            // returns false, the current connection fields stay as they are.
            if (MainWTLForm != null && MainWTLForm.FindWTLDatabase())
            {
                // Settings are read only after a successful search. The value is then shown
                // through the inherited SetConnectionStringToForm.
                ConnectionString = Properties.Settings.Default.ConnectionString;
                this.SetConnectionStringToForm();
            }
        }

        #endregion Events
    }
    #endregion FormWTLConnect
}
