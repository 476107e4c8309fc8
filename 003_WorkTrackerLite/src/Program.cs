using System;
using System.Windows.Forms;
using System.Threading;
using WorkTrackerLite.Properties;

using mivero.windows.forms.CommonForms;

using System.Drawing;
using Xceed.Chart;

namespace WorkTrackerLite
{
    #region CLASSI


    static class Program
    {
        public const int MAX_COMMESSE_FREE_VER = 1;
        /// <summary>
        /// Free-edition caps. In this part only the activity cap is read: the activity list trims
        /// to it and blocks adding at 2.
        /// </summary>
        public const int MAX_ATTIVITA_FREE_VER = 2;
        public const int MAX_PROGETTI_FREE_VER = 1;


        //indica se il software risulta attivato
        static public bool SoftwareActivated = false;



        //indica la versione del server e del client da database
        static public string s_sDatabaseServerVersion = "1.0.0.0";
        static public string s_sDatabaseClientVersion = "1.0.0.0";

        /// <summary>The main entry point for the application.</summary>
        [STAThread]
        static void Main()
        {
            // 1) Imposto la gestione dell'immagine	e del colore del messaggio di avvio programma
            SplashScreen.Background =  Resources.Clocks;
            SplashScreen.SplashForeColor = Color.Black;


            // 4) Routine di avvio del programma
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);

            //gestione eccezioni non gestite negli handler
            Application.ThreadException +=
            new ThreadExceptionEventHandler(Application_ThreadException);


            // Set before Application.Run, so it is in place before the main form is built.
            Licenser.LicenseKey = "YOUR-XCEED-CHART-LICENSE-KEY";


            //avvio il form principale dell'applicazione
            Application.Run(new FormWorkTrackerLite());

            

        }

        /// <summary>
        /// Exceptions left unhandled in UI-thread event handlers arrive here and are shown in a
        /// modal dialog, after which the message loop continues.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            FormException dlg = new FormException();
            dlg.SetException(e.Exception);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Builds a header line, then one line per item, with every cell followed by a tab. For
        /// example, columns A,B and row x,y give "A\tB\t\nx\ty\t\n". Even an empty list copies a
        /// single newline.
        /// </summary>
        static public void CopyListViewToClipboard(ListView lvItems)
        {
            string sData = "";

            int iIndex;
            //riga intestazioni
            for (iIndex = 0; iIndex < lvItems.Columns.Count; iIndex++)
            {
                sData += lvItems.Columns[iIndex].Text + "\t";
            }
            sData += "\n";

            //vado al main loop
            int iIndexItem;
            foreach (ListViewItem otItem in lvItems.Items)
            {
                //scorro le sotto voci
                for (iIndexItem = 0; iIndexItem < otItem.SubItems.Count; iIndexItem++)
                {
                    sData += otItem.SubItems[iIndexItem].Text + "\t";
                }
                sData += "\n";
            }

            if (!string.IsNullOrEmpty(sData))
            {
                //interscambio i dati tramite clipboard
                Clipboard.SetText(sData);
            }

        }



    }
    #endregion //CLASSI
}
