/*
 * An About dialog built on FormHtmlAbout that adds a License tab with a read-only rich text box.
 * InitializeComponent inserts the new tab into the inherited tab control. The Load handler then
 * fixes the width, extends the title, points the inherited HTML viewer at an About page next to
 * the executable, and reads the license file into the text box. If the license cannot be read, the
 * error is only logged, so the dialog still opens with an empty License tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using mivero.windows.forms.CommonForms;
using WorkTrackerLiteClient.Properties;
using mivero.Logger;

namespace WorkTrackerLiteClient
{
    #region Class FormWTLClientAbout
    /// <summary>
    /// The form which shows the about contents of WTL client
    /// </summary>
    public class FormWTLClientAbout : FormHtmlAbout
    {        
        #region DESIGNER
        /// <summary>
        /// Designer container released in Dispose; it stays null unless the designer adds
        /// components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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

        #region Component Designer generated code
        /// <summary>
        /// Extra tab added to the inherited m_tabAbout control; it receives the license text at
        /// load time.
        /// </summary>
        private System.Windows.Forms.TabPage m_tpLicenza;
        private System.Windows.Forms.RichTextBox m_rtbLicense;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWTLClientAbout));
            this.m_tpLicenza = new System.Windows.Forms.TabPage();
            this.m_rtbLicense = new System.Windows.Forms.RichTextBox();
            this.m_tabAbout.SuspendLayout();
            this.m_tpLicenza.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabAbout
            // 
            this.m_tabAbout.Controls.Add(this.m_tpLicenza);
            this.m_tabAbout.Controls.SetChildIndex(this.m_tpLicenza, 0);
            this.m_tabAbout.Controls.SetChildIndex(this.m_tpAbout, 0);
            // 
            // m_tpLicenza
            // 
            this.m_tpLicenza.Controls.Add(this.m_rtbLicense);
            resources.ApplyResources(this.m_tpLicenza, "m_tpLicenza");
            this.m_tpLicenza.Name = "m_tpLicenza";
            this.m_tpLicenza.UseVisualStyleBackColor = true;
            // 
            // m_rtbLicense
            // 
            resources.ApplyResources(this.m_rtbLicense, "m_rtbLicense");
            this.m_rtbLicense.Name = "m_rtbLicense";
            this.m_rtbLicense.ReadOnly = true;
            // 
            // FormWTLClientAbout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HtmlFilePath = "blank";
            this.Name = "FormWTLClientAbout";
            this.Load += new System.EventHandler(this.FormWTLClientAbout_Load);
            this.m_tabAbout.ResumeLayout(false);
            this.m_tpLicenza.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region CTOR, DTOR
        /// <summary>
        /// The standard ctor
        /// </summary>
        public FormWTLClientAbout()
        {
            InitializeComponent();
        }
        #endregion

        #region GUI
        private void FormWTLClientAbout_Load(object sender, EventArgs e)
        {
            this.Width = 400;
            // Title suffix depends on the static Program.SoftwareActivated flag, read once at
            // load: when true the product version is appended, otherwise a free-version note.
            if (Program.SoftwareActivated)
                this.Text = this.Text + " v." + Application.ProductVersion;
            else
                this.Text = this.Text + " FREE Version";

			//Ricavo l'html dell'about
			String s_sExecutionPath = Path.GetDirectoryName(Application.ExecutablePath);
			s_sExecutionPath = s_sExecutionPath + "\\" + "About\\WTLClientAbout.htm";
			// The path is built from the executable's folder at run time, for example C:\App plus
			// \About\WTLClientAbout.htm, and overrides the "blank" value set in
			// InitializeComponent.
			HtmlFilePath = s_sExecutionPath;

            // license load
            try
            {
                // The license file ships beside the executable (LicenseFile starts with a separator).
                TextReader tw = new StreamReader(Path.GetDirectoryName(Application.ExecutablePath) + Resources.LicenseFile);
                // read the whole license text
                String slicense = tw.ReadToEnd();
                m_rtbLicense.Text = slicense;
                // close the stream
                tw.Close();
            }
            catch (Exception exc)
            {
                // The exception is logged and not rethrown, so a missing or unreadable license
                // file leaves the text box empty instead of stopping the form.
                LogListener.Log("Eccezione nel tentativo di aprire le licenze " + exc.ToString());
            }
        }
        #endregion
    }
    #endregion
}
