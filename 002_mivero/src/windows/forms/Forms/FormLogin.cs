/*
 * A modal credential prompt: OK, which is also the AcceptButton so Enter triggers it, passes the
 * typed values to the LoggingIn subscribers and reads their verdict back from the same args
 * object. Cancel and Escape close the dialog through the Cancel button's preset DialogResult,
 * without raising LoggingIn.
 */
using System;
using System.Windows.Forms;

namespace mivero.windows.forms.Forms
{
    /// <summary>
    /// Dialog di login: alla conferma genera LoggingIn con utente, password e (se visibile) PIN.
    /// Il dialog si chiude con OK solo se l'handler imposta LoginResult a true; altrimenti
    /// segnala l'errore e resta aperto.
    /// </summary>
    public class FormLogin : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_lblUser;
        private System.Windows.Forms.TextBox m_txtUser;
        private System.Windows.Forms.Label m_lblPassword;
        private System.Windows.Forms.TextBox m_txtPassword;
        private System.Windows.Forms.Label m_lblPin;
        private System.Windows.Forms.TextBox m_txtPin;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;

        /// <summary>
        /// Evento di richiesta di login
        /// </summary>
        public event EventHandler<LoginEventArgs> LoggingIn;

        public FormLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mostra o nasconde il campo PIN
        /// </summary>
        public bool PinVisible
        {
            set
            {
                m_lblPin.Visible = value;
                m_txtPin.Visible = value;
            }
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // The PIN box is read even when PinVisible has hidden it, so a handler cannot tell
            // from the args whether the field was shown.
            LoginEventArgs oArgs = new LoginEventArgs(m_txtUser.Text, m_txtPassword.Text, m_txtPin.Text);
            if (LoggingIn != null)
            {
                LoggingIn(this, oArgs);
            }

            // Setting DialogResult to OK closes the modal dialog; on failure it is left unset, so
            // the form stays open for another try.
            if (oArgs.LoginResult)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "Utente o password non validi.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Only the password is cleared and focused, so the user name survives a retry.
                m_txtPassword.Text = "";
                m_txtPassword.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Layout

        private void InitializeComponent()
        {
            this.m_lblUser = new System.Windows.Forms.Label();
            this.m_txtUser = new System.Windows.Forms.TextBox();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_txtPassword = new System.Windows.Forms.TextBox();
            this.m_lblPin = new System.Windows.Forms.Label();
            this.m_txtPin = new System.Windows.Forms.TextBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lblUser
            // 
            this.m_lblUser.Location = new System.Drawing.Point(12, 15);
            this.m_lblUser.Name = "m_lblUser";
            this.m_lblUser.Size = new System.Drawing.Size(80, 20);
            this.m_lblUser.TabIndex = 0;
            this.m_lblUser.Text = "Utente:";
            this.m_lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtUser
            // 
            this.m_txtUser.Location = new System.Drawing.Point(98, 15);
            this.m_txtUser.Name = "m_txtUser";
            this.m_txtUser.Size = new System.Drawing.Size(180, 20);
            this.m_txtUser.TabIndex = 1;
            // 
            // m_lblPassword
            // 
            this.m_lblPassword.Location = new System.Drawing.Point(12, 41);
            this.m_lblPassword.Name = "m_lblPassword";
            this.m_lblPassword.Size = new System.Drawing.Size(80, 20);
            this.m_lblPassword.TabIndex = 2;
            this.m_lblPassword.Text = "Password:";
            this.m_lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtPassword
            // 
            this.m_txtPassword.Location = new System.Drawing.Point(98, 41);
            this.m_txtPassword.Name = "m_txtPassword";
            this.m_txtPassword.Size = new System.Drawing.Size(180, 20);
            this.m_txtPassword.TabIndex = 3;
            this.m_txtPassword.UseSystemPasswordChar = true;
            // 
            // m_lblPin
            // 
            this.m_lblPin.Location = new System.Drawing.Point(12, 67);
            this.m_lblPin.Name = "m_lblPin";
            this.m_lblPin.Size = new System.Drawing.Size(80, 20);
            this.m_lblPin.TabIndex = 4;
            this.m_lblPin.Text = "PIN:";
            this.m_lblPin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtPin
            // 
            this.m_txtPin.Location = new System.Drawing.Point(98, 67);
            this.m_txtPin.Name = "m_txtPin";
            this.m_txtPin.Size = new System.Drawing.Size(180, 20);
            this.m_txtPin.TabIndex = 5;
            this.m_txtPin.UseSystemPasswordChar = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(122, 100);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 6;
            this.m_btnOk.Text = "OK";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(203, 100);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 7;
            this.m_btnCancel.Text = "Annulla";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormLogin
            // 
            this.AcceptButton = this.m_btnOk;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 135);
            this.Controls.Add(this.m_lblUser);
            this.Controls.Add(this.m_txtUser);
            this.Controls.Add(this.m_lblPassword);
            this.Controls.Add(this.m_txtPassword);
            this.Controls.Add(this.m_lblPin);
            this.Controls.Add(this.m_txtPin);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
