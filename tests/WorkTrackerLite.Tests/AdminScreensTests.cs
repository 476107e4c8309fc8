/*
 * Each test creates an admin form, runs its Load handler and then the handlers its combos and
 * buttons would call, and checks the result in control texts, ListView rows, chart series and rows
 * read back from the database. Gui.Run returns the captions of the message boxes a handler opened,
 * answering them with the DialogResults passed, in order, so expected captions are built with
 * Titles from the same keys. The constructor seeds a fresh CompactDb and points the registry at it
 * before any form is built. Expected numbers below are traced from those seed rows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Handlers;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using Xceed.Chart;
using Xceed.Chart.Core;
using Xunit;

namespace WorkTrackerLite.Tests
{
    /// <summary>
    /// The admin's time entry, report, analysis and chart screens through the forms' own
    /// handlers (called by reflection, as their buttons and combos call them) on a database that
    /// the test fills with SQL. The forms take their handlers from the static
    /// EntityHandler.EntityHandlers registry, so tests that fill it share one collection.
    /// Message boxes the handlers open are answered and their captions recorded.
    /// </summary>
    [Collection(Registry)]
    public class AdminScreensTests : IDisposable
    {
        /// <summary>
        /// Collection name shared with ClientDialogsTests; xUnit runs tests of one collection one
        /// after another, so no two tests overwrite the static registry at the same time.
        /// </summary>
        public const string Registry = "EntityHandler.EntityHandlers";
        /// <summary>
        /// Titles reads the expected captions from the admin assembly's resources, so the
        /// assertions follow the resource text rather than literals.
        /// </summary>
        private static readonly ResourceManager s_oResources = new ResourceManager("WorkTrackerLite.Properties.Resources", typeof(FormInserimentoManuale).Assembly);
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own database, which
        /// Dispose releases.
        /// </summary>
        private readonly CompactDb m_oDb = new CompactDb();

        /// <summary>
        /// Job order C1 (ACME: amount 3000, fixed costs 1000, expenses 200), project P1: "Analisi"
        /// (600 min planned, cost from the rate), "Sviluppo" (960 min, planned cost 500), "Chiusa"
        /// (closed). Root (20/h) on Analisi: 1/3 90 min, 2/3 150; Rossi (30/h) on Analisi 1/3 120,
        /// on Sviluppo 4/3 480, 5/3 240 (all 2024).
        /// </summary>
        public AdminScreensTests()
        {
            // The tests refer to rows by the ids they get in insert order from 1: activities
            // Analisi 1, Sviluppo 2, Chiusa 3; developers Root 1, Rossi 2; assignments
            // Root–Analisi 1, Rossi–Analisi 2, Rossi–Sviluppo 3, Rossi–Chiusa 4.
            Sql(@"INSERT INTO Clienti (RagioneSociale) VALUES ('ACME');
INSERT INTO Commesse (IdCliente, CodiceCommessa, DataInizio, DataFine, ImportoCommessa, CostiFissi, Spese) VALUES (1, 'C1', '2024-03-01 00:00:00', '2024-06-01 00:00:00', 3000, 1000, 200);
INSERT INTO Progetti (IdCommessa, CodiceProgetto, Descrizione) VALUES (1, 'P1', 'Primo');
INSERT INTO Attivita (Descrizione, MinutiPrevisti, IdProgetto, IsChiusa, HasCostoPrevisto, CostoPrevisto) VALUES ('Analisi', 600, 1, 0, 0, 0), ('Sviluppo', 960, 1, 0, 1, 500), ('Chiusa', 60, 1, 1, 0, 0);
INSERT INTO Sviluppatori (Nome, Cognome, UtenteWindows, IsWTLAdmin) VALUES ('Root', 'Admin', 'root', 1), ('Mario', 'Rossi', 'mario', 0);
INSERT INTO Retribuzioni (RetribuzioneOraria, IdSviluppatore, DataInizio, DataFine, IsRetribuzioneAttuale) VALUES (20, 1, '2024-01-01 00:00:00', '2024-01-01 00:00:00', 1), (30, 2, '2024-01-01 00:00:00', '2024-01-01 00:00:00', 1);
INSERT INTO AttivitaSviluppatori (IdSviluppatore, IdAttivita, IdRetribuzione) VALUES (1, 1, 1), (2, 1, 2), (2, 2, 2), (2, 3, 2);
INSERT INTO TimeRecords (Data, MinutiImpiegati, IdAttivitaSviluppatori, Descrizione) VALUES ('2024-03-01 00:00:00', 90, 1, 'a'), ('2024-03-02 00:00:00', 150, 1, 'b'), ('2024-03-01 00:00:00', 120, 2, 'c'), ('2024-03-04 00:00:00', 480, 3, 'd'), ('2024-03-05 00:00:00', 240, 3, 'e');");
            // Each entry replaces whatever an earlier test left under the same type name, so the
            // forms read only this test's database.
            Register<Commessa, CommesseHandler>();
            Register<Progetto, ProgettiHandler>();
            Register<Attivita, AttivitaHandler>();
            Register<AttivitaSviluppatore, AttivitaSviluppatoriHandler>();
            Register<Sviluppatore, SviluppatoriHandler>();
            Register<TimeRecord, TimeRecordsHandler>();
            Register<AttivitaAnalitica, AttivitaAnaliticaHandler>();
            Register<ReportSviluppatore, ReportSviluppatoreHandler>();
        }

        public void Dispose() => m_oDb.Dispose();

        [Fact] // add to or replace the day's time; > 8 h and > 24 h ask first; a total of 0 deletes the record
        public void InserimentoManuale_SetsTheDay()
        {
            FormInserimentoManuale oForm = new FormInserimentoManuale();
            Gui.Call(oForm, "FormInserimentoManuale_Load", oForm, EventArgs.Empty);
            // Choosing the person runs the combo's change handler, which fills the activity combo
            // with items whose ItemId is the activity id.
            Select<Sviluppatore>(oForm, "m_cbPersona", o => o.Cognome == "Rossi");
            Assert.Equal(new[] { 1, 2 }, Gui.Get<ComboBox>(oForm, "m_cbAttivitaItems").Items.Cast<IdBusinessItem>().Select(o => o.ItemId)); // not the closed one
            Select<IdBusinessItem>(oForm, "m_cbAttivitaItems", o => o.ItemId == 2);
            // Rossi on Sviluppo on 4/3 holds 480 minutes, which the form shows as 1d 0h 0m because
            // a day is 8 h.
            Gui.Get<DateTimePicker>(oForm, "m_dtDate").Value = new DateTime(2024, 3, 4);
            Assert.Empty(Gui.Run(oForm, "m_btnCarica_Click"));
            Assert.Equal("1d 0h 0m", Gui.Get<TextBox>(oForm, "m_txtTempoAttuale").Text);

            // Setting the text runs its change handler, which shows the new total: 480 + 90 = 570
            // minutes, 1d 1h 30m.
            Gui.Get<TextBox>(oForm, "m_txtTempoSomma").Text = "1h 30m";
            Assert.Equal("1d 1h 30m", Gui.Get<TextBox>(oForm, "m_txtNuovoTotale").Text);
            // 570 minutes is over 8 h, so the form asks first; Yes saves, then the confirmation is
            // closed with OK.
            Assert.Equal(Titles("FormInserimentoManuale_Msg_Title_Over8", "FormInserimentoManuale_Msg_Title_TimeSaved"), Gui.Run(oForm, "m_btnAggiorna_Click", DialogResult.Yes, DialogResult.OK));
            // Assignment 3 is Rossi on Sviluppo.
            Assert.Equal(570, Minutes(3, "2024-03-04"));
            Assert.Equal("1d 1h 30m", Gui.Get<TextBox>(oForm, "m_txtTempoAttuale").Text); // the saved total, not added again

            Gui.Get<RadioButton>(oForm, "m_rbSomma").Checked = false;
            Gui.Get<RadioButton>(oForm, "m_rbNuovoTotale").Checked = true;
            Gui.Get<TextBox>(oForm, "m_txtNuovoTotale").Text = "1d 2h 30m 15m"; // more than three parts is not read as 0
            // The four-part text opens no box and saves nothing, so the day keeps its 570 minutes.
            Assert.Empty(Gui.Run(oForm, "m_btnAggiorna_Click"));
            Assert.Equal(570, Minutes(3, "2024-03-04"));
            Gui.Get<TextBox>(oForm, "m_txtNuovoTotale").Text = "4d";
            // Typing a new total also fills the amount to add: 4d is 1920 minutes, 1920 − 570 =
            // 1350, shown as 2d 6h 30m.
            Assert.Equal("2d 6h 30m", Gui.Get<TextBox>(oForm, "m_txtTempoSomma").Text);
            // 1920 minutes is over 24 h, so only the Over24 question appears; answering No leaves
            // the record as it was.
            Assert.Equal(Titles("FormInserimentoManuale_Msg_Title_Over24"), Gui.Run(oForm, "m_btnAggiorna_Click", DialogResult.No));
            Assert.Equal(570, Minutes(3, "2024-03-04"));

            Gui.Get<TextBox>(oForm, "m_txtNuovoTotale").Text = "0m";
            Assert.Equal(Titles("FormInserimentoManuale_Msg_Title_TimeSaved"), Gui.Run(oForm, "m_btnAggiorna_Click", DialogResult.OK));
            // A total of 0 removes the row, so Minutes finds none and returns null.
            Assert.Null(Minutes(3, "2024-03-04"));

            Select<IdBusinessItem>(oForm, "m_cbAttivitaItems", o => o.ItemId == 1);
            Gui.Get<DateTimePicker>(oForm, "m_dtDate").Value = new DateTime(2024, 3, 6);
            Gui.Run(oForm, "m_btnCarica_Click"); // an empty day gets a 0-minute record at once
            Assert.Equal("0m", Gui.Get<TextBox>(oForm, "m_txtTempoAttuale").Text);
            // 0 and not null: the row exists with no minutes, assignment 2 being Rossi on Analisi.
            Assert.Equal(0, Minutes(2, "2024-03-06"));
        }

        [Fact] // revenue, fixed costs, expenses, staff cost (minutes / 60 × rate), profit
        public void ReportCommessa_Economics()
        {
            ReportCommessaForm oForm = new ReportCommessaForm();
            Gui.Call(oForm, "ReportCommessaForm_Load", oForm, EventArgs.Empty);
            // The job order must be chosen before the update handler runs, since it reads the
            // selection.
            Select<IdBusinessItem>(oForm, "m_cmbCommessa", o => o.ItemId == 1);
            Assert.Empty(Gui.Run(oForm, "m_btnAggiorna_Click"));

            // Rows in order: revenue (its Tag), fixed costs, expenses, staff cost, and a last row
            // with total costs and profit in its second and third cells.
            ListView.ListViewItemCollection aoRows = Gui.Get<ListView>(oForm, "m_lvTimeRecords").Items;
            // staff: root 240 min × 20 + Rossi 120 min × 30 + 720 min × 30 = 80 + 60 + 360
            Assert.Equal(new object[] { 3000.0, 1000.0, 200.0, 500, 1700.0, 1300.0 },
                new[] { aoRows[0].Tag, aoRows[1].SubItems[1].Tag, aoRows[2].SubItems[1].Tag, aoRows[3].SubItems[1].Tag, aoRows[4].SubItems[1].Tag, aoRows[4].SubItems[2].Tag });
        }

        [Fact] // records of a period and job order; totals per activity × person and per day × person
        public void ReportGiornate_Totals()
        {
            FormReportGiornate oForm = new FormReportGiornate();
            Gui.Call(oForm, "FormReportGiornate_Load", oForm, EventArgs.Empty);
            Select<IdBusinessItem>(oForm, "m_cbCommesse", o => o.ItemId == 1);
            Gui.Get<DateTimePicker>(oForm, "m_dtDataInizio").Value = new DateTime(2024, 3, 1);
            Gui.Get<DateTimePicker>(oForm, "m_dtDataFine").Value = new DateTime(2024, 3, 4);
            // The range takes in 1/3, 2/3 and 4/3 and leaves out the 240-minute record of 5/3.
            Assert.Empty(Gui.Run(oForm, "m_btnAggiorna_Click"));

            Assert.Equal(4, Gui.Get<ListView>(oForm, "m_lvTimeRecords").Items.Count);
            // 90 + 120 + 150 + 480 = 840 minutes is 14.00 h; the records fall on three different
            // days (1/3, 2/3, 4/3).
            Assert.Equal(((840 / 60.0).ToString("N2") + " h", "3 d"), (Gui.Get<TextBox>(oForm, "m_txtTimeTotal").Text, Gui.Get<TextBox>(oForm, "m_txtDayTotal").Text));
            // Rows compares sorted rows, so the list's own order does not matter; names come out
            // surname first, and 240 minutes stays "4h 0m" because it is under a full 8-h day.
            Assert.Equal(new[] { "Analisi|Admin Root|4h 0m", "Analisi|Rossi Mario|2h 0m", "Sviluppo|Rossi Mario|1d 0h 0m" }, Rows(oForm, "m_lvActivityTotals"));
            string sDay1 = new DateTime(2024, 3, 1).ToShortDateString(), sDay2 = new DateTime(2024, 3, 2).ToShortDateString(), sDay4 = new DateTime(2024, 3, 4).ToShortDateString();
            Assert.Equal(new[] { sDay1 + "|Admin Root|1h 30m", sDay1 + "|Rossi Mario|2h 0m", sDay2 + "|Admin Root|2h 30m", sDay4 + "|Rossi Mario|1d 0h 0m" }, Rows(oForm, "m_lvDayTotals"));
        }

        [Fact] // plan vs actual in 8-h days and money, balances, yields; the drill-down's totals per person
        public void AnalisiCommessa_Balances()
        {
            FormAnalisiCommessa oForm = new FormAnalisiCommessa();
            Gui.Call(oForm, "FormAnalisiCommessa_Load", oForm, EventArgs.Empty);
            Select<IdBusinessItem>(oForm, "m_cbCommessa", o => o.ItemId == 1);

            // Values are rounded to 2 decimals before comparing, as 1333.33 and 166.67 are not
            // exact.
            Func<string, decimal> Value = s => Math.Round(Gui.Get<NumericUpDown>(oForm, s).Value, 2);
            // Planned (600 + 960) / 480 = 3.25 days, so the closed activity's 60 minutes do not
            // count; used 1080 / 480 = 2.25; balance 1; daily 3000 / 2.25 = 1333.33 and hourly
            // 1333.33 / 8 = 166.67.
            Assert.Equal(new[] { 3.25m, 2.25m, 1m, 500m, 1700m, 1300m, 1333.33m, 166.67m },
                new[] { "m_nupTempiPrevisti", "m_nupTempoImpiegato", "m_nupTotaleTempi", "m_nupSpesePersonale", "m_nupTotaleSpese", "m_nupTotaleEconomico", "m_nupGiornaliera", "m_nupOraria" }.Select(Value));
            // Planned cost 700 = Analisi's 200 plus Sviluppo's planned 500; actual staff cost 500.
            Assert.Equal(new[] { string.Join("|", "P1", 3.25.ToString(), "2", "700", "500") }, Rows(oForm, "m_lvProgetti"));
            // The activity rows of each project are kept under the project id; the double-click
            // drill-down takes its row from there.
            List<ListViewItem> aoAttivita = Gui.Get<Dictionary<int, List<ListViewItem>>>(oForm, "m_aoProjectsDictionary")[1];
            // Analisi: 600 / 480 = 1.25 planned days, 360 / 480 = 0.75 used, 200 planned (600 min
            // at 20/h), 80 + 60 = 140 spent; Sviluppo: 960 / 480 = 2, 720 / 480 = 1.5, 500
            // planned, 720 min at 30/h = 360.
            Assert.Equal(new[] { string.Join("|", "Analisi", 1.25.ToString(), 0.75.ToString(), "200", "140"), string.Join("|", "Sviluppo", "2", 1.5.ToString(), "500", "360") },
                aoAttivita.Select(Row));

            // double click on "Analisi": FormAnalisiAttivitia gets the row's activity id and the row
            FormAnalisiAttivitia oDettaglio = new FormAnalisiAttivitia { IdAttivita = (int)aoAttivita[0].Tag, AttivitaItem = aoAttivita[0] };
            Gui.Call(oDettaglio, "FormAnalisiAttivitia_Load", oDettaglio, EventArgs.Empty);
            // Analisi has three records: Root's 90 and 150, Rossi's 120.
            Assert.Equal(3, Gui.Get<ListView>(oDettaglio, "m_lvTimeRecords").Items.Count);
            // Root: 240 min at 20/h = 80; Rossi: 120 min at 30/h = 60.
            Assert.Equal(new[] { "Admin Root|4h 0m|80", "Rossi Mario|2h 0m|60" }, Rows(oDettaglio, "m_lvTotaliPerPersona"));
        }

        [Fact] // bars of days and costs (actual, planned) and percentages per activity and for the project
        public void GraficiProgetto_SeriesValues()
        {
            FormGraficiProgetto oForm = new FormGraficiProgetto();
            Gui.Call(oForm, "FormGraficiProgetto_Load", oForm, EventArgs.Empty);
            Select<IdBusinessItem>(oForm, "m_cbCommessa", o => o.ItemId == 1);
            // Select uses Single, so P1 must already be in the project combo once the job order is
            // chosen.
            Select<Progetto>(oForm, "m_cbProgetto", o => o.CodiceProgetto == "P1");
            Assert.Empty(Gui.Run(oForm, "m_btnAggiorna_Click"));

            Assert.Equal(new[] { "Analisi", "Sviluppo", "Tot. Progetto" }, Gui.Get<ChartControl>(oForm, "m_ctrlChartTempi").Charts[0].Axis(StandardAxis.PrimaryX).Labels);
            // One label per activity plus the project total; first series is actual days, second
            // planned.
            Assert.Equal(new[] { new[] { 0.75, 1.5, 2.25 }, new[] { 1.25, 2, 3.25 } }, Series(oForm, "m_ctrlChartTempi"));
            Assert.Equal(new[] { new[] { 140.0, 360, 500 }, new[] { 200.0, 500, 700 } }, Series(oForm, "m_ctrlChartSpese"));
            // First series is time used over planned (0.75 / 1.25 = 60%, 2.25 / 3.25 = 69.23%),
            // second cost spent over planned (140 / 200 = 70%, 500 / 700 = 71.43%).
            Assert.Equal(new[] { new[] { 60.0, 75, 69.23 }, new[] { 70.0, 72, 71.43 } }, Series(oForm, "m_ctrlChartPercentuali"));
        }

        [Fact] // a developer's time and cost per activity in a period, as pies and tables with percentages
        public void GraficiSviluppatori_PiesAndTables()
        {
            FormGraficiSviluppatori oForm = new FormGraficiSviluppatori();
            Gui.Call(oForm, "FormGraficiSviluppatori_Load", oForm, EventArgs.Empty);
            Select<Sviluppatore>(oForm, "m_cbSviluppatori", o => o.Cognome == "Rossi");
            Gui.Get<DateTimePicker>(oForm, "m_dtDateFrom").Value = new DateTime(2024, 1, 1);
            Gui.Get<DateTimePicker>(oForm, "m_dtDateTo").Value = new DateTime(2024, 12, 31);
            Gui.Get<RadioButton>(oForm, "m_rbCommessa").Checked = false;
            Gui.Get<RadioButton>(oForm, "m_rbAttivita").Checked = true;
            Assert.Empty(Gui.Run(oForm, "m_btnRefresh_Click"));

            PieSeries oTempi = (PieSeries)Gui.Get<ChartControl>(oForm, "m_ChartControlTempi").Charts[0].Series[0];
            PieSeries oCosti = (PieSeries)Gui.Get<ChartControl>(oForm, "m_ChartControlCosti").Charts[0].Series[0];
            Assert.Equal(new[] { "Analisi - ACME", "Sviluppo - ACME" }, oTempi.Labels);
            // Rossi's minutes per activity over the whole year: Analisi 120, Sviluppo 480 + 240 =
            // 720; the closed activity has no records and no slice.
            Assert.Equal(new[] { 120.0, 720 }, oTempi.Values);
            // Costs at Rossi's 30/h: 120 min is 60, 720 min is 360.
            Assert.Equal(new[] { 60.0, 360 }, oCosti.Values);
            // Shares of the 840 minutes: 120 / 840 = 14.29%, 720 / 840 = 85.71%; 720 minutes is 1d
            // 4h 0m with 8-h days.
            Assert.Equal(new[] { "ACME|Analisi|2h 0m|" + 14.29.ToString("N2"), "ACME|Sviluppo|1d 4h 0m|" + 85.71.ToString("N2") }, Rows(oForm, "m_lvTempi"));
            Assert.Equal(new[] { "ACME|Analisi|" + 60m.ToString("C") + "|" + 14.29.ToString("N2"), "ACME|Sviluppo|" + 360m.ToString("C") + "|" + 85.71.ToString("N2") }, Rows(oForm, "m_lvCosti"));
        }

        [Fact] // in the free edition Copy and Print in the reports answer with the "not activated" message
        public void Reports_CopyAndPrint_NotActivated()
        {
            string[] asNotActivated = Titles("Program_Msg_Title_NotActivated");
            // The forms are not loaded: the refusal comes without their Load handler having run.
            foreach ((Form oForm, string sHandler) in new (Form, string)[]
            {
                (new ReportCommessaForm(), "m_btnCopiaProgetti_Click"), (new ReportCommessaForm(), "m_btnPrint_Click"),
                (new FormReportGiornate(), "m_btnCopiaProgetti_Click"), (new FormReportGiornate(), "m_btnPrint_Click"),
                (new FormAnalisiCommessa(), "m_btnCopiaProgetti_Click"), (new FormAnalisiCommessa(), "m_btnCopyAttivita_Click"),
                (new FormAnalisiAttivitia(), "m_btnCopy_Click"),
            })
            {
                // Each handler opens exactly one box, the "not activated" one, answered with OK.
                Assert.Equal(asNotActivated, Gui.Run(oForm, sHandler, DialogResult.OK));
            }
        }

        #region helpers
        /// <summary>
        /// Runs the text as one command on a new connection to this test's database.
        /// </summary>
        private void Sql(string sSql)
        {
            using (SqlCeConnection oConnection = new SqlCeConnection { ConnectionString = m_oDb.ConnectionString })
            {
                oConnection.Open();
                new SqlCeCommand { Connection = oConnection, CommandText = sSql }.ExecuteNonQuery();
            }
        }

        /// <summary>Minutes of the assignment's record on that day, null when there is none.</summary>
        private int? Minutes(int iIdAttivitaSviluppatori, string sDay)
        {
            // The day is matched as midnight, the time the seeded and saved rows carry.
            using (SqlCeConnection oConnection = new SqlCeConnection { ConnectionString = m_oDb.ConnectionString })
            {
                oConnection.Open();
                object oMinutes = new SqlCeCommand
                {
                    Connection = oConnection,
                    CommandText = "SELECT MinutiImpiegati FROM TimeRecords WHERE IdAttivitaSviluppatori = " + iIdAttivitaSviluppatori + " AND Data = '" + sDay + " 00:00:00'"
                }.ExecuteScalar();
                // ExecuteScalar gives null when no row matches and DBNull when the column is NULL;
                // both become null.
                return oMinutes == null || oMinutes is DBNull ? (int?)null : Convert.ToInt32(oMinutes);
            }
        }

        private void Register<TEntity, THandler>() where THandler : DataEntityHandler, new()
        {
            // Stores, under the entity type's full name, the handler m_oDb gives for this test's
            // database.
            EntityHandler.EntityHandlers[typeof(TEntity).FullName] = m_oDb.Handler<THandler>();
        }

        /// <summary>Selects the combo's item as the user does (SelectedIndexChanged runs).</summary>
        private static void Select<T>(object oForm, string sCombo, Func<T, bool> fMatch)
        {
            ComboBox oCombo = Gui.Get<ComboBox>(oForm, sCombo);
            // OfType skips items of other types; Single fails the test when no item, or more than
            // one, matches.
            oCombo.SelectedItem = oCombo.Items.Cast<object>().OfType<T>().Single(fMatch);
        }

        private static string[] Titles(params string[] asKeys)
        {
            // Captions come back in the order of the keys, the order in which the boxes opened.
            return asKeys.Select(s => s_oResources.GetString(s)).ToArray();
        }

        private static string Row(ListViewItem oItem)
        {
            // SubItems includes the item's own text as its first cell, so the row starts with the
            // first column.
            return string.Join("|", oItem.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(o => o.Text));
        }

        private static string[] Rows(object oForm, string sList)
        {
            // Sorted ordinally so the assertion depends neither on the list's order nor on
            // culture.
            return Gui.Get<ListView>(oForm, sList).Items.Cast<ListViewItem>().Select(Row).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        private static double[][] Series(object oForm, string sChart)
        {
            // One array per series of the first chart, in series order.
            return Gui.Get<ChartControl>(oForm, sChart).Charts[0].Series.Select(o => o.Values.ToArray()).ToArray();
        }
        #endregion
    }
}
