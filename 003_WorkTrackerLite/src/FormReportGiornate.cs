/*
 * Loads filter choices, then queries time records and shows them in three tabbed lists: individual
 * records, minutes per activity and developer, and minutes per day and developer. The load handler
 * fills the person and job combos and sets up the sorters. The refresh handler rebuilds all three
 * lists and the totals from one query. Copy and print read whatever the last refresh left in the
 * lists: print takes each record from the Tag of the rows, so it needs a refresh first. The clear
 * button empties the lists and resets the filters to the same defaults the load handler sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WorkTrackerLite.BusinessLayer;
using System.Diagnostics;
using WorkTrackerLite.CompactDataLayer;
using System.IO;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business;
using mivero.windows.forms;
using WorkTrackerLite.Properties;
using System.Deployment.Application;

namespace WorkTrackerLite
{
    public partial class FormReportGiornate : mivero.windows.forms.FormDialog
    {
        /// <summary>
        /// Sum over the last refresh of each record's hours, each rounded to two decimals before
        /// adding; exposed through OreTot and written to the printed report.
        /// </summary>
        double m_dOre;
        /// <summary>
        /// Exact sum of minutes of the last refresh; the on-screen hour total is derived from this
        /// value, not from m_dOre.
        /// </summary>
        int m_iMinutiTot;
        public double OreTot
        {
            get { return m_dOre; }
            set { m_dOre = value; }
        }

        public int MinutiTot
        {
            get { return m_iMinutiTot; }
            set { m_iMinutiTot = value; }
        }

        public FormReportGiornate()
        {
            InitializeComponent();
        }

        private void FormReportGiornate_Load(object sender, EventArgs e)
        {
            // Both combos hold the business objects themselves, so the refresh handler can cast
            // SelectedItem back to read the id.
            SviluppatoriHandler sh = EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName] as SviluppatoriHandler;

            List<Sviluppatore> sList = sh.GetSviluppatoriList();
            foreach (Sviluppatore s in sList)
            {
                m_cbPersone.Items.Add(s);
            }

            CommesseHandler ch = EntityHandler.EntityHandlers[typeof(Commessa).FullName] as CommesseHandler;

            List<IdBusinessItem> cList = ch.GetBusinessItems();
            foreach (IdBusinessItem c in cList)
            {
                m_cbCommesse.Items.Add(c);
            }

            // preimposto data inizio
            m_dtDataInizio.Value = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0));

            // Column 2 of the record list is the dd/MM/yyyy date text. The two total lists start
            // ordered by their first column: activity description and date text respectively.
            ListViewItemComparer sortByDate = new ListViewItemComparer(2);
            m_lvTimeRecords.ListViewItemSorter = sortByDate;

            ListViewItemComparer sortActivity = new ListViewItemComparer(0);
            m_lvActivityTotals.ListViewItemSorter = sortActivity;

            ListViewItemComparer sortEmployee = new ListViewItemComparer(0);
            m_lvDayTotals.ListViewItemSorter = sortEmployee;
        }

        /// <summary>
        /// With no selection in a combo, null is passed for that id filter. The date range goes to
        /// the query with both ends cut to midnight.
        /// </summary>
        private void m_btnAggiorna_Click(object sender, EventArgs e)
        {
            m_txtDayTotal.Text = "";
            m_txtTimeTotal.Text = "";
            int? idCommessa = null;
            if (m_cbCommesse.SelectedItem != null)
            {
                idCommessa = (m_cbCommesse.SelectedItem as IdBusinessItem).ItemId;
            }

            int? idPersona = null;
            if(m_cbPersone.SelectedItem != null)
            {
                idPersona = (m_cbPersone.SelectedItem as Sviluppatore).EntityId;
            }

            // Time of day from the pickers is dropped, e.g. 14:35 on the end date becomes 00:00 of
            // that day.
            DateTime DataDa = new DateTime(m_dtDataInizio.Value.Year, m_dtDataInizio.Value.Month, m_dtDataInizio.Value.Day, 0, 0, 0);
            DateTime DataA = new DateTime(m_dtDataFine.Value.Year, m_dtDataFine.Value.Month, m_dtDataFine.Value.Day, 0, 0, 0);

            TimeRecordsHandler h = EntityHandler.EntityHandlers[typeof(TimeRecord).FullName] as TimeRecordsHandler;

            // The null arguments fill filter slots this form never sets. idPersona and idCommessa
            // come from the combos and are null when nothing is chosen.
            List<TimeRecord> List = h.GetListByFilters(null, idPersona, null, DataDa, DataA, null, idCommessa);
            // All three lists and both counters are reset before accumulating, so repeated
            // refreshes don't add to earlier results.
            m_lvTimeRecords.Items.Clear();
            m_lvActivityTotals.Items.Clear();
            m_lvDayTotals.Items.Clear();
            m_iMinutiTot = 0;
            m_dOre = 0;

            // struttura ora:
            // data > persona > minuti
            Dictionary<DateTime, Dictionary<int, int>> dayHoursTotals =
                new Dictionary<DateTime, Dictionary<int, int>>();

            // struttura attività:
            // idAtt > idPers > minuti
            Dictionary<int, Dictionary<int, int>> activityHoursTotals =
                new Dictionary<int, Dictionary<int, int>>();

            // Display text per id, taken from the first record seen with that id; used later to
            // label the aggregated rows.
            Dictionary<int, string> activityDescriptions = new Dictionary<int, string>();
            Dictionary<int, string> employeeDescriptions = new Dictionary<int, string>();

            foreach (TimeRecord tr in List)
            {
                ListViewItem li = new ListViewItem();

                if (activityDescriptions.ContainsKey(tr.IdAttivita) == false)
                {
                    activityDescriptions.Add(tr.IdAttivita, tr.DescrizioneAttivita);
                }

                if (employeeDescriptions.ContainsKey(tr.IdSviluppatore) == false)
                {
                    employeeDescriptions.Add(tr.IdSviluppatore, tr.NomeCognomePersona);
                }

                li.Text = tr.DescrizioneAttivita;
                li.SubItems.Add(tr.NomeCognomePersona);
                li.SubItems.Add(tr.Data.ToString("dd/MM/yyyy"));
                // minutes is both added to the exact total and fed into the two aggregation
                // dictionaries below.
                int minutes = tr.MinutiImpiegati;
                m_iMinutiTot += minutes;

                // Hours rounded to two decimals, e.g. 50 minutes gives 0.83. Without the decimals
                // box the cast truncates, so 90 minutes (1.5) shows as 1.
                double ore = Math.Round((tr.MinutiImpiegati ) / 60.0, 2);
                // Because each record is rounded before summing, three 10-minute records give
                // m_dOre 0.51 while the minutes give 0.5 hours.
                m_dOre += ore;
                if (m_chkDecimals.Checked)
                {
                    li.SubItems.Add(ore.ToString());
                }
                else
                {
                    li.SubItems.Add(((int)ore).ToString());
                }

                li.SubItems.Add(tr.Descrizione);
                // The print handler reads the TimeRecord back from this Tag.
                li.Tag = tr;

                // Each new row goes in at index 0 instead of being appended.
                m_lvTimeRecords.Items.Insert(0, li);

                // calcolo i giorni totali
                if(dayHoursTotals.ContainsKey(tr.Data)==false)
                {
                    // First record for this date: create the inner map keyed by developer id with
                    // its minutes. Later records for the same date add to it or insert a new
                    // developer.
                    Dictionary<int, int> empHours = new Dictionary<int, int>();
                    empHours.Add(tr.IdSviluppatore, minutes);
                    dayHoursTotals.Add(tr.Data, empHours);
                }
                else
                {
                    Dictionary<int, int> empHours = dayHoursTotals[tr.Data];
                    if(empHours.ContainsKey(tr.IdSviluppatore))
                    {
                        empHours[tr.IdSviluppatore] = empHours[tr.IdSviluppatore] + minutes;
                    }
                    else
                    {
                        empHours.Add(tr.IdSviluppatore, minutes);
                    }
                }

                // calcolo gli attività totali
                if (activityHoursTotals.ContainsKey(tr.IdAttivita) == false)
                {
                    // Same two-level accumulation as the day totals, keyed by activity id and then
                    // developer id.
                    Dictionary<int, int> employeesHours = new Dictionary<int, int>();
                    employeesHours.Add(tr.IdSviluppatore, minutes);
                    activityHoursTotals.Add(tr.IdAttivita, employeesHours);
                }
                else
                {
                    Dictionary<int, int> employeesHours = activityHoursTotals[tr.IdAttivita];
                    if (employeesHours.ContainsKey(tr.IdSviluppatore))
                    {
                        employeesHours[tr.IdSviluppatore] = employeesHours[tr.IdSviluppatore] + minutes;
                    }
                    else
                    {
                        employeesHours.Add(tr.IdSviluppatore, minutes);
                    }
                }
            }

            // attività totali
            foreach(int iActId in activityHoursTotals.Keys)
            {
                // One row per activity and developer pair that has records. Minutes are turned
                // into display text by FormatMinutes.
                Dictionary<int,int> employeeHours = activityHoursTotals[iActId];
                foreach(int iEmpId in employeeHours.Keys)
                {
                    ListViewItem li = new ListViewItem();
                    li.Text = activityDescriptions[iActId];
                    li.SubItems.Add(employeeDescriptions[iEmpId]);
                    li.SubItems.Add(AttivitaSviluppatore.FormatMinutes(employeeHours[iEmpId]));
                    m_lvActivityTotals.Items.Add(li);
                }
            }

            // One row per date and developer pair. The date is shown in the current culture's
            // short format, unlike the fixed dd/MM/yyyy of the record list.
            foreach(DateTime d in dayHoursTotals.Keys)
            {
                Dictionary<int, int> employeesHours = dayHoursTotals[d];
                foreach(int iEmpId in employeesHours.Keys)
                {
                    ListViewItem li = new ListViewItem();
                    li.Text = d.ToShortDateString();
                    li.SubItems.Add(employeeDescriptions[iEmpId]);
                    li.SubItems.Add(AttivitaSviluppatore.FormatMinutes(employeesHours[iEmpId]));
                    m_lvDayTotals.Items.Add(li);
                }
            }

            // Hour total from exact minutes, e.g. 135 minutes gives 2.25 and shows "2.25 h". The
            // day total counts distinct record dates, with all developers together.
            double dTotHours = m_iMinutiTot / 60.0;
            string sTotHours = dTotHours.ToString("N2");
            m_txtTimeTotal.Text = sTotHours + " h";
            m_txtDayTotal.Text = dayHoursTotals.Keys.Count.ToString() + " d";
        }

        /// <summary>
        /// Calls the base dialog's ClearError on the person combo whenever its selection changes.
        /// </summary>
        private void m_cbPersone_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearError(m_cbPersone); 
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies only when Program.SoftwareActivated is true; otherwise shows the not-activated
        /// message. Tab 1 copies the activity totals, tab 2 the day totals, and any other index the
        /// record list.
        /// </summary>
        private void m_btnCopiaProgetti_Click(object sender, EventArgs e)
        {
            if (Program.SoftwareActivated)
            {
                ListView l = m_lvTimeRecords;
                if (m_tabControl.SelectedIndex == 1)
                {
                    l = m_lvActivityTotals;
                }
                else if (m_tabControl.SelectedIndex == 2)
                {
                    l = m_lvDayTotals;
                }

                Program.CopyListViewToClipboard(l);
            }
            else
            {
                MessageBox.Show(Resources.Program_Msg_Text_NotActivated, Resources.Program_Msg_Title_NotActivated,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds an XML report from the record list, with a stylesheet reference. It writes it to
        /// a temp file and opens it through the shell, only when Program.SoftwareActivated is true.
        /// </summary>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            if (Program.SoftwareActivated)
            {
                string xsltFile = @"./" + Resources.File_XsltReportConsulenza;
                // When network-deployed the stylesheet is looked up in the deployment data
                // directory; otherwise it is looked up next to the executable.
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    xsltFile = ApplicationDeployment.CurrentDeployment.DataDirectory + @"\" + Resources.File_XsltReportConsulenza;
                }
                else // Development version
                {
                    xsltFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + Resources.File_XsltReportConsulenza;
                }

                // "ND" stands in for an empty combo text. The text is printed as typed or shown,
                // even when no item is selected.
                string szSviluppatore = "ND";
                if(string.IsNullOrEmpty(m_cbPersone.Text) == false) 
                { szSviluppatore = m_cbPersone.Text;}
                string szCommessa = "ND";
                if(string.IsNullOrEmpty(m_cbCommesse.Text) == false)
                { szCommessa = m_cbCommesse.Text; }

                string sXmlOutput = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n";
                // Free-text values go through SecurityElement.Escape so characters such as & or <
                // don't break the XML. The dates use the short date format and are not escaped.
                sXmlOutput += "<?xml-stylesheet type=\"text/xsl\" href=\"" + System.Security.SecurityElement.Escape(xsltFile) + "\"?>";

                sXmlOutput += "<ReportGiornate>\n";
                sXmlOutput += "<ImagePath>"+System.Security.SecurityElement.Escape(Path.GetDirectoryName(xsltFile))+"</ImagePath>";
                sXmlOutput += "<Persona>" + System.Security.SecurityElement.Escape(szSviluppatore) + "</Persona>\n";
                sXmlOutput += "<Commessa>" + System.Security.SecurityElement.Escape(szCommessa) + "</Commessa>\n";
                sXmlOutput += "<DataDa>" + m_dtDataInizio.Value.ToShortDateString() + "</DataDa>\n";
                sXmlOutput += "<DataA>" + m_dtDataFine.Value.ToShortDateString() + "</DataA>\n";

                sXmlOutput += "<Giornate>\n";

                // mi memorizzo la lista delle date
                List<DateTime> giornate = new List<DateTime>();
                // Rows are read in their current display order, after any column sort, and each
                // needs a TimeRecord in Tag from the last refresh.
                foreach (ListViewItem li in m_lvTimeRecords.Items)
                {
                    TimeRecord tr = li.Tag as TimeRecord;

                    sXmlOutput += tr.ToXMLNodeForReport(m_chkDecimals.Checked);

                    // Distinct dates among the listed records, counted into GiornateTotali.
                    if (giornate.Contains(tr.Data) == false)
                    {
                        giornate.Add(tr.Data);
                    }
                }
                sXmlOutput += "</Giornate>\n";
                // This node carries the m_dOre hour total, not a count of minutes. Without
                // decimals it is truncated, e.g. 7.75 becomes 7.
                if (m_chkDecimals.Checked)
                {
                    sXmlOutput += "<MinutiTotali>" + m_dOre.ToString() + "</MinutiTotali>\n";
                }
                else
                {
                    sXmlOutput += "<MinutiTotali>" + ((int)m_dOre).ToString() + "</MinutiTotali>\n";
                }
                sXmlOutput += "<GiornateTotali>" + giornate.Count.ToString() + "</GiornateTotali>\n";


                sXmlOutput += "</ReportGiornate>\n";
                string szPath = "";
                szPath = Path.GetTempPath();
                // Ticks of the current time make the file name, e.g. 638000000000000000.xml in the
                // temp folder.
                szPath = szPath + DateTime.Now.Ticks.ToString() + ".xml";
                TextWriter tw = File.CreateText(szPath);
                tw.Write(sXmlOutput);
                tw.Close();

                // The operating system opens the .xml with its associated program, which applies
                // the referenced stylesheet if it supports it.
                Process.Start(szPath);
            }
            else
            {

                MessageBox.Show(Resources.Program_Msg_Text_NotActivated, Resources.Program_Msg_Title_NotActivated,
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// A click on a new column switches the ordering column but keeps the current direction.
        /// Sort then reorders the rows with the updated comparer.
        /// </summary>
        private void m_lvTimeRecords_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (m_lvTimeRecords.ListViewItemSorter is ListViewItemComparer)
            {
                ListViewItemComparer comparer = m_lvTimeRecords.ListViewItemSorter as ListViewItemComparer;
                // If it is the same column as before, toggle the sortAscending flag.
                if (e.Column == comparer.OrderingColumn)
                    comparer.Ascending = !comparer.Ascending;
                else
                    comparer.OrderingColumn = e.Column;
                m_lvTimeRecords.Sort();
            }
        }

        /// <summary>
        /// Same toggle-or-switch rule as the record list, applied to the activity totals.
        /// </summary>
        private void m_lvActivityTotals_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (m_lvActivityTotals.ListViewItemSorter is ListViewItemComparer)
            {
                ListViewItemComparer comparer = m_lvActivityTotals.ListViewItemSorter as ListViewItemComparer;
                // If it is the same column as before, toggle the sortAscending flag.
                if (e.Column == comparer.OrderingColumn)
                    comparer.Ascending = !comparer.Ascending;
                else
                    comparer.OrderingColumn = e.Column;
                m_lvActivityTotals.Sort();
            }
        }

        /// <summary>
        /// Same toggle-or-switch rule, applied to the day totals.
        /// </summary>
        private void m_lvDayTotals_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (m_lvDayTotals.ListViewItemSorter is ListViewItemComparer)
            {
                ListViewItemComparer comparer = m_lvDayTotals.ListViewItemSorter as ListViewItemComparer;
                // If it is the same column as before, toggle the sortAscending flag.
                if (e.Column == comparer.OrderingColumn)
                    comparer.Ascending = !comparer.Ascending;
                else
                    comparer.OrderingColumn = e.Column;
                m_lvDayTotals.Sort();
            }
        }

        /// <summary>
        /// Print builds its XML from the record list only, so it is enabled only while that first
        /// tab is shown.
        /// </summary>
        private void m_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_tabControl.SelectedIndex == 0)
            {
                m_btnPrint.Enabled = true;
            }
            else
            {
                m_btnPrint.Enabled = false;
            }
        }

        private void m_btnClear_Click(object sender, EventArgs e)
        {
            // pulisce tutto! ; )
            m_lvDayTotals.Items.Clear();
            // The filters go back to the load defaults: no person or job, the last 30 days, no
            // decimals. m_dOre and m_iMinutiTot keep the values of the last refresh.
            m_lvTimeRecords.Items.Clear();
            m_lvActivityTotals.Items.Clear();
            m_cbCommesse.Text = "";
            m_cbCommesse.SelectedItem = null;
            m_cbPersone.Text = "";
            m_cbPersone.SelectedItem = null;
            m_chkDecimals.Checked = false;
            m_dtDataFine.Value = DateTime.Now;
            m_dtDataInizio.Value = DateTime.Now.Subtract(new TimeSpan(30,0,0,0));
            m_txtDayTotal.Text = "";
            m_txtTimeTotal.Text = "";
        }
    }
}
