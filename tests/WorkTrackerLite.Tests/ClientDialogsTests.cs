/*
 * Drives the tray client's forms: the time entry and day report forms get their handlers set as
 * properties over a CompactDb seeded with one admin, one open activity and two records, while the
 * options, admin-tool, connection and activation tests run the main client form's menu handlers.
 * Gui.Run runs a handler, answers the boxes it opens with the DialogResults passed or lets a
 * callback fill and close each window, and returns the recorded captions. Tests that touch the
 * client's saved settings or the current user's registry save the old values first and put them
 * back in finally. The class shares the admin tests' collection, so they never run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using MiveRo.Framework.Business;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using Microsoft.Win32;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The tray client's dialogs through their own handlers, as the menu items call them.
    /// Modal windows they open are answered from a timer and their captions recorded.
    /// </summary>
    [Collection(AdminScreensTests.Registry)]
    public class ClientDialogsTests : IDisposable
    {
        /// <summary>
        /// Expected captions come from the client assembly's resources, whose keys differ in part
        /// from the admin's.
        /// </summary>
        private static readonly ResourceManager s_oResources = new ResourceManager("WorkTrackerLiteClient.Properties.Resources", typeof(WorkTrackerLiteClient.FormWorkTrackerLiteClient).Assembly);
        /// <summary>
        /// A new database per test, since xUnit builds a new instance for every test.
        /// </summary>
        private readonly CompactDb m_oDb = new CompactDb();

        /// <summary>Root (20/h) assigned to the open activity "Analisi" of job order C1, project P1; 2024-03-04 holds 120 min, 2024-03-05 60.</summary>
        public ClientDialogsTests()
        {
            // Every table gets a single row with id 1, so Root's assignment to Analisi is
            // assignment 1; the job order has no client.
            using (SqlCeConnection oConnection = new SqlCeConnection { ConnectionString = m_oDb.ConnectionString })
            {
                oConnection.Open();
                new SqlCeCommand { Connection = oConnection, CommandText =
                    "INSERT INTO Sviluppatori (Nome, Cognome, UtenteWindows, IsWTLAdmin) VALUES ('Root', 'Admin', 'root', 1);" +
                    "INSERT INTO Retribuzioni (RetribuzioneOraria, IdSviluppatore, IsRetribuzioneAttuale) VALUES (20, 1, 1);" +
                    "INSERT INTO Commesse (IdCliente, CodiceCommessa) VALUES (NULL, 'C1');" +
                    "INSERT INTO Progetti (IdCommessa, CodiceProgetto, Descrizione) VALUES (1, 'P1', 'Progetto');" +
                    "INSERT INTO Attivita (Descrizione, IdProgetto, IsChiusa) VALUES ('Analisi', 1, 0);" +
                    "INSERT INTO AttivitaSviluppatori (IdSviluppatore, IdAttivita, IdRetribuzione) VALUES (1, 1, 1);" +
                    "INSERT INTO TimeRecords (Data, MinutiImpiegati, IdAttivitaSviluppatori, Descrizione) VALUES ('2024-03-04 00:00:00', 120, 1, 'a'), ('2024-03-05 00:00:00', 60, 1, 'b');" }.ExecuteNonQuery();
            }
        }

        public void Dispose() => m_oDb.Dispose();

        [Fact] // add time or set a new total; > 8 h and > 24 h ask first; a total <= 0 deletes the record
        public void InserimentoManuale_SetsTheDay()
        {
            // This form takes its developer and handlers as properties instead of from the
            // registry.
            using (WorkTrackerLiteClient.FormInserimentoManuale oForm = new WorkTrackerLiteClient.FormInserimentoManuale
            {
                SviluppatoreAttuale = m_oDb.Handler<SviluppatoriHandler>().GetByUtenteWindows("root")[0],
                AttivitaHandler = m_oDb.Handler<AttivitaHandler>(),
                AttivitaSviluppatoriHandler = m_oDb.Handler<AttivitaSviluppatoriHandler>(),
                TimeRecordsHandler = m_oDb.Handler<TimeRecordsHandler>()
            })
            {
                Gui.Run(oForm, "FormInserimentoManuale_Load");
                ComboBox oCombo = Gui.Get<ComboBox>(oForm, "m_cbAttivitaItems");
                // Item 1 is Analisi, the only activity Root is assigned to.
                oCombo.SelectedItem = oCombo.Items.Cast<IdBusinessItem>().Single(o => o.ItemId == 1);
                Gui.Get<DateTimePicker>(oForm, "m_dtDate").Value = new DateTime(2024, 3, 4);
                Gui.Run(oForm, "m_btnCarica_Click");
                // 2024-03-04 holds 120 minutes.
                Assert.Equal("2h 0m", Gui.Get<TextBox>(oForm, "m_txtTempoAttuale").Text);

                Gui.Get<TextBox>(oForm, "m_txtTempoSomma").Text = "7h";
                // 120 + 420 = 540 minutes is over 8 h; answering No saves nothing.
                Assert.Equal(Titles("FormInserimentoManuale_Msg_Title_Over8"), Gui.Run(oForm, "m_btnAggiorna_Click", DialogResult.No));
                Assert.Equal(120, Minutes("2024-03-04"));
                // Answered Yes, the 540 minutes are saved and the Done box closed with OK; 540 is
                // 1d 1h 0m.
                Assert.Equal(Titles("FormInserimentoManuale_Msg_Title_Over8", "FormInserimentoManuale_Msg_Title_Done"), Gui.Run(oForm, "m_btnAggiorna_Click", DialogResult.Yes, DialogResult.OK));
                Assert.Equal(540, Minutes("2024-03-04"));
                Assert.Equal("1d 1h 0m", Gui.Get<TextBox>(oForm, "m_txtTempoAttuale").Text); // the saved total, not added again

                Gui.Get<RadioButton>(oForm, "m_rbNuovoTotale").Checked = true;
                // 3 × 480 + 60 = 1500 minutes, over 24 h, so only the Over24 question opens before
                // Done.
                Gui.Get<TextBox>(oForm, "m_txtNuovoTotale").Text = "3d 1h"; // a day is 8 h
                Assert.Equal(Titles("FormInserimentoManuale_Msg_Title_Over24", "FormInserimentoManuale_Msg_Title_Done"), Gui.Run(oForm, "m_btnAggiorna_Click", DialogResult.Yes, DialogResult.OK));
                Assert.Equal(1500, Minutes("2024-03-04"));

                Gui.Get<TextBox>(oForm, "m_txtNuovoTotale").Text = "0m";
                Assert.Equal(Titles("FormInserimentoManuale_Msg_Title_Done"), Gui.Run(oForm, "m_btnAggiorna_Click", DialogResult.OK));
                // The 0 total removes the row, so Minutes returns null.
                Assert.Null(Minutes("2024-03-04"));
            }
        }

        [Fact] // job order -> project -> activity and dates; records, totals per activity and per day; printing is refused in the free edition
        public void ReportGiornate_TotalsAndNoPrint()
        {
            using (WorkTrackerLiteClient.FormReportGiornate oForm = new WorkTrackerLiteClient.FormReportGiornate
            {
                SviluppatoreAttuale = m_oDb.Handler<SviluppatoriHandler>().GetByUtenteWindows("root")[0],
                CommesseHandler = m_oDb.Handler<CommesseHandler>(),
                ProgettiHandler = m_oDb.Handler<ProgettiHandler>(),
                AttivitaHandler = m_oDb.Handler<AttivitaHandler>(),
                TimeRecordsHandler = m_oDb.Handler<TimeRecordsHandler>()
            })
            {
                Gui.Run(oForm, "FormReportGiornate_Load");
                // Chosen in this order because each later combo must by then hold exactly one
                // item, or Single fails.
                foreach (string sCombo in new[] { "m_cbCommesse", "m_cbProgetto", "m_cbAttivita" })
                {
                    ComboBox oCombo = Gui.Get<ComboBox>(oForm, sCombo);
                    oCombo.SelectedItem = oCombo.Items.Cast<IdBusinessItem>().Single();
                }
                Gui.Get<DateTimePicker>(oForm, "m_dtDataInizio").Value = new DateTime(2024, 3, 1);
                Gui.Get<DateTimePicker>(oForm, "m_dtDataFine").Value = new DateTime(2024, 3, 31);
                Assert.Empty(Gui.Run(oForm, "m_btnAggiorna_Click"));

                // Both seeded records fall in March.
                Assert.Equal(2, Gui.Get<ListView>(oForm, "m_lvTimeRecords").Items.Count);
                // 120 + 60 = 180 minutes on Analisi, under a full day, so "3h 0m".
                Assert.Equal(new[] { "Analisi|3h 0m" }, Rows(oForm, "m_lvActivityTotals"));
                Assert.Equal(2, Gui.Get<ListView>(oForm, "m_lvDayTotals").Items.Count);
                // 180 / 60 = 3.00 hours over two different days.
                Assert.Equal(("3.00 h", "2 d"), (Gui.Get<TextBox>(oForm, "m_txtTimeTotal").Text, Gui.Get<TextBox>(oForm, "m_txtDayTotal").Text));
                Assert.Equal(Titles("Program_Msg_Title_NotActivated"), Gui.Run(oForm, "m_btnPrint_Click", DialogResult.OK));
            }
        }

        [Fact] // the options dialog's values land in the settings and in the running client's options
        public void Opzioni_SavedToSettings()
        {
            // The client's settings are saved, so the current values are kept and written back in
            // finally.
            ApplicationSettingsBase oSettings = Settings();
            object[] aoSaved = { oSettings["DurataPausaPranzo"], oSettings["TimeOutUpdateMinutes"], oSettings["NotificaInattivita"] };
            try
            {
                using (WorkTrackerLiteClient.FormWorkTrackerLiteClient oClient = new WorkTrackerLiteClient.FormWorkTrackerLiteClient())
                {
                    // The callback gets the options dialog the menu handler opens, fills it and
                    // closes it with OK.
                    Gui.Run(oClient, "opzioniToolStripMenuItem1_Click", oForm =>
                    {
                        Gui.Get<TextBox>(oForm, "m_txtDurataPausaPranzo").Text = "45m";
                        Gui.Get<NumericUpDown>(oForm, "m_nuoMinAutoSave").Value = 20;
                        Gui.Get<CheckBox>(oForm, "m_cbAbilitaNotificaInattivita").Checked = false;
                        oForm.DialogResult = DialogResult.OK;
                    });
                    // The dialog's values reach the settings: 45m is read as 45 minutes.
                    Assert.Equal(new object[] { 45, 20, false }, new[] { oSettings["DurataPausaPranzo"], oSettings["TimeOutUpdateMinutes"], oSettings["NotificaInattivita"] });
                    WorkTrackerLiteOptions oOptions = Gui.Get<WorkTrackerLiteOptions>(oClient, "m_oOptions");
                    // The running client's options object gets the same values.
                    Assert.Equal((45, 20, false), (oOptions.MinutiDurataPausaPranzo, oOptions.MinutiSalvataggioAutomatico, oOptions.NotificaInattivita));
                }
            }
            finally
            {
                oSettings["DurataPausaPranzo"] = aoSaved[0];
                oSettings["TimeOutUpdateMinutes"] = aoSaved[1];
                oSettings["NotificaInattivita"] = aoSaved[2];
                // Save writes the restored values back, as the dialog's may already have been
                // persisted.
                oSettings.Save();
            }
        }

        [Fact] // the admin tool starts from the path the admin registered (HKCU ...\WTLAdmin ExePath); without it the client says so
        public void AdminTool_FromRegisteredPath()
        {
            const string sKey = @"Software\MiveRo Software\WTLAdmin"; // the admin's first-run mark: left as found
            // OpenSubKey gives null when the key is not there, which decides how finally restores
            // it.
            RegistryKey oFound = Registry.CurrentUser.OpenSubKey(sKey);
            object oSaved = oFound?.GetValue("ExePath");
            using (WorkTrackerLiteClient.FormWorkTrackerLiteClient oClient = new WorkTrackerLiteClient.FormWorkTrackerLiteClient())
            {
                // The private current-developer field is set by reflection, so the handler runs
                // with Root, an admin.
                typeof(WorkTrackerLiteClient.FormWorkTrackerLiteClient).GetField("m_oSviluppatoreAttuale", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(oClient, m_oDb.Handler<SviluppatoriHandler>().GetByUtenteWindows("root")[0]);
                try
                {
                    // With a path that exists the tool starts and no box opens.
                    Registry.CurrentUser.CreateSubKey(sKey).SetValue("ExePath", "/bin/true");
                    Assert.Empty(Gui.Run(oClient, "adminToolToolStripMenuItem_Click"));
                    Registry.CurrentUser.CreateSubKey(sKey).DeleteValue("ExePath");
                    // Without ExePath the client shows its error box, answered with OK.
                    Assert.Equal(Titles("FormWorkTrackerLiteClient_Msg_Title_ErrLunchAdmin"), Gui.Run(oClient, "adminToolToolStripMenuItem_Click", DialogResult.OK));
                }
                finally
                {
                    // A key that was missing is removed whole; a saved value is put back; a key
                    // that had no value is left without it, having lost the test's value already.
                    if (oFound == null) Registry.CurrentUser.DeleteSubKeyTree(sKey);
                    else if (oSaved != null) Registry.CurrentUser.CreateSubKey(sKey).SetValue("ExePath", oSaved);
                }
            }
        }

        [Fact] // a database that can't be opened brings up the connect dialog; the path typed there is used and, answered Yes, saved
        public void Connessione_AsksAndSaves()
        {
            ApplicationSettingsBase oSettings = Settings();
            object oSaved = oSettings["ConnectionString"];
            // The file path is the first ';'-separated part of the connection string without its
            // "Data Source=" prefix.
            string sPath = m_oDb.ConnectionString.Split(';')[0].Substring("Data Source=".Length);
            // Pointing at a file that does not exist makes opening fail, which brings up the
            // connect dialog.
            oSettings["ConnectionString"] = "Data Source=/nonexistent/wtlcompact.sdf;Persist Security Info=False;";
            try
            {
                using (WorkTrackerLiteClient.FormWorkTrackerLiteClient oClient = new WorkTrackerLiteClient.FormWorkTrackerLiteClient())
                {
                    List<string> asWindows = new List<string>();
                    // The callback runs for each window InitializeHandlers opens: the connect
                    // dialog gets the real path and its OK button is pressed; any other window is
                    // answered Yes.
                    Gui.Run(oClient, "InitializeHandlers", oForm =>
                    {
                        asWindows.Add(oForm.GetType().Name);
                        if (oForm is WorkTrackerLiteClient.FormWTLConnect)
                        {
                            Gui.Get<ComboBox>(oForm, "m_cbServers").Text = sPath;
                            Gui.Press(oForm, "m_btnConnectOK");
                        }
                        else
                            oForm.DialogResult = DialogResult.Yes;
                    });
                    // Exactly two windows, in this order.
                    Assert.Equal(new[] { "FormWTLConnect", "MessageBoxForm" }, asWindows); // then "save?", answered Yes
                    // The answered Yes leaves the typed path in the saved connection string.
                    Assert.Contains(sPath, (string)oSettings["ConnectionString"]);
                }
            }
            finally
            {
                oSettings["ConnectionString"] = oSaved;
                oSettings.Save();
            }
        }

        [Fact] // activation is refused under Mono (no machine hash: free edition, no window)
        public void Activation_Refused()
        {
            using (WorkTrackerLiteClient.FormWorkTrackerLiteClient oClient = new WorkTrackerLiteClient.FormWorkTrackerLiteClient())
            {
                // The handler opens no window at all.
                Assert.Empty(Gui.Run(oClient, "m_miActivatePRO_Click"));
                // Program.SoftwareActivated is a static field, read by reflection, that stays
                // false.
                Assert.False((bool)oClient.GetType().Assembly.GetType("WorkTrackerLiteClient.Program").GetField("SoftwareActivated").GetValue(null));
            }
        }

        #region helpers
        /// <summary>Minutes of Root's record for Analisi on that day, null when there is none.</summary>
        private int? Minutes(string sDay)
        {
            using (SqlCeConnection oConnection = new SqlCeConnection { ConnectionString = m_oDb.ConnectionString })
            {
                oConnection.Open();
                object oMinutes = new SqlCeCommand { Connection = oConnection,
                    CommandText = "SELECT MinutiImpiegati FROM TimeRecords WHERE IdAttivitaSviluppatori = 1 AND Data = '" + sDay + " 00:00:00'" }.ExecuteScalar();
                // null for no row and for a NULL column.
                return oMinutes == null || oMinutes is DBNull ? (int?)null : Convert.ToInt32(oMinutes);
            }
        }

        /// <summary>The client's settings (an internal class).</summary>
        private static ApplicationSettingsBase Settings() => (ApplicationSettingsBase)typeof(WorkTrackerLiteClient.FormWorkTrackerLiteClient).Assembly
            .GetType("WorkTrackerLiteClient.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// Rows keep the list's order here, unlike the admin tests' sorted helper.
        /// </summary>
        private static string[] Rows(object oForm, string sList) => Gui.Get<ListView>(oForm, sList).Items.Cast<ListViewItem>()
            .Select(o => string.Join("|", o.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text))).ToArray();

        /// <summary>
        /// Captions in key order, the order in which the boxes opened.
        /// </summary>
        private static string[] Titles(params string[] asKeys) => asKeys.Select(s => s_oResources.GetString(s)).ToArray();
        #endregion
    }
}
