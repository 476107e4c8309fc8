using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using mivero;
using mivero.Logger;
using mivero.windows.forms;
using System.Diagnostics;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using MiveRo.Framework.Data;

namespace WorkTrackerLite
{
    /// <summary>
    /// Classe molto simile allo standard Mivero ConfigureForm.
    /// Guida l'utente nella scelta del server e delle credenziali per il database.
    /// </summary>
    public partial class FormStartupConfigure : Form
    {
        /// <summary>
        /// Variabili
        /// </summary>
        private string m_sServerName = "SERVER";
        /// <summary>
        /// Defaults used to build the connection string for the automatic probe on leaving page 1;
        /// ReadUserConnectionString overwrites all four with the typed values.
        /// </summary>
        private string m_sDatabaseName = "worktrackerlite";
        private string m_sUserName = "wtluser";
        private string m_sPassword = "<db-password>";
        private bool m_bAutoConfiguration;
        private bool m_bIntegratedAuthentication;
        private string m_sConfigFilePath;

        /// <summary>
        /// Percorso del file di configurazione
        /// </summary>
        public string ConfigFilePath
        {
            get { return m_sConfigFilePath; }
            set { m_sConfigFilePath = value; }
        }

        /// <summary>
        /// Ottiene la stringa per accedere alla connessione (ottenuta in base ai dati ivi insetiti)
        /// </summary>
        public string ConnectionString
        {
            // Built fresh on every read from the current fields, so it reflects whatever the last
            // ReadUserConnectionString or page 1 choice stored.
            get { return GetConnectionString(); }
        }

       
        /// <summary>
        /// Costruttore
        /// </summary>
        public FormStartupConfigure()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which fills Pages; the resource texts replace the
            // titles and descriptions set in the designer.
            SetLocalizedDescriptions();
        }





        /// <summary>
        /// Dopo aver cambiato pagina (verso e indietro), devo fare alcune azioni
        /// </summary>
        private void m_ctrlWizard_AfterSwitchPages(object sender, mivero.windows.forms.wizard.Wizard.AfterSwitchPagesEventArgs e)
        {
            //Da pagina 0 a pagina 1, devo leggere i nomi dei server
            if (e.OldIndex == 0 && e.NewIndex == 1)
            {
                // Only the 0 to 1 move re-enumerates, so coming back to page 1 from later pages
                // keeps the current list.
                EnumServers();
            }

            //Verso pagina 3 devo azzerare la label di errore
            if (e.NewIndex == 3)
            {
                m_lblError.Text = "";
            }

            //Verso pagina 4 devo effettivamente creare il DB
            if (e.NewIndex == 4)
            {
                //Solo andando avanti il DB viene creato
                if (e.OldIndex < e.NewIndex)
                {
                    // Only when moving forward, so stepping back onto page 4 from page 5 does not
                    // run CreateDb again.
                    CreateDb();
                }
            }
        }

        /// <summary>
        /// Prima di switchare pagina devo cambiare anche la pagina 
        /// verso la quale sto andando
        /// </summary>
        private void m_ctrlWizard_BeforeSwitchPages(object sender, mivero.windows.forms.wizard.Wizard.BeforeSwitchPagesEventArgs e)
        {
            //Da Pagina 1 a Pagina 2 devo in primis controllare che l'utente abbia selezionato un nome server
            if (e.OldIndex == 1 && e.NewIndex == 2)
            {
                // Only null or empty is rejected; whitespace-only text passes through as a server
                // name.
                if (string.IsNullOrEmpty(m_cbServerName.Text))
                {
                    m_epError.SetError(m_cbServerName, Properties.Resources.FormStartupConfigure_Err_SelectServer);
                    // Keeps the user on page 1; the TextChanged and SelectedIndexChanged handlers
                    // clear the error icon once the combo changes.
                    e.Cancel = true;
                    return;
                }

                // Stored before branching because both branches read it, either to prefill page 3
                // or to build the probe connection string.
                m_sServerName = m_cbServerName.Text;

                //Quale tipo di configurazione ho selezionato?
                m_bAutoConfiguration = m_rbAutoConfiguration.Checked;

                //Manuale
                if (!m_rbAutoConfiguration.Checked)
                {
                    // Redirects past page 2, which only serves the automatic path when no database
                    // was found.
                    e.NewIndex = 3;
                    m_txtServer.Text = m_sServerName;
                    m_txtCatalog.Text = m_sDatabaseName;
                    // Setting Checked runs the CheckedChanged handler when the value changes,
                    // which disables the user and password boxes.
                    m_ckbWindowsAuthentication.Checked = true;
                    m_txtUser.Text = "";
                    m_txtPassword.Text = "";
                }
                else //Automatica
                {
                    // Integrated authentication is off unless ReadUserConnectionString set it
                    // earlier, so this probe uses the default user and password fields.
                    if (TryToFindDb())
                    {
                        e.NewIndex = 5;
                    }
                    else
                    {
                        // NewIndex stays 2 and the page 3 fields are prefilled, so the next step
                        // shows the values that were tried.
                        m_txtServer.Text = m_sServerName; 
                        m_txtCatalog.Text = m_sDatabaseName; 
                        m_ckbWindowsAuthentication.Checked = true; 
                        m_txtUser.Text = ""; 
                        m_txtPassword.Text = ""; 
                    }
                }
            }


            //Passaggio da pagina 3 a pagina 4
            if (e.OldIndex < e.NewIndex && e.NewIndex == 4)
            {
                //Legge le credenziali inserite
                ReadUserConnectionString();

                //Prova a cercare il db con queste
                if (TryToFindDb())
                {
                    // Jumping to 5 skips the AfterSwitchPages branch for page 4, so CreateDb is
                    // not called for an existing database.
                    e.NewIndex = 5; //Trovato! Vai all'ultima pagina.
                }
                else
                {
                    //Se non riesco a trovarlo, controllo che le credenziali siano almeno valide
                    if (!CheckCredentials())
                    {
                        m_lblError.Text = Properties.Resources.FormStartupConfigure_Err_InvalidCredentials;
                        // Keeps the user on page 3 with the message; the base CheckCredentials
                        // always returns true, so only an override reaches this.
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Set delle descrizioni per le pagine del wizard
        /// </summary>
        private void SetLocalizedDescriptions()
        {
            // Indices follow the Pages.AddRange order in the designer: Start, Auto1, Auto2,
            // Manual1, Manual2, End. Reordering pages breaks this and both switch handlers.
            mivero.windows.forms.wizard.WizardPage page = m_ctrlWizard.Pages[0];

            //Pagina Primo
            page.Description = Properties.Resources.FormStartupConfigure_FirstDescription;
            page.Title = Properties.Resources.FormStartupConfigure_FirstTitle;

            //Pagina Auto1
            page = m_ctrlWizard.Pages[1];
            page.Description = Properties.Resources.FormStartupConfigure_Auto1Description;
            page.Title = Properties.Resources.FormStartupConfigure_Auto1Title;

            //Pagina Auto2
            page = m_ctrlWizard.Pages[2];
            page.Description = Properties.Resources.FormStartupConfigure_Auto2Description;
            page.Title = Properties.Resources.FormStartupConfigure_Auto2Title;

            //Pagina Manuale1
            page = m_ctrlWizard.Pages[3];
            page.Description = Properties.Resources.FormStartupConfigure_Manual1Description;
            page.Title = Properties.Resources.FormStartupConfigure_Manual1Title;

            //Pagina Manuale2
            page = m_ctrlWizard.Pages[4];
            page.Description = Properties.Resources.FormStartupConfigure_Manual2Description;
            page.Title = Properties.Resources.FormStartupConfigure_Manual2Title;

            //Pagina Finale
            page = m_ctrlWizard.Pages[5];
            page.Description = Properties.Resources.FormStartupConfigure_EndDescription;
            page.Title = Properties.Resources.FormStartupConfigure_EndTitle;

        }
        /// <summary>
        /// Evento cancel del wizard
        /// </summary>
        private void m_ctrlWizard_Cancel(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Evento di ultimazione del wizard (click Finish)
        /// </summary>
        private void m_ctrlWizard_Finish(object sender, EventArgs e)
        {

        }

        #region EventHandler ulteriori
        /// <summary>
        /// Lancia la guida introduttiva al db
        /// </summary>
        private void m_btnGuida_Click(object sender, EventArgs e)
        {
            try
            {
                //Lancia la guida
                Process.Start(Properties.Resources.File_HelpWTLInstall);
            }
            catch (Exception ex)
            {
                // Failure to open the guide is only logged; the user sees nothing.
                LogListener.Log("FormStartupConfigure: Eccezione nel tentativo di mostrare la guida: " + ex.ToString(), LogLevels.error);
            }
        }

        /// <summary>
        /// Selezione di un elemento della combobox
        /// </summary>
        private void m_cbServerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Tolgo l'errore, se tolgo questo e provo ancora si rimette l'errore
            m_epError.SetError(m_cbServerName, "");
        }

        /// <summary>
        /// Cambiamento testo della combobox
        /// </summary>
        private void m_cbServerName_TextChanged(object sender, EventArgs e)
        {
            //Tolgo l'errore, se tolgo questo e provo ancora si rimette l'errore
            m_epError.SetError(m_cbServerName, "");
        }

        /// <summary>
        /// Legge dai campi i dati della stringa di connessione
        /// </summary>
        private void ReadUserConnectionString()
        {
            m_sServerName = m_txtServer.Text;
            m_sDatabaseName = m_txtCatalog.Text;

            // After this, the user name and password fields never hold null.
            if (m_txtUser.Text != null)
            {
                m_sUserName = m_txtUser.Text;
            }
            else
            {
                m_sUserName = "";
            }

            if (m_txtPassword.Text != null)
            {
                m_sPassword = m_txtPassword.Text;
            }
            else
            {
                m_sPassword = "";
            }

            m_bIntegratedAuthentication = m_ckbWindowsAuthentication.Checked;
        }


        /// <summary>
        /// Dato che la stringa di connessione esplicita lo richiede,
        /// attivo o disattivo i campi di testo utente e password
        /// </summary>       
        private void m_ckbWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            m_txtUser.Enabled = !m_ckbWindowsAuthentication.Checked;
            m_txtPassword.Enabled = !m_ckbWindowsAuthentication.Checked;
        }

        /// <summary>
        /// Attivo se la password deve essere visualizzata direttamente
        /// oppure no
        /// </summary>
        private void m_ckbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            m_txtPassword.UseSystemPasswordChar = !m_ckbShowPassword.Checked;
        }

        #endregion




        #region Metodi protected virtual
        /// <summary>
        /// Costruisce la stringa di connessione dai dati inseriti
        /// </summary>
        /// <returns></returns>
        protected virtual string GetConnectionString()
        {
            DbConnectionStringBuilder csbBuilder = new DbConnectionStringBuilder();
            csbBuilder["Data Source"] = m_sServerName;
            csbBuilder["Initial Catalog"] = m_sDatabaseName;

            // With integrated security, user and password are left out entirely. For server SRV
            // and the default catalog the result is Data Source=SRV;Initial
            // Catalog=worktrackerlite;Integrated Security=True.
            if (!m_bIntegratedAuthentication)
            {
                csbBuilder["User Id"] = m_sUserName;
                csbBuilder["Password"] = m_sPassword;
            }
            else
            {
                csbBuilder["Integrated Security"] = "True";
            }

            return csbBuilder.ConnectionString;
        }

        /// <summary>
        /// Enumera i Server compatibili con SQL Server
        /// </summary>
        protected virtual void EnumServers()
        {
            //Metto waiter
            mivero.windows.forms.CommonForms.FormProgressBar.ProgressMessage = Properties.Resources.FormProgressBar_DetectingDb;
            mivero.windows.forms.CommonForms.FormProgressBar.ShowProgress();


            SQLInfoEnumerator ienEnumerator = new SQLInfoEnumerator();
            // Cleared first so repeated enumerations do not duplicate entries.
            m_cbServerName.Items.Clear();
            m_cbServerName.Items.AddRange(ienEnumerator.EnumerateSQLServers());

            //Tolgo waiter
            mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
            // FormProgressBar is static and shared, so the generic message is restored for later
            // users.
            mivero.windows.forms.CommonForms.FormProgressBar.ProgressMessage = Properties.Resources.FormProgressBar_Working;
        }

        /// <summary>
        /// Controlla le credenziali dell'utente; di base le considera sempre valide
        /// </summary>
        protected virtual bool CheckCredentials()
        {
            return true;
        }

        /// <summary>
        /// Prova a contattare un database di nome
        /// corrispondente a m_sDatabaseName
        /// </summary>
        /// <returns></returns>
        protected virtual bool TryToFindDb()
        {
            // The finally hides the progress form even when the handler lookup, the cast or
            // TestConnection throws; such exceptions still propagate to the wizard event.
            try
            {
                //Metto waiter
                mivero.windows.forms.CommonForms.FormProgressBar.ProgressMessage = Properties.Resources.FormProgressBar_ContactingServer;
                mivero.windows.forms.CommonForms.FormProgressBar.ShowProgress();

                //Uso l'handler degli sviluppatori per provare la connessione
                SviluppatoriHandler dbMan = (SviluppatoriHandler)EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName];

                dbMan.SetConnectionString(ConnectionString);
                return dbMan.TestConnection();
            }
            finally
            {
                mivero.windows.forms.CommonForms.FormProgressBar.HideProgress();
                mivero.windows.forms.CommonForms.FormProgressBar.ProgressMessage = Properties.Resources.FormProgressBar_Working;
            }
        }

        /// <summary>
        /// Crea un nuovo database
        /// </summary>
        protected virtual void CreateDb()
        {

        }

        /// <summary>
        /// Aggiorna la progress Bar
        /// </summary>
        private void UpdateProgress(string sMessage, string sError, int iPerc)
        {
            m_lblProgressInfo.Text = sMessage;
            // Must lie between the bar's Minimum and Maximum or ProgressBar throws
            // ArgumentOutOfRangeException.
            m_pbProgressBar.Value = iPerc;
            m_txtError.Text = sError;
        }
        #endregion



    }
}
