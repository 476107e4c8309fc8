using System;
using System.Windows.Forms;

using WorkTrackerLite.Properties;
using WorkTrackerLite.BusinessLayer;

using mivero;
using mivero.Logger;

namespace WorkTrackerLite
{
	public partial  class FormWTLAbout : mivero.windows.forms.CommonForms.FormHtmlAbout
	{
		#region COSTRUTTORI

		public FormWTLAbout() : base()
		{
			InitializeComponent();
		}

		#endregion

		#region METODI

		/// <summary>
		/// Runs on load: fixes the width at 400, builds the title, points the HTML pane at the
		/// About page next to the executable, then loads the license text.
		/// </summary>
		void FormWTLAbout_Load(object sender, System.EventArgs e)
		{
			//patch: forzo ampiezza dalla presenza di immagine
			Width = 400;

            // The free edition gets the free-version suffix in the title. An activated copy gets "
            // v." plus the product version instead.
            if (!Program.SoftwareActivated)
            {
                this.Text += Resources.Program_FREE_Version;
            }
            else
            {//aggiungo la versione del software
                this.Text += " v." + Application.ProductVersion;
            }


 			//preparazine del percorso del file .html
            string sMelaReportHome = System.IO.Path.GetDirectoryName(
                    System.Windows.Forms.Application.ExecutablePath);

            System.Console.WriteLine(System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);

			sMelaReportHome += @".\About\WTLAdminAbout.htm";
				
			HtmlFilePath = sMelaReportHome;


            // The license file ships beside the executable (LicenseFile starts with a separator).
            // If it can't be read, the failure is only logged and the box still opens.
            try
            {
                System.IO.TextReader tr = new System.IO.StreamReader(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + Resources.LicenseFile);
                string content = tr.ReadToEnd();
                m_rtbLicense.Text = content;
                tr.Close();
            }
            catch (Exception error)
            {
                LogListener.Log("Eccezione nel tentativo di aprire le licenze " + error.ToString());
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

		#endregion
	}
}
