/*
 * A Windows Forms dialog that shows an exception's text, takes a user description and an optional
 * email, and then either appends the report to a text file or sends it through ErrorSignalSystems.
 * The caller creates the form and calls SetException before showing it, so the details box holds
 * the exception text. Sending first checks that a description was entered. It then disables the
 * form and may show the shared FormProgressBar, whose message is saved before the send and
 * restored afterwards. The details button switches the form between a short and a tall height, and
 * m_bShowingDetails tracks which one is showing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using mivero.Logger;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// form che mostra un dettaglio di errore e permette l'invio automatico di una mail
    /// </summary>
    public class FormException : Form
    {
        /// <summary>
        /// nasconde la progress bar in fase di invio
        /// </summary>
        public static bool ShowProgressOnSend = true;

        public FormException()
        {
            InitializeComponent();
        }

        private void m_btnChiudi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_btnSave_Click(object sender, EventArgs e)
        {
            // The report is written only when the user confirms the dialog. The form closes only
            // after the write finishes, and an I/O failure while writing is not caught in this
            // handler.
            if ( this.m_dlgSave.ShowDialog() == DialogResult.OK )
            {
                // The second argument true opens the file in append mode, so repeated saves to the
                // same file add one report after another instead of overwriting it.
                using ( StreamWriter sw = new StreamWriter(this.m_dlgSave.FileName,true) )
                {
                    sw.Write("Data ed ora: ");
                    sw.WriteLine(DateTime.Now);
                    sw.Write("Eseguibile: ");
                    sw.WriteLine(Application.ExecutablePath);
                    sw.WriteLine("Utente: ");
                    sw.WriteLine(Thread.CurrentPrincipal.Identity.Name);
                    sw.WriteLine("--------------------------------------------");
                    sw.WriteLine(m_txtUserInfo.Text);
                    sw.WriteLine("--------------------------------------------");
                    sw.WriteLine(this.m_rtbMessage.Text);
                    sw.WriteLine("--------------------------------------------");
                    sw.WriteLine("");
                }
                this.Close();
            }
        }

        /// <summary>
        /// Replaces any previous details text with ex.ToString(), which holds the type, message and
        /// stack trace, and adds a trailing newline. A null ex throws a NullReferenceException
        /// here.
        /// </summary>
        public void SetException(Exception ex) 
        {
            this.m_rtbMessage.Text = ex.ToString(); 
            this.m_rtbMessage.Text += "\n";
        }


        private void m_btnSendMail_Click(object sender, EventArgs e)
        {
            // Despite its name, this flag only decides whether the finally block calls
            // HideProgress. It is cleared where the bar was never shown (validation failure) or
            // was already hidden (after mail), so HideProgress runs at most once per click.
            bool bReenableForm = true;
            // FormProgressBar.ProgressMessage is static shared state, so the caller's message is
            // saved here and restored in finally.
            string sOldMessage = FormProgressBar.ProgressMessage;
            try
            {
                // verifica la validità dei dati
                bool bErrors = false;

                // check user info
                string errMessageInfoUser;
                // Only the description is required; the email box may stay empty. The
                // ErrorProvider icon set here stays until m_txtUserInfo_TextChanged clears it.
                if (String.IsNullOrEmpty(m_txtUserInfo.Text))
                {
                    errMessageInfoUser = MiveRo.Framework.Windows.Properties.Resources.FormException_Error_InsertUserInfo;
                    this.m_epErrorProvider.SetError(m_txtUserInfo, errMessageInfoUser);
                    bErrors = true;
                }

                // se vi sono errori esci
                if (bErrors)
                {
                    bReenableForm = false; // se sono qui la form non è ancora stata disabilitata, lasciala abilitata
                    // Returning from inside try still runs finally, which resets the cursor,
                    // re-enables the form and restores the progress message.
                    return;
                }

                /// carica nella progress bar che inizio l'invio
                FormProgressBar.ProgressMessage = MiveRo.Framework.Windows.Properties.Resources.FormException_Msg_Sending;
                if (FormException.ShowProgressOnSend) FormProgressBar.ShowProgress();
                
                // visualizza lo stato di "occupato" sulla form
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                bool bMailSent = false;

                // 2005-09 --> invia le sole informazioni al bug tracking system
                // imposta il testo del messaggio di posta riassuntivo dell'errore verificatosi
                string logbuffer = LogListener.LogBuffer;

                // A blank email box gives the line "User Mail = ND".
                string userMail = "User Mail = ";
                if ( !String.IsNullOrEmpty(m_txtUserMail.Text) )
                    userMail += m_txtUserMail.Text;
                else
                    userMail += "ND";

                // 2005-09-13 --> usa una mantis superclass
                if ( ErrorSignalSystems.SignalExceptionInMantis )
                {
                    // The issue text joins the email line, the description, the exception details
                    // and the log buffer with newlines. The description alone is passed as the
                    // second argument.
                    bMailSent = ErrorSignalSystems.AddMantisIusse(userMail + "\n" + m_txtUserInfo.Text + "\n" + m_rtbMessage.Text + "\n" + logbuffer, m_txtUserInfo.Text);
                }

                // invia l'errore via mail se configurato
                if (ErrorSignalSystems.SignalExceptionAsMail)
                {
                    // imposta il testo del messaggio di posta riassuntivo dell'errore verificatosi
                    string messageBody = "Data e Ora di Invio: " + DateTime.Now.ToString();
                    messageBody = messageBody + "\n" + userMail + "\n";
                    messageBody += "\nDescrizione fornita dall'utente:\n";
                    messageBody += m_txtUserInfo.Text;
                    messageBody += "\n------------------------------------\n";
                    messageBody += "Informazioni sull'errore:\n";
                    messageBody += m_rtbMessage.Text;
                    messageBody += "\nLog Buffer\n";
                    messageBody += logbuffer;

                    if (ErrorSignalSystems.SignalExceptionAsMail)
                    {
                        // When both Mantis and mail are enabled, this result replaces the Mantis
                        // one, so the message box below reports only the mail outcome. With Mantis
                        // alone, no message box is shown.
                        bMailSent = ErrorSignalSystems.SendMailAsConfigured(messageBody);
                    }

                    /// nasconde la progress bar in fase di invio
                    if (FormException.ShowProgressOnSend)
                    {
                        FormProgressBar.HideProgress();
                        // The bar was hidden just above. Clearing the flag stops finally from
                        // hiding it a second time.
                        bReenableForm = false; // se sono qui la form è già stata riabilitata, non riabilitarla
                    }

                    // verifica lo stato dell'invio della mail
                    if (bMailSent)
                        MessageBox.Show(
                              MiveRo.Framework.Windows.Properties.Resources.FormException_Msg_Text_MailSent
                            , MiveRo.Framework.Windows.Properties.Resources.FormException_Msg_Title_MailSent
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk
                        );
                    else
                        MessageBox.Show(
                              MiveRo.Framework.Windows.Properties.Resources.FormException_Msg_Text_MailNotSent
                            , MiveRo.Framework.Windows.Properties.Resources.FormException_Msg_Title_MailNotSent
                            , MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                            );

                }


            }
            catch (Exception) { }
            finally
            {
                // 2005-07 --> nasconde la progress bar in fase di invio
                if (bReenableForm && FormException.ShowProgressOnSend)
                    FormProgressBar.HideProgress();


                // These resets run on every path, including the validation return and exceptions
                // swallowed by the empty catch. The form stays open after sending.
                FormProgressBar.ProgressMessage = sOldMessage;
                Cursor = Cursors.Arrow;
                Enabled = true;
            }
        }

        private void m_lblMessaggio_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// false means the short layout. The first click on the details button sets the height to
        /// 360 and flips this flag.
        /// </summary>
        bool m_bShowingDetails = false;
        private void m_btnDetails_Click(object sender, EventArgs e)
        {
            if (m_bShowingDetails)
            {
                // The two heights, 180 and 360, are fixed values. The FixedDialog border set in
                // InitializeComponent keeps the user from resizing the form between them.
                this.Height = 180;
                this.m_btnDetails.Text = MiveRo.Framework.Windows.Properties.Resources.FormException_Lbl_Details_Show;
                m_bShowingDetails = false;
            }
            else
            {
                this.Height = 360;
                this.m_btnDetails.Text = MiveRo.Framework.Windows.Properties.Resources.FormException_Lbl_Details_Hide;
                m_bShowingDetails = true;
            }
        }

        private void FormException_Load(object sender, EventArgs e)
        {
           // Sets the button caption to its "show" text so it matches the initial false value of
           // m_bShowingDetails.
           this.m_btnDetails.Text = MiveRo.Framework.Windows.Properties.Resources.FormException_Lbl_Details_Show;
        }

        private void m_txtUserInfo_TextChanged(object sender, EventArgs e)
        {
            // This clears the error on whichever control raised the event. It is wired only to
            // m_txtUserInfo, so it removes the icon set by the send validation as soon as the user
            // types.
            this.m_epErrorProvider.SetError(sender as Control, "");
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox m_rtbMessage;
        private System.Windows.Forms.Label m_lblMessaggio;
        private System.Windows.Forms.Button m_btnChiudi;
        private System.Windows.Forms.Button m_btnSave;
        private System.Windows.Forms.SaveFileDialog m_dlgSave;
        private System.Windows.Forms.Button m_btnSendMail;
        private System.Windows.Forms.RichTextBox m_txtUserInfo;
        private System.Windows.Forms.Label m_lblInfo;
        private System.Windows.Forms.Label m_lblRingraziamnto;
        private System.Windows.Forms.Button m_btnDetails;
        private System.Windows.Forms.ErrorProvider m_epErrorProvider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtUserMail;

        /// <summary>
        /// Disposing components also releases the ErrorProvider, which was created with
        /// this.components as its container.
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
        /// Each control gets its localized layout and text from ApplyResources, keyed by control
        /// name, with "$this" for the form itself. The ErrorProvider's BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout wrap all the setup, so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormException));
            this.m_rtbMessage = new System.Windows.Forms.RichTextBox();
            this.m_lblMessaggio = new System.Windows.Forms.Label();
            this.m_btnChiudi = new System.Windows.Forms.Button();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.m_btnSendMail = new System.Windows.Forms.Button();
            this.m_txtUserInfo = new System.Windows.Forms.RichTextBox();
            this.m_lblInfo = new System.Windows.Forms.Label();
            this.m_lblRingraziamnto = new System.Windows.Forms.Label();
            this.m_btnDetails = new System.Windows.Forms.Button();
            this.m_epErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtUserMail = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_rtbMessage
            // 
            this.m_rtbMessage.AccessibleDescription = null;
            this.m_rtbMessage.AccessibleName = null;
            resources.ApplyResources(this.m_rtbMessage, "m_rtbMessage");
            this.m_rtbMessage.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_rtbMessage, resources.GetString("m_rtbMessage.Error"));
            this.m_rtbMessage.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_rtbMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_rtbMessage.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_rtbMessage, ((int)(resources.GetObject("m_rtbMessage.IconPadding"))));
            this.m_rtbMessage.Name = "m_rtbMessage";
            // 
            // m_lblMessaggio
            // 
            this.m_lblMessaggio.AccessibleDescription = null;
            this.m_lblMessaggio.AccessibleName = null;
            resources.ApplyResources(this.m_lblMessaggio, "m_lblMessaggio");
            this.m_lblMessaggio.AutoEllipsis = true;
            this.m_epErrorProvider.SetError(this.m_lblMessaggio, resources.GetString("m_lblMessaggio.Error"));
            this.m_lblMessaggio.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_lblMessaggio, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblMessaggio.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_lblMessaggio, ((int)(resources.GetObject("m_lblMessaggio.IconPadding"))));
            this.m_lblMessaggio.Name = "m_lblMessaggio";
            this.m_lblMessaggio.Click += new System.EventHandler(this.m_lblMessaggio_Click);
            // 
            // m_btnChiudi
            // 
            this.m_btnChiudi.AccessibleDescription = null;
            this.m_btnChiudi.AccessibleName = null;
            resources.ApplyResources(this.m_btnChiudi, "m_btnChiudi");
            this.m_btnChiudi.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_btnChiudi, resources.GetString("m_btnChiudi.Error"));
            this.m_btnChiudi.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_btnChiudi, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnChiudi.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_btnChiudi, ((int)(resources.GetObject("m_btnChiudi.IconPadding"))));
            this.m_btnChiudi.Name = "m_btnChiudi";
            this.m_btnChiudi.UseVisualStyleBackColor = true;
            this.m_btnChiudi.Click += new System.EventHandler(this.m_btnChiudi_Click);
            // 
            // m_btnSave
            // 
            this.m_btnSave.AccessibleDescription = null;
            this.m_btnSave.AccessibleName = null;
            resources.ApplyResources(this.m_btnSave, "m_btnSave");
            this.m_btnSave.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_btnSave, resources.GetString("m_btnSave.Error"));
            this.m_btnSave.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_btnSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnSave.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_btnSave, ((int)(resources.GetObject("m_btnSave.IconPadding"))));
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_dlgSave
            // 
            this.m_dlgSave.DefaultExt = "txt";
            resources.ApplyResources(this.m_dlgSave, "m_dlgSave");
            // 
            // m_btnSendMail
            // 
            this.m_btnSendMail.AccessibleDescription = null;
            this.m_btnSendMail.AccessibleName = null;
            resources.ApplyResources(this.m_btnSendMail, "m_btnSendMail");
            this.m_btnSendMail.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_btnSendMail, resources.GetString("m_btnSendMail.Error"));
            this.m_btnSendMail.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_btnSendMail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnSendMail.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_btnSendMail, ((int)(resources.GetObject("m_btnSendMail.IconPadding"))));
            this.m_btnSendMail.Name = "m_btnSendMail";
            this.m_btnSendMail.UseVisualStyleBackColor = true;
            this.m_btnSendMail.Click += new System.EventHandler(this.m_btnSendMail_Click);
            // 
            // m_txtUserInfo
            // 
            this.m_txtUserInfo.AccessibleDescription = null;
            this.m_txtUserInfo.AccessibleName = null;
            resources.ApplyResources(this.m_txtUserInfo, "m_txtUserInfo");
            this.m_txtUserInfo.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_txtUserInfo, resources.GetString("m_txtUserInfo.Error"));
            this.m_txtUserInfo.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_txtUserInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtUserInfo.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_txtUserInfo, ((int)(resources.GetObject("m_txtUserInfo.IconPadding"))));
            this.m_txtUserInfo.Name = "m_txtUserInfo";
            this.m_txtUserInfo.TextChanged += new System.EventHandler(this.m_txtUserInfo_TextChanged);
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.AccessibleDescription = null;
            this.m_lblInfo.AccessibleName = null;
            resources.ApplyResources(this.m_lblInfo, "m_lblInfo");
            this.m_lblInfo.AutoEllipsis = true;
            this.m_epErrorProvider.SetError(this.m_lblInfo, resources.GetString("m_lblInfo.Error"));
            this.m_lblInfo.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_lblInfo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblInfo.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_lblInfo, ((int)(resources.GetObject("m_lblInfo.IconPadding"))));
            this.m_lblInfo.Name = "m_lblInfo";
            // 
            // m_lblRingraziamnto
            // 
            this.m_lblRingraziamnto.AccessibleDescription = null;
            this.m_lblRingraziamnto.AccessibleName = null;
            resources.ApplyResources(this.m_lblRingraziamnto, "m_lblRingraziamnto");
            this.m_epErrorProvider.SetError(this.m_lblRingraziamnto, resources.GetString("m_lblRingraziamnto.Error"));
            this.m_lblRingraziamnto.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_lblRingraziamnto, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblRingraziamnto.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_lblRingraziamnto, ((int)(resources.GetObject("m_lblRingraziamnto.IconPadding"))));
            this.m_lblRingraziamnto.Name = "m_lblRingraziamnto";
            // 
            // m_btnDetails
            // 
            this.m_btnDetails.AccessibleDescription = null;
            this.m_btnDetails.AccessibleName = null;
            resources.ApplyResources(this.m_btnDetails, "m_btnDetails");
            this.m_btnDetails.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_btnDetails, resources.GetString("m_btnDetails.Error"));
            this.m_btnDetails.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_btnDetails, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnDetails.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_btnDetails, ((int)(resources.GetObject("m_btnDetails.IconPadding"))));
            this.m_btnDetails.Name = "m_btnDetails";
            this.m_btnDetails.UseVisualStyleBackColor = true;
            this.m_btnDetails.Click += new System.EventHandler(this.m_btnDetails_Click);
            // 
            // m_epErrorProvider
            // 
            this.m_epErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_epErrorProvider, "m_epErrorProvider");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.m_epErrorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.m_epErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.m_epErrorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // m_txtUserMail
            // 
            this.m_txtUserMail.AccessibleDescription = null;
            this.m_txtUserMail.AccessibleName = null;
            resources.ApplyResources(this.m_txtUserMail, "m_txtUserMail");
            this.m_txtUserMail.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_txtUserMail, resources.GetString("m_txtUserMail.Error"));
            this.m_txtUserMail.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_txtUserMail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtUserMail.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_txtUserMail, ((int)(resources.GetObject("m_txtUserMail.IconPadding"))));
            this.m_txtUserMail.Name = "m_txtUserMail";
            // 
            // FormException
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_txtUserMail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btnDetails);
            this.Controls.Add(this.m_lblRingraziamnto);
            this.Controls.Add(this.m_lblInfo);
            this.Controls.Add(this.m_txtUserInfo);
            this.Controls.Add(this.m_btnSendMail);
            this.Controls.Add(this.m_btnSave);
            this.Controls.Add(this.m_btnChiudi);
            this.Controls.Add(this.m_lblMessaggio);
            this.Controls.Add(this.m_rtbMessage);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormException";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FormException_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
