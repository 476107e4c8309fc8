/*
 * Dialog for changing a password: the user types the old password, a new one and its confirmation.
 * On OK the new password and its confirmation are compared locally; if they match, the pin, old
 * password and new password are packed into a ChangePasswordEventArg and ChangePassword is raised.
 * The handler does the actual check and reports it through LoginResult. The dialog closes with OK
 * only when LoginResult is true; otherwise the error panel is shown and the dialog stays open. Pin
 * is passed to the handler exactly as the caller set it, null if never set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace mivero.windows.forms.Forms
{
    public class FormChangePassword : FormDialog
    {
        /// <summary>
        /// Carries the entered values to the ChangePassword handler and brings its verdict back in
        /// LoginResult, which starts false in both constructors.
        /// </summary>
        public class ChangePasswordEventArg : EventArgs
        {
            string m_sOldPassword;
            public string OldPassword
            {
                get { return m_sOldPassword; }
                set { m_sOldPassword = value; }
            }

            string m_sNewPassword;
            public string NewPassword
            {
                get { return m_sNewPassword; }
                set { m_sNewPassword = value; }
            }

            string m_sPinCode;
            public string PinCode
            {
                get { return m_sPinCode; }
                set { m_sPinCode = value; }
            }

            bool m_bLoginResult;
            public bool LoginResult
            {
                get { return m_bLoginResult; }
                set { m_bLoginResult = value; }
            }

            /// <summary>
            /// Costruttore di default 
            /// </summary>
            public ChangePasswordEventArg()
            {
                this.m_sPinCode = "";
                this.m_sOldPassword = "";
                this.m_sNewPassword = "";
                this.m_bLoginResult = false;
            }

            /// <summary>
            /// Costruttore 
            /// </summary>
            public ChangePasswordEventArg(string sPin,
                                          string sOldPassword,
                                          string sNewPassword)
            {
                this.m_sPinCode = sPin;
                this.m_sOldPassword = sOldPassword;
                this.m_sNewPassword = sNewPassword;
                this.m_bLoginResult = false;
            }
        }

        /// <summary>
        /// A handler must set LoginResult to true to accept the change; with no handler attached
        /// every attempt is refused.
        /// </summary>
        public event EventHandler<ChangePasswordEventArg> ChangePassword;

        /// <summary>
        /// Pin da confrontare
        /// </summary>
        string m_sPin;   
        public string Pin
        {
            get { return m_sPin; }
            set { m_sPin = value; }
        }

        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label m_lblPassword;
        protected System.Windows.Forms.MaskedTextBox m_txtPassword;
        private System.Windows.Forms.PictureBox pictureBox1;
        protected System.Windows.Forms.Panel m_pnlError;
        private System.Windows.Forms.Label mlblErrore;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.MaskedTextBox m_txtOldPassword;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.MaskedTextBox m_txtConfirmPassword;
        protected System.Windows.Forms.Label label3;

		/// <summary>
		/// Constructor
		/// </summary>
		public FormChangePassword()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Stays Cancel until OK succeeds, so any close other than a successful OK reports a
            // cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Hidden until a mismatch or a refused change shows it.
            this.m_pnlError.Visible = false;
		}

        /// <summary>
        /// Each box is emptied on entry, so the user retypes the whole value, and any shown error
        /// is hidden again.
        /// </summary>
        private void m_txtOldPassword_Enter(object sender, System.EventArgs e)
        {
            this.m_txtOldPassword.Text = "";
            this.m_pnlError.Visible = false;
        }

        private void m_txtPassword_Enter(object sender, System.EventArgs e)
        {
            this.m_txtPassword.Text = "";
            this.m_pnlError.Visible = false;
        }

        private void m_txtConfirmPassword_Enter(object sender, System.EventArgs e)
        {
            this.m_txtConfirmPassword.Text = "";
            this.m_pnlError.Visible = false;
        }

        /// <summary>
        /// Restituisce la nuova password
        /// </summary>
        /// <returns></returns>
        public string GetNewPassword()
        {
            // Reads the box at call time, so it returns whatever is typed there, even after a
            // cancel.
            return m_txtPassword.Text;
        }

        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            // If new and confirmation are "abc" and "abd", the panel is shown and DialogResult
            // None keeps the modal form open without raising the event.
            if (this.m_txtPassword.Text != this.m_txtConfirmPassword.Text)
            {
                this.m_pnlError.Visible = true;
                this.DialogResult = DialogResult.None;
                return;
            }
            // The confirmation box was checked above; only the pin, old password and new
            // password reach the handler.
            ChangePasswordEventArg args = new ChangePasswordEventArg(this.m_sPin,
                                                                     this.m_txtOldPassword.Text,
                                                                     this.m_txtPassword.Text);

            // The handler runs synchronously, so args.LoginResult already holds its verdict on the
            // next line.
            if (ChangePassword != null)
            {
                ChangePassword(this, args);
            }

            if (args.LoginResult == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // A refused change shows the same error panel as a mismatch, so the user gets one
                // message for both cases.
                this.m_pnlError.Visible = true;
                this.DialogResult = DialogResult.None;
            }
        }

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the dialog without raising ChangePassword.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer components, then lets the base form dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
				if(components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// m_btnOk and m_btnCancel are not created here; they are only configured and wired to the
		/// click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChangePassword));
			this.m_lblPassword = new System.Windows.Forms.Label();
			this.m_txtPassword = new System.Windows.Forms.MaskedTextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.m_pnlError = new System.Windows.Forms.Panel();
			this.mlblErrore = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_txtOldPassword = new System.Windows.Forms.MaskedTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.m_txtConfirmPassword = new System.Windows.Forms.MaskedTextBox();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.m_pnlError.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btnOk
			// 
			this.m_btnOk.AccessibleDescription = null;
			this.m_btnOk.AccessibleName = null;
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.BackgroundImage = null;
			this.m_btnOk.Font = null;
			this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.AccessibleDescription = null;
			this.m_btnCancel.AccessibleName = null;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackgroundImage = null;
			this.m_btnCancel.Font = null;
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// m_lblPassword
			// 
			this.m_lblPassword.AccessibleDescription = null;
			this.m_lblPassword.AccessibleName = null;
			resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
			this.m_lblPassword.Font = null;
			this.m_lblPassword.Name = "m_lblPassword";
			// 
			// m_txtPassword
			// 
			this.m_txtPassword.AccessibleDescription = null;
			this.m_txtPassword.AccessibleName = null;
			resources.ApplyResources(this.m_txtPassword, "m_txtPassword");
			this.m_txtPassword.BackgroundImage = null;
			this.m_txtPassword.Font = null;
			this.m_txtPassword.Name = "m_txtPassword";
			this.m_txtPassword.UseSystemPasswordChar = true;
			this.m_txtPassword.Enter += new System.EventHandler(this.m_txtPassword_Enter);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// m_pnlError
			// 
			this.m_pnlError.AccessibleDescription = null;
			this.m_pnlError.AccessibleName = null;
			resources.ApplyResources(this.m_pnlError, "m_pnlError");
			this.m_pnlError.BackColor = System.Drawing.SystemColors.Info;
			this.m_pnlError.BackgroundImage = null;
			this.m_pnlError.Controls.Add(this.mlblErrore);
			this.m_pnlError.Font = null;
			this.m_pnlError.Name = "m_pnlError";
			// 
			// mlblErrore
			// 
			this.mlblErrore.AccessibleDescription = null;
			this.mlblErrore.AccessibleName = null;
			resources.ApplyResources(this.mlblErrore, "mlblErrore");
			this.mlblErrore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.mlblErrore.Name = "mlblErrore";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// m_txtOldPassword
			// 
			this.m_txtOldPassword.AccessibleDescription = null;
			this.m_txtOldPassword.AccessibleName = null;
			resources.ApplyResources(this.m_txtOldPassword, "m_txtOldPassword");
			this.m_txtOldPassword.BackgroundImage = null;
			this.m_txtOldPassword.Font = null;
			this.m_txtOldPassword.Name = "m_txtOldPassword";
			this.m_txtOldPassword.UseSystemPasswordChar = true;
			this.m_txtOldPassword.Enter += new System.EventHandler(this.m_txtOldPassword_Enter);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// m_txtConfirmPassword
			// 
			this.m_txtConfirmPassword.AccessibleDescription = null;
			this.m_txtConfirmPassword.AccessibleName = null;
			resources.ApplyResources(this.m_txtConfirmPassword, "m_txtConfirmPassword");
			this.m_txtConfirmPassword.BackgroundImage = null;
			this.m_txtConfirmPassword.Font = null;
			this.m_txtConfirmPassword.Name = "m_txtConfirmPassword";
			this.m_txtConfirmPassword.UseSystemPasswordChar = true;
			this.m_txtConfirmPassword.Enter += new System.EventHandler(this.m_txtConfirmPassword_Enter);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// FormChangePassword
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.m_txtConfirmPassword);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_txtOldPassword);
			this.Controls.Add(this.m_lblPassword);
			this.Controls.Add(this.m_txtPassword);
			this.Controls.Add(this.m_pnlError);
			this.Controls.Add(this.pictureBox1);
			this.Font = null;
			this.Icon = null;
			this.Name = "FormChangePassword";
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.m_pnlError, 0);
			this.Controls.SetChildIndex(this.m_btnOk, 0);
			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.Controls.SetChildIndex(this.m_txtPassword, 0);
			this.Controls.SetChildIndex(this.m_lblPassword, 0);
			this.Controls.SetChildIndex(this.m_txtOldPassword, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.m_txtConfirmPassword, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.m_pnlError.ResumeLayout(false);
			this.m_pnlError.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

    }
}
