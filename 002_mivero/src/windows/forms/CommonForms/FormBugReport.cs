/*
 * Collects a type, a title, an optional e-mail and a description, and sends them in one web
 * service call when the inherited OK button is clicked. Validation, sending and the follow-up
 * questions all run in m_btnOk_Click. The dialog closes with OK only after a message has gone out
 * and the user declines to send another; Chiudi closes it with Cancel.
 */
using System;
using System.Windows.Forms;

using MiveRo.Framework.Windows.Properties;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// Dialog di segnalazione di un problema o di un suggerimento: il testo viene inviato tramite
    /// il servizio web FeedBackService (ErrorSignalSystems.SendMailAsWebService). Se l'invio non
    /// riesce lo segnala all'utente e lascia aperto il dialog.
    /// </summary>
    public class FormBugReport : FormDialog
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_lblType;
        private System.Windows.Forms.ComboBox m_cbType;
        private System.Windows.Forms.Label m_lblTitle;
        private System.Windows.Forms.TextBox m_txtTitle;
        private System.Windows.Forms.Label m_lblMail;
        private System.Windows.Forms.TextBox m_txtMail;
        private System.Windows.Forms.Label m_lblMessage;
        private System.Windows.Forms.TextBox m_txtMessage;

        public FormBugReport()
        {
            InitializeComponent();
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // Clearing first removes a mark left by an earlier failed attempt.
            ClearError(m_txtMessage);
            // Whitespace-only text counts as empty; returning here keeps the dialog open with the
            // error shown on the message field.
            if (m_txtMessage.Text.Trim().Length == 0)
            {
                SignalControlError(Resources.FormBugReport_Error_TypeAMessage, m_txtMessage);
                return;
            }

            bool bSent;
            // The finally block restores the default cursor even if the call throws, and the
            // exception then leaves the handler.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The helper reports any failure (no connection, service error) as false.
                bSent = ErrorSignalSystems.SendMailAsWebService(m_txtMessage.Text, m_txtMail.Text.Trim(),
                            ErrorSignalSystems.MailSubject, m_cbType.Text, m_txtTitle.Text);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // On failure the form keeps the typed text, so the user can retry without retyping it.
            if (!bSent)
            {
                MessageBox.Show(this, Resources.FormBugReport_Msg_Text_MessageNotSent,
                    Resources.FormBugReport_Msg_Title_MessageNotSent,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(this, Resources.FormBugReport_Msg_Text_MessageSent,
                Resources.FormBugReport_Msg_Title_MessageSent,
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (MessageBox.Show(this, Resources.FormBugReport_Msg_Text_SendAnother,
                    Resources.FormBugReport_Msg_Title_SendAnother,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only title and message are cleared; the type and e-mail stay for the next
                // report, and the dialog stays open.
                m_txtTitle.Text = "";
                m_txtMessage.Text = "";
            }
            else
            {
                // Setting DialogResult closes a dialog shown with ShowDialog.
                this.DialogResult = DialogResult.OK;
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
            this.m_lblType = new System.Windows.Forms.Label();
            this.m_cbType = new System.Windows.Forms.ComboBox();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.m_txtTitle = new System.Windows.Forms.TextBox();
            this.m_lblMail = new System.Windows.Forms.Label();
            this.m_txtMail = new System.Windows.Forms.TextBox();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_txtMessage = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_lblType
            // 
            this.m_lblType.Location = new System.Drawing.Point(12, 12);
            this.m_lblType.Name = "m_lblType";
            this.m_lblType.Size = new System.Drawing.Size(90, 21);
            this.m_lblType.TabIndex = 2;
            this.m_lblType.Text = "Tipo:";
            this.m_lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cbType
            // 
            this.m_cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbType.Items.AddRange(new object[] { "Bug", "Suggerimento", "Altro" });
            this.m_cbType.Location = new System.Drawing.Point(108, 12);
            this.m_cbType.Name = "m_cbType";
            this.m_cbType.Size = new System.Drawing.Size(190, 21);
            this.m_cbType.TabIndex = 3;
            this.m_cbType.SelectedIndex = 0;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Location = new System.Drawing.Point(12, 39);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(90, 21);
            this.m_lblTitle.TabIndex = 4;
            this.m_lblTitle.Text = "Titolo:";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtTitle
            // 
            this.m_txtTitle.Location = new System.Drawing.Point(108, 39);
            this.m_txtTitle.Name = "m_txtTitle";
            this.m_txtTitle.Size = new System.Drawing.Size(300, 20);
            this.m_txtTitle.TabIndex = 5;
            // 
            // m_lblMail
            // 
            this.m_lblMail.Location = new System.Drawing.Point(12, 66);
            this.m_lblMail.Name = "m_lblMail";
            this.m_lblMail.Size = new System.Drawing.Size(90, 21);
            this.m_lblMail.TabIndex = 6;
            this.m_lblMail.Text = "La tua e-mail:";
            this.m_lblMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtMail
            // 
            this.m_txtMail.Location = new System.Drawing.Point(108, 66);
            this.m_txtMail.Name = "m_txtMail";
            this.m_txtMail.Size = new System.Drawing.Size(300, 20);
            this.m_txtMail.TabIndex = 7;
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.Location = new System.Drawing.Point(12, 93);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(90, 21);
            this.m_lblMessage.TabIndex = 8;
            this.m_lblMessage.Text = "Descrizione:";
            this.m_lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtMessage
            // 
            this.m_txtMessage.Location = new System.Drawing.Point(108, 93);
            this.m_txtMessage.Multiline = true;
            this.m_txtMessage.Name = "m_txtMessage";
            this.m_txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtMessage.Size = new System.Drawing.Size(300, 160);
            this.m_txtMessage.TabIndex = 9;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(252, 265);
            this.m_btnOk.Text = "Invia";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(333, 265);
            this.m_btnCancel.Text = "Chiudi";
            // 
            // FormBugReport
            // 
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.m_lblType);
            this.Controls.Add(this.m_cbType);
            this.Controls.Add(this.m_lblTitle);
            this.Controls.Add(this.m_txtTitle);
            this.Controls.Add(this.m_lblMail);
            this.Controls.Add(this.m_txtMail);
            this.Controls.Add(this.m_lblMessage);
            this.Controls.Add(this.m_txtMessage);
            this.Name = "FormBugReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Segnalazione";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
