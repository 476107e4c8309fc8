/*
 * Edits a database connection string through server, database and authentication fields. Setting
 * ConnectionString parses the string into the controls. OK rebuilds the string from the controls
 * on top of the last string set, so keys the form does not show survive, and stores the result for
 * the caller to read. The visible buttons and the hidden inherited OK/Cancel buttons run the same
 * handlers.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// Dialog di impostazione della stringa di connessione: server, database, autenticazione
    /// integrata oppure utente e password. Le chiavi della stringa che il dialog non gestisce
    /// (es. Persist Security Info) vengono mantenute.
    /// </summary>
    public class FormConnect : FormDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.PictureBox pictureBox1;
        protected System.Windows.Forms.Label m_lblServer;
        protected System.Windows.Forms.ComboBox m_cbServers;
        protected System.Windows.Forms.Label m_lblDatabase;
        protected System.Windows.Forms.ComboBox m_cbDatabases;
        protected System.Windows.Forms.CheckBox m_ckbWindowsAuthentication;
        protected System.Windows.Forms.Label m_lblUtente;
        protected System.Windows.Forms.TextBox m_txtUser;
        protected System.Windows.Forms.Label m_lblPassword;
        protected System.Windows.Forms.TextBox m_txtPassword;
        protected System.Windows.Forms.Button m_btnConnectOK;
        protected System.Windows.Forms.Button m_btnAnnulla;

        /// <summary>
        /// La stringa di connessione impostata o costruita dal dialog
        /// </summary>
        private string m_sConnectionString = "";

        #region Costruttore

        public FormConnect()
        {
            InitializeComponent();
        }
        #endregion

        #region Proprietà

        /// <summary>
        /// Stringa di connessione: impostarla aggiorna i controlli, alla conferma del dialog
        /// contiene i valori inseriti dall'utente
        /// </summary>
        public string ConnectionString
        {
            // Changes typed in the controls appear here only after OK; Cancel keeps the last
            // string set.
            get { return m_sConnectionString; }
            set
            {
                // Null becomes empty, so parsing and the getter never see null.
                m_sConnectionString = value ?? "";
                SetConnectionStringToForm();
            }
        }
        #endregion

        #region Connection string <-> controlli

        /// <summary>
        /// Riporta la stringa di connessione corrente nei controlli
        /// </summary>
        protected void SetConnectionStringToForm()
        {
            // A string the builder cannot parse makes its setter throw, so a bad value fails here
            // rather than at OK.
            DbConnectionStringBuilder oBuilder = ParseConnectionString(m_sConnectionString);

            m_cbServers.Text = GetValue(oBuilder, "Data Source");
            m_cbDatabases.Text = GetValue(oBuilder, "Initial Catalog");

            // GetValue yields empty for a missing key, so lower-casing is safe. 'SSPI' becomes
            // 'sspi' and checks the box, while 'False' or no key leaves it clear.
            string sIntegrated = GetValue(oBuilder, "Integrated Security").ToLowerInvariant();
            m_ckbWindowsAuthentication.Checked = (sIntegrated == "true" || sIntegrated == "sspi" || sIntegrated == "yes");

            m_txtUser.Text = GetValue(oBuilder, "User ID");
            m_txtPassword.Text = GetValue(oBuilder, "Password");
            // Runs after Checked is set, so the user and password fields match the loaded mode.
            UpdateAuthenticationControls();
        }

        /// <summary>
        /// Costruisce la stringa di connessione dai controlli, partendo da quella corrente
        /// </summary>
        protected string GetConnectionStringFromForm()
        {
            // Starting from the stored string means only the five keys written below can change.
            DbConnectionStringBuilder oBuilder = ParseConnectionString(m_sConnectionString);

            // Server and database are trimmed; user and password are written exactly as typed.
            SetValue(oBuilder, m_cbServers.Text.Trim(), "Data Source");
            SetValue(oBuilder, m_cbDatabases.Text.Trim(), "Initial Catalog");

            if (m_ckbWindowsAuthentication.Checked)
            {
                // With Windows authentication the empty values remove User ID and Password, so no
                // credentials stay in the string.
                SetValue(oBuilder, "True", "Integrated Security");
                SetValue(oBuilder, "", "User ID");
                SetValue(oBuilder, "", "Password");
            }
            else
            {
                SetValue(oBuilder, "", "Integrated Security");
                SetValue(oBuilder, m_txtUser.Text, "User ID");
                // Without a user the password is dropped even if typed: user '' and password 'x'
                // give neither key.
                SetValue(oBuilder, m_txtUser.Text.Length > 0 ? m_txtPassword.Text : "", "Password");
            }

            // Unchanged settings give back the string as it was written (the builder lower-cases
            // the keys it does not know).
            if (oBuilder.EquivalentTo(ParseConnectionString(m_sConnectionString)))
            {
                return m_sConnectionString;
            }
            return oBuilder.ConnectionString;
        }

        private static DbConnectionStringBuilder ParseConnectionString(string sConnectionString)
        {
            return new DbConnectionStringBuilder { ConnectionString = sConnectionString };
        }

        private static string GetValue(DbConnectionStringBuilder oBuilder, string sKey)
        {
            object oValue;
            // A missing key and a null value both read as an empty string; key lookup ignores
            // case.
            return oBuilder.TryGetValue(sKey, out oValue) && oValue != null ? oValue.ToString() : "";
        }

        /// <summary>
        /// Scrive il valore sulla chiave; un valore vuoto toglie la chiave
        /// </summary>
        private static void SetValue(DbConnectionStringBuilder oBuilder, string sValue, string sKey)
        {
            // Removing first makes an empty value drop the key instead of leaving the old one;
            // removing an absent key does nothing.
            oBuilder.Remove(sKey);
            if (!String.IsNullOrEmpty(sValue))
            {
                oBuilder[sKey] = sValue;
            }
        }

        /// <summary>
        /// Runs on load and on every CheckedChanged, so the credential fields are editable only
        /// when the box is clear.
        /// </summary>
        private void UpdateAuthenticationControls()
        {
            bool bSqlAuth = !m_ckbWindowsAuthentication.Checked;
            m_txtUser.Enabled = bSqlAuth;
            m_txtPassword.Enabled = bSqlAuth;
            m_lblUtente.Enabled = bSqlAuth;
            m_lblPassword.Enabled = bSqlAuth;
        }
        #endregion

        #region Eventi

        private void m_ckbWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAuthenticationControls();
        }

        private void m_btnConnectOK_Click(object sender, EventArgs e)
        {
            // The built string is stored before closing, so the caller reads it through
            // ConnectionString.
            m_sConnectionString = GetConnectionStringFromForm();
            this.DialogResult = DialogResult.OK;
        }

        private void m_btnAnnulla_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Layout

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_lblServer = new System.Windows.Forms.Label();
            this.m_cbServers = new System.Windows.Forms.ComboBox();
            this.m_lblDatabase = new System.Windows.Forms.Label();
            this.m_cbDatabases = new System.Windows.Forms.ComboBox();
            this.m_ckbWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.m_lblUtente = new System.Windows.Forms.Label();
            this.m_txtUser = new System.Windows.Forms.TextBox();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_txtPassword = new System.Windows.Forms.TextBox();
            this.m_btnConnectOK = new System.Windows.Forms.Button();
            this.m_btnAnnulla = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(346, 69);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // m_lblServer
            // 
            this.m_lblServer.Location = new System.Drawing.Point(12, 84);
            this.m_lblServer.Name = "m_lblServer";
            this.m_lblServer.Size = new System.Drawing.Size(100, 21);
            this.m_lblServer.TabIndex = 1;
            this.m_lblServer.Text = "Server:";
            this.m_lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbServers
            // 
            this.m_cbServers.Location = new System.Drawing.Point(118, 84);
            this.m_cbServers.Name = "m_cbServers";
            this.m_cbServers.Size = new System.Drawing.Size(216, 21);
            this.m_cbServers.TabIndex = 2;
            // 
            // m_lblDatabase
            // 
            this.m_lblDatabase.Location = new System.Drawing.Point(12, 111);
            this.m_lblDatabase.Name = "m_lblDatabase";
            this.m_lblDatabase.Size = new System.Drawing.Size(100, 21);
            this.m_lblDatabase.TabIndex = 3;
            this.m_lblDatabase.Text = "Database:";
            this.m_lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbDatabases
            // 
            this.m_cbDatabases.Location = new System.Drawing.Point(118, 111);
            this.m_cbDatabases.Name = "m_cbDatabases";
            this.m_cbDatabases.Size = new System.Drawing.Size(216, 21);
            this.m_cbDatabases.TabIndex = 4;
            // 
            // m_ckbWindowsAuthentication
            // 
            this.m_ckbWindowsAuthentication.Location = new System.Drawing.Point(118, 138);
            this.m_ckbWindowsAuthentication.Name = "m_ckbWindowsAuthentication";
            this.m_ckbWindowsAuthentication.Size = new System.Drawing.Size(216, 21);
            this.m_ckbWindowsAuthentication.TabIndex = 5;
            this.m_ckbWindowsAuthentication.Text = "Autenticazione di Windows";
            this.m_ckbWindowsAuthentication.CheckedChanged += new System.EventHandler(this.m_ckbWindowsAuthentication_CheckedChanged);
            // 
            // m_lblUtente
            // 
            this.m_lblUtente.Location = new System.Drawing.Point(12, 165);
            this.m_lblUtente.Name = "m_lblUtente";
            this.m_lblUtente.Size = new System.Drawing.Size(100, 21);
            this.m_lblUtente.TabIndex = 6;
            this.m_lblUtente.Text = "Utente:";
            this.m_lblUtente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtUser
            // 
            this.m_txtUser.Location = new System.Drawing.Point(118, 165);
            this.m_txtUser.Name = "m_txtUser";
            this.m_txtUser.Size = new System.Drawing.Size(216, 20);
            this.m_txtUser.TabIndex = 7;
            // 
            // m_lblPassword
            // 
            this.m_lblPassword.Location = new System.Drawing.Point(12, 192);
            this.m_lblPassword.Name = "m_lblPassword";
            this.m_lblPassword.Size = new System.Drawing.Size(100, 21);
            this.m_lblPassword.TabIndex = 8;
            this.m_lblPassword.Text = "Password:";
            this.m_lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtPassword
            // 
            this.m_txtPassword.Location = new System.Drawing.Point(118, 192);
            this.m_txtPassword.Name = "m_txtPassword";
            this.m_txtPassword.Size = new System.Drawing.Size(216, 20);
            this.m_txtPassword.TabIndex = 9;
            this.m_txtPassword.UseSystemPasswordChar = true;
            // 
            // m_btnConnectOK
            // 
            this.m_btnConnectOK.Location = new System.Drawing.Point(178, 228);
            this.m_btnConnectOK.Name = "m_btnConnectOK";
            this.m_btnConnectOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnConnectOK.TabIndex = 10;
            this.m_btnConnectOK.Text = "OK";
            this.m_btnConnectOK.UseVisualStyleBackColor = true;
            this.m_btnConnectOK.Click += new System.EventHandler(this.m_btnConnectOK_Click);
            // 
            // m_btnAnnulla
            // 
            this.m_btnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnAnnulla.Location = new System.Drawing.Point(259, 228);
            this.m_btnAnnulla.Name = "m_btnAnnulla";
            this.m_btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.m_btnAnnulla.TabIndex = 11;
            this.m_btnAnnulla.Text = "Annulla";
            this.m_btnAnnulla.UseVisualStyleBackColor = true;
            this.m_btnAnnulla.Click += new System.EventHandler(this.m_btnAnnulla_Click);
            // 
            // m_btnOk, m_btnCancel (of FormDialog): same actions as the two buttons above, hidden
            // 
            this.m_btnOk.Visible = false;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnConnectOK_Click);
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnAnnulla_Click);
            // 
            // FormConnect
            // 
            this.AcceptButton = this.m_btnConnectOK;
            this.CancelButton = this.m_btnAnnulla;
            this.ClientSize = new System.Drawing.Size(346, 263);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_lblServer);
            this.Controls.Add(this.m_cbServers);
            this.Controls.Add(this.m_lblDatabase);
            this.Controls.Add(this.m_cbDatabases);
            this.Controls.Add(this.m_ckbWindowsAuthentication);
            this.Controls.Add(this.m_lblUtente);
            this.Controls.Add(this.m_txtUser);
            this.Controls.Add(this.m_lblPassword);
            this.Controls.Add(this.m_txtPassword);
            this.Controls.Add(this.m_btnConnectOK);
            this.Controls.Add(this.m_btnAnnulla);
            this.Name = "FormConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connessione al database";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
