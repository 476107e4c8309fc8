using System;
using System.Configuration;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLiteClient;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The tray client's timing through its own main form, logged in by the steps of its start
    /// (its connection string set in memory to a fresh database), on that database holding the Windows user, one pay rate and the open activities Analisi (1)
    /// and Sviluppo (2) assigned to that user. The minute timer's tick handler is called directly;
    /// options start as the settings give them, with the lunch break off unless a test turns it on.
    /// </summary>
    [Collection(AdminScreensTests.Registry)]
    public class ClientTimingTests
    {
        [Fact] // start makes today's record; minutes saved every TimeOutUpdateMinutes, lunch not counted, the rest on stop; idle notice
        public void Timing_SavesPeriodicallySkipsLunchAndNotifiesIdle()
        {
            Run((oDb, oClient, oOptions) =>
            {
                oOptions.MinutiSalvataggioAutomatico = 2;
                oOptions.NotificaInattivita = true;
                oOptions.MinutiAttesaNotificaInattivita = 2;
                Gui.Get<ComboBox>(oClient, "m_cmbAttivita").SelectedIndex = 0;
                Gui.Call(oClient, "m_btnStart_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 0 }, Minutes(oDb, 1));

                Tick(oClient, 3);
                Assert.Equal(new[] { 2 }, Minutes(oDb, 1));

                oOptions.AttivaPausaPranzo = true; // a window around now: these minutes are not counted
                oOptions.InizioPausaPranzo = DateTime.Now.AddMinutes(-10);
                oOptions.MinutiDurataPausaPranzo = 30;
                Tick(oClient, 5);
                Gui.Call(oClient, "m_btnStop_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 3 }, Minutes(oDb, 1));

                Tick(oClient, 1);
                Assert.False(oClient.Visible);
                Tick(oClient, 1);
                Assert.True(oClient.Visible);
            });
        }

        [Fact] // choosing another activity while timing saves the first and times the second
        public void Switch_SavesTheFirstActivityAndTimesTheSecond()
        {
            Run((oDb, oClient, oOptions) =>
            {
                ComboBox oCombo = Gui.Get<ComboBox>(oClient, "m_cmbAttivita");
                oCombo.SelectedIndex = 0;
                Gui.Call(oClient, "m_btnStart_Click", null, EventArgs.Empty);
                Tick(oClient, 1);
                oCombo.SelectedIndex = 1;
                Assert.Equal(new[] { 1 }, Minutes(oDb, 1));

                Tick(oClient, 2);
                Gui.Get<TextBox>(oClient, "m_txtTimeRecordDescription").Text = "Riunione"; // saving the description writes the minutes once
                Gui.Call(oClient, "m_btnUpdateDescription_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 2 }, Minutes(oDb, 2));
                Gui.Call(oClient, "m_btnStop_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1 }, Minutes(oDb, 1));
                Assert.Equal(new[] { 2 }, Minutes(oDb, 2));
            });
        }

        [Fact] // the tray menu lists the activities and starts, stops and exits; exit asks and saves the minutes
        public void TrayMenu_TimesTheChosenActivityAndExitSavesAfterConfirmation()
        {
            Run((oDb, oClient, oOptions) =>
            {
                oClient.Show(); // the running client's window: Close only asks a window that was shown
                ContextMenuStrip oMenu = oClient.m_cxmMenu;
                Assert.Equal(new[] { "Start", "Stop", "", "P1 - Sviluppo", "P1 - Analisi", "", "Esci", "Interrompi la pausa pranzo" },
                    oMenu.Items.Cast<ToolStripItem>().Select(o => o is ToolStripSeparator ? "" : o.Text).ToArray());

                oMenu.Items[3].PerformClick();
                Assert.Equal("P1 - Sviluppo", Gui.Get<ComboBox>(oClient, "m_cmbAttivita").Text);
                Gui.Get<ToolStripMenuItem>(oClient, "m_miStart").PerformClick();
                Tick(oClient, 2);
                Gui.Get<ToolStripMenuItem>(oClient, "m_miStop").PerformClick();
                Assert.Equal(new[] { 2 }, Minutes(oDb, 2));

                Gui.Get<ToolStripMenuItem>(oClient, "m_miStart").PerformClick();
                Tick(oClient, 3);
                string sQuestion = null;
                Gui.Answer(() => Gui.Get<ToolStripMenuItem>(oClient, "m_miEsci").PerformClick(), (oBox, iTurn) =>
                {
                    sQuestion = Gui.Texts(oBox)[0];
                    oBox.DialogResult = DialogResult.Yes;
                });
                Application.DoEvents(); // takes the quit that Application.Exit posts, which would end the next test's dialog
                Assert.Equal(new System.Resources.ResourceManager("WorkTrackerLiteClient.Properties.Resources", typeof(FormWorkTrackerLiteClient).Assembly)
                    .GetString("FormWorkTrackerLiteClient_Msg_Text_ConfirmClose"), sQuestion);
                Assert.Equal(new[] { 5 }, Minutes(oDb, 2));
            });
        }

        [Fact] // back online, the minutes that the cache file holds from offline are added to the day's records and the rows cleared
        public void Cache_BackOnlineWritesTheOfflineMinutes()
        {
            Run((oDb, oClient, oOptions) =>
            {
                Gui.Get<ComboBox>(oClient, "m_cmbAttivita").SelectedIndex = 0;
                Gui.Call(oClient, "m_btnStart_Click", null, EventArgs.Empty);
                Tick(oClient, 1);
                Gui.Call(oClient, "m_btnStop_Click", null, EventArgs.Empty);

                oClient.ClientCache.Sviluppatore = Gui.Get<Sviluppatore>(oClient, "m_oSviluppatoreAttuale");
                oClient.ClientCache.GetCacheRowBySviluppatoreAttivita(1, 1).Minuti = 7;
                oClient.ClientCache.GetCacheRowBySviluppatoreAttivita(1, 2).Minuti = 4;
                Gui.Call(oClient, "SaveClientCache"); // as each offline minute does: the file beside the exe (here the test host's)
                oClient.ClientCache = new WorkTrackerLite.BusinessLayer.ClientCache.ClientCache();
                try
                {
                    Gui.Call(oClient, "SerializeClientCache");
                    Assert.Equal(new[] { 8 }, Minutes(oDb, 1));
                    Assert.Equal(new[] { 4 }, Minutes(oDb, 2));
                    Assert.Empty(oClient.ClientCache.RecordedRows);
                }
                finally
                {
                    File.Delete((string)Gui.Call(oClient, "GetCacheFilePath"));
                }
            });
        }

        private static void Tick(FormWorkTrackerLiteClient oClient, int iMinutes)
        {
            for (int i = 0; i < iMinutes; i++)
            {
                Gui.Call(oClient, "m_timTimer_Tick", null, EventArgs.Empty);
            }
        }

        /// <summary>Today's time records of an assignment (assignment n links activity n here).</summary>
        private static int[] Minutes(CompactDb oDb, int iIdAttivitaSviluppatori)
        {
            return oDb.Handler<WorkTrackerLite.CompactDataLayer.TimeRecordsHandler>()
                .GetListByAttivitaSviluppatoreData(iIdAttivitaSviluppatori, DateTime.Today).Select(o => o.MinutiImpiegati).ToArray();
        }

        private static void Run(Action<CompactDb, FormWorkTrackerLiteClient, WorkTrackerLiteOptions> oTest)
        {
            using (CompactDb oDb = new CompactDb())
            using (SqlCeConnection oConnection = new SqlCeConnection { ConnectionString = oDb.ConnectionString })
            {
                oConnection.Open();
                new SqlCeCommand { Connection = oConnection, CommandText =
                    "INSERT INTO Sviluppatori (Nome, Cognome, UtenteWindows, IsWTLAdmin) VALUES ('Mario', 'Rossi', '" + WindowsIdentity.GetCurrent().Name + "', 1);" +
                    "INSERT INTO Retribuzioni (RetribuzioneOraria, IdSviluppatore, IsRetribuzioneAttuale) VALUES (20, 1, 1);" +
                    "INSERT INTO Commesse (IdCliente, CodiceCommessa) VALUES (NULL, 'C1');" +
                    "INSERT INTO Progetti (IdCommessa, CodiceProgetto, Descrizione) VALUES (1, 'P1', 'Progetto');" +
                    "INSERT INTO Attivita (Descrizione, IdProgetto, IsChiusa) VALUES ('Analisi', 1, 0), ('Sviluppo', 1, 0);" +
                    "INSERT INTO AttivitaSviluppatori (IdSviluppatore, IdAttivita, IdRetribuzione) VALUES (1, 1, 1), (1, 2, 1);" }.ExecuteNonQuery();
                oConnection.Close();

                ApplicationSettingsBase oSettings = (ApplicationSettingsBase)typeof(FormWorkTrackerLiteClient).Assembly
                    .GetType("WorkTrackerLiteClient.Properties.Settings").GetProperty("Default").GetValue(null);
                object oSaved = oSettings["ConnectionString"];
                oSettings["ConnectionString"] = oDb.ConnectionString;
                try
                {
                    using (FormWorkTrackerLiteClient oClient = new FormWorkTrackerLiteClient())
                    {
                        // The idle notice shows the form: its Load (the whole start) is not run again.
                        oClient.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), oClient, "FormWorkTrackerLiteClient_Load");
                        Assert.True((bool)Gui.Call(oClient, "InitializeHandlers"));
                        Assert.True((bool)Gui.Call(oClient, "ApplicationLogin"));
                        Assert.True((bool)Gui.Call(oClient, "ReadAttivitaList"));
                        WorkTrackerLiteOptions oOptions = (WorkTrackerLiteOptions)Gui.Call(oClient, "ReadClientOptions");
                        oOptions.AttivaPausaPranzo = false;
                        typeof(FormWorkTrackerLiteClient).GetField("m_oOptions", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oClient, oOptions);
                        oTest(oDb, oClient, oOptions);
                    }
                }
                finally
                {
                    oSettings["ConnectionString"] = oSaved;
                }
            }
        }
    }
}
