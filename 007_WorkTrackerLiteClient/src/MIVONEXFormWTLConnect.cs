/*
 * A connection dialog that extends FormConnect with two link labels, one showing a help message
 * and one running an automatic database search. The search goes through the main client form,
 * which the caller must assign to MainWTLForm after construction. When that form finds a database,
 * the handler reads the connection string from the saved application settings rather than from the
 * call's result. It hands that string to the inherited connection logic and refreshes the
 * inherited fields.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivero.windows.forms;
using mivero.windows.forms.CommonForms;
using WorkTrackerLiteClient.Properties;

namespace WorkTrackerLiteClient
{
    #region Class MIVONEXFormWTLConnect
    /// <summary>
    /// The form to let user insert the connection parameters
    /// </summary>
    public class MIVONEXFormWTLConnect : FormConnect
    {
        #region MEMBERS
        #region PRIVATES
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Link that only shows a help message box built from resource strings.
        /// </summary>
        private LinkLabel m_llHelp;
        /// <summary>
        /// Link that starts the database search through the main client form.
        /// </summary>
        private LinkLabel m_llAutoSearch;
        /// <summary>
        /// Back reference to the main WTL form
        /// </summary>
        private MIVONEXFormWTLClient m_oMainWTLForm;
        #endregion
        #endregion

        #region PUBLIC INTERFACE
        #region PROPERTIES
        /// <summary>
        /// Back reference to the main WTL form
        /// </summary>
        public MIVONEXFormWTLClient MainWTLForm
        {
            // Plain accessor with no validation; while it is null, clicking the auto-search link
            // does nothing.
            get
            {
                return m_oMainWTLForm;
            }
            set
            {
                m_oMainWTLForm = value;
            }
        }
        #endregion

        #region CTOR, DTOR
        /// <summary>
        /// The standard MIVONEXFormWTLConnectCtor
        /// </summary>
        public MIVONEXFormWTLConnect()
        {
            //
			// Required by the Windows Form Designer
			//
			InitializeComponent();
		}
        #endregion
        #endregion

        #region EVENT HANDLERS
        #region HANDLES

        #endregion

        #region SENDERS

        #endregion

        #region GUI
        private void m_llHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(WorkTrackerLiteClient.Properties.Resources.FormWTLConnect_Msg_Text_ConnectHelp, 
                            WorkTrackerLiteClient.Properties.Resources.FormWTLConnect_Msg_Title_ConnectHelp, 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void m_llAutoSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Short-circuit evaluation checks for null before calling FindWTLDatabase; a false
            // result also leaves the current connection fields untouched.
            if (MainWTLForm != null && MainWTLForm.FindWTLDatabase())
            {
                // The base ConnectionString is set before SetConnectionStringToForm runs, so the
                // form is refreshed only after the saved string is in place.
                base.ConnectionString = WorkTrackerLiteClient.Properties.Settings.Default.ConnectionString;
                SetConnectionStringToForm();
            }
        }
        #endregion
        #endregion

        #region OVERRIDES
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region WINDOWS FORM DESIGNER CODE
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MIVONEXFormWTLConnect));
            this.m_llHelp = new System.Windows.Forms.LinkLabel();
            this.m_llAutoSearch = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cbDatabases
            // 
            resources.ApplyResources(this.m_cbDatabases, "m_cbDatabases");
            this.m_cbDatabases.AccessibleDescription = null;
            this.m_cbDatabases.AccessibleName = null;
            this.m_cbDatabases.BackgroundImage = null;
            this.m_cbDatabases.Font = null;
            // 
            // m_ckbWindowsAuthentication
            // 
            resources.ApplyResources(this.m_ckbWindowsAuthentication, "m_ckbWindowsAuthentication");
            this.m_ckbWindowsAuthentication.AccessibleDescription = null;
            this.m_ckbWindowsAuthentication.AccessibleName = null;
            this.m_ckbWindowsAuthentication.BackgroundImage = null;
            this.m_ckbWindowsAuthentication.Font = null;
            // 
            // m_txtPassword
            // 
            resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
            this.m_txtPassword.AccessibleDescription = null;
            this.m_txtPassword.AccessibleName = null;
            this.m_txtPassword.BackgroundImage = null;
            this.m_txtPassword.Font = null;
            // 
            // m_lblPassword
            // 
            resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
            this.m_lblPassword.AccessibleDescription = null;
            this.m_lblPassword.AccessibleName = null;
            this.m_lblPassword.Font = null;
            // 
            // m_txtUser
            // 
            resources.ApplyResources(this.m_txtUser, "m_txtUser");
            this.m_txtUser.AccessibleDescription = null;
            this.m_txtUser.AccessibleName = null;
            this.m_txtUser.BackgroundImage = null;
            this.m_txtUser.Font = null;
            // 
            // m_lblUtente
            // 
            resources.ApplyResources(this.m_lblUtente, "m_lblUtente");
            this.m_lblUtente.AccessibleDescription = null;
            this.m_lblUtente.AccessibleName = null;
            this.m_lblUtente.Font = null;
            // 
            // m_lblDatabase
            // 
            resources.ApplyResources(this.m_lblDatabase, "m_lblDatabase");
            this.m_lblDatabase.AccessibleDescription = null;
            this.m_lblDatabase.AccessibleName = null;
            this.m_lblDatabase.Font = null;
            // 
            // m_lblServer
            // 
            resources.ApplyResources(this.m_lblServer, "m_lblServer");
            this.m_lblServer.AccessibleDescription = null;
            this.m_lblServer.AccessibleName = null;
            this.m_lblServer.Font = null;
            // 
            // m_cbServers
            // 
            resources.ApplyResources(this.m_cbServers, "m_cbServers");
            this.m_cbServers.AccessibleDescription = null;
            this.m_cbServers.AccessibleName = null;
            this.m_cbServers.BackgroundImage = null;
            this.m_cbServers.Font = null;
            // 
            // m_btnConnectOK
            // 
            resources.ApplyResources(this.m_btnConnectOK, "m_btnConnectOK");
            this.m_btnConnectOK.AccessibleDescription = null;
            this.m_btnConnectOK.AccessibleName = null;
            this.m_btnConnectOK.BackgroundImage = null;
            this.m_btnConnectOK.Font = null;
            // 
            // m_btnAnnulla
            // 
            resources.ApplyResources(this.m_btnAnnulla, "m_btnAnnulla");
            this.m_btnAnnulla.AccessibleDescription = null;
            this.m_btnAnnulla.AccessibleName = null;
            this.m_btnAnnulla.BackgroundImage = null;
            this.m_btnAnnulla.Font = null;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.AccessibleDescription = null;
            this.m_btnOk.AccessibleName = null;
            this.m_btnOk.BackgroundImage = null;
            this.m_btnOk.Font = null;
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.AccessibleDescription = null;
            this.m_btnCancel.AccessibleName = null;
            this.m_btnCancel.BackgroundImage = null;
            this.m_btnCancel.Font = null;
            // 
            // m_llHelp
            // 
            resources.ApplyResources(this.m_llHelp, "m_llHelp");
            this.m_llHelp.AccessibleDescription = null;
            this.m_llHelp.AccessibleName = null;
            this.m_llHelp.Font = null;
            this.m_llHelp.Name = "m_llHelp";
            this.m_llHelp.TabStop = true;
            this.m_llHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llHelp_LinkClicked);
            // 
            // m_llAutoSearch
            // 
            resources.ApplyResources(this.m_llAutoSearch, "m_llAutoSearch");
            this.m_llAutoSearch.AccessibleDescription = null;
            this.m_llAutoSearch.AccessibleName = null;
            this.m_llAutoSearch.Font = null;
            this.m_llAutoSearch.Name = "m_llAutoSearch";
            this.m_llAutoSearch.TabStop = true;
            this.m_llAutoSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llAutoSearch_LinkClicked);
            // 
            // MIVONEXFormWTLConnect
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_llAutoSearch);
            this.Controls.Add(this.m_llHelp);
            this.Font = null;
            this.Icon = null;
            this.Name = "MIVONEXFormWTLConnect";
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
        #endregion
    }
    #endregion
}
