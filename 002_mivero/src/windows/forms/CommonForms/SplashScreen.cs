using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// Schermata di avvio dell'applicazione. Sfondo, colore del testo e nome del software si
    /// impostano prima di ShowSplashScreen: impostarli non crea alcuna finestra (si possono
    /// quindi impostare prima di Application.SetCompatibleTextRenderingDefault). SetStatus e
    /// CloseForm non fanno nulla se lo splash non e' aperto.
    /// </summary>
    public static class SplashScreen
    {
        private static Image s_oBackground = null;
        private static Color s_oForeColor = SystemColors.ControlText;
        private static string s_sSoftwareName = "";
        private static Form s_frmSplash = null;
        private static Label s_lblSoftwareName = null;
        private static Label s_lblStatus = null;

        /// <summary>
        /// Immagine di sfondo dello splash
        /// </summary>
        public static Image Background
        {
            set { s_oBackground = value; }
        }

        /// <summary>
        /// Colore dei testi dello splash
        /// </summary>
        public static Color SplashForeColor
        {
            set { s_oForeColor = value; }
        }

        /// <summary>
        /// Nome del software mostrato nello splash
        /// </summary>
        public static string SoftwareName
        {
            set
            {
                s_sSoftwareName = value ?? "";
                if (s_lblSoftwareName != null)
                {
                    RunOnSplash(delegate { s_lblSoftwareName.Text = s_sSoftwareName; });
                }
            }
        }

        /// <summary>
        /// Mostra lo splash (non modale). Se e' gia' aperto non fa nulla.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (s_frmSplash != null && !s_frmSplash.IsDisposed)
                return;

            Form frmSplash = new Form();
            frmSplash.FormBorderStyle = FormBorderStyle.None;
            frmSplash.StartPosition = FormStartPosition.CenterScreen;
            frmSplash.ShowInTaskbar = false;
            frmSplash.ClientSize = (s_oBackground != null) ? s_oBackground.Size : new Size(400, 250);
            frmSplash.BackgroundImage = s_oBackground;
            frmSplash.BackgroundImageLayout = ImageLayout.Stretch;
            if (s_oBackground == null)
            {
                frmSplash.BackColor = SystemColors.Window;
            }

            s_lblSoftwareName = new Label();
            s_lblSoftwareName.BackColor = Color.Transparent;
            s_lblSoftwareName.ForeColor = s_oForeColor;
            s_lblSoftwareName.Font = new Font(frmSplash.Font.FontFamily, 14F, FontStyle.Bold);
            s_lblSoftwareName.Text = s_sSoftwareName;
            s_lblSoftwareName.TextAlign = ContentAlignment.MiddleCenter;
            s_lblSoftwareName.Dock = DockStyle.Top;
            s_lblSoftwareName.Height = 40;

            s_lblStatus = new Label();
            s_lblStatus.BackColor = Color.Transparent;
            s_lblStatus.ForeColor = s_oForeColor;
            s_lblStatus.Text = "";
            s_lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            s_lblStatus.Dock = DockStyle.Bottom;
            s_lblStatus.Height = 20;

            frmSplash.Controls.Add(s_lblSoftwareName);
            frmSplash.Controls.Add(s_lblStatus);

            s_frmSplash = frmSplash;
            frmSplash.Show();
            frmSplash.Refresh();
        }

        /// <summary>
        /// Mostra il messaggio di stato nello splash aperto
        /// </summary>
        public static void SetStatus(string sStatus)
        {
            if (s_lblStatus == null)
                return;

            RunOnSplash(delegate
            {
                s_lblStatus.Text = sStatus;
                s_lblStatus.Refresh();
            });
        }

        /// <summary>
        /// Chiude lo splash aperto
        /// </summary>
        public static void CloseForm()
        {
            Form frmSplash = s_frmSplash;
            if (frmSplash == null)
                return;

            s_frmSplash = null;
            s_lblStatus = null;
            s_lblSoftwareName = null;
            if (!frmSplash.IsDisposed)
            {
                if (frmSplash.InvokeRequired)
                {
                    frmSplash.Invoke(new MethodInvoker(frmSplash.Close));
                }
                else
                {
                    frmSplash.Close();
                }
            }
        }

        private static void RunOnSplash(MethodInvoker oAction)
        {
            Form frmSplash = s_frmSplash;
            if (frmSplash == null || frmSplash.IsDisposed)
                return;

            if (frmSplash.InvokeRequired)
            {
                frmSplash.Invoke(oAction);
            }
            else
            {
                oAction();
            }
        }
    }
}
