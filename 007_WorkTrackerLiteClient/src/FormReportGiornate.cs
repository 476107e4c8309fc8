/*
 * Lets the user pick a customer job, project, activity and date range, then loads the current
 * developer's time records and shows them in three tabs: one row per record, totals per activity
 * and totals per day. The caller must set the handler and developer properties before the form
 * loads, because the load handler and the refresh button use them without checking. The refresh
 * button fills the three list views and the total fields (m_iMinutiTot, m_dOre) declared in the
 * designer part. The print button reads those results again to build an XML file with a stylesheet
 * and opens it. The job, project and activity combos are chained: choosing a job loads its
 * projects, and choosing a project loads its activities.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

// I miei moduli

using MiveRo.Framework.Data;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;

using System.IO;
using System.Diagnostics;
using System.Deployment.Application;
using MiveRo.Framework.Business;


namespace WorkTrackerLiteClient
{
    public partial class FormReportGiornate : mivero.windows.forms.FormDialog
    {
        public FormReportGiornate()
        {
            InitializeComponent();
        }

        #region Campi

        /// <summary>
        /// Data sources for the combos and the time record query. They are assigned from outside
        /// through the properties below.
        /// </summary>
        private CommesseHandler m_oCommesseHandler;
        private ProgettiHandler m_oProgettiHandler;
        private AttivitaHandler m_oAttivitaHandler;
        private TimeRecordsHandler m_oTimeRecordsHandler;
        /// <summary>
        /// Developer whose records are queried. The refresh button does nothing while this is null.
        /// </summary>
        private Sviluppatore m_oSviluppatoreAttuale;
        #endregion

        #region Proprietà

        public CommesseHandler CommesseHandler
        {
            get { return m_oCommesseHandler; }
            set { m_oCommesseHandler = value; }
        }
        public ProgettiHandler ProgettiHandler
        {
            get { return m_oProgettiHandler; }
            set { m_oProgettiHandler = value; }
        }
        public AttivitaHandler AttivitaHandler
        {
            get { return m_oAttivitaHandler; }
            set { m_oAttivitaHandler = value; }
        }
        public TimeRecordsHandler TimeRecordsHandler
        {
            get { return m_oTimeRecordsHandler; }
            set { m_oTimeRecordsHandler = value; }
        }
        public Sviluppatore SviluppatoreAttuale
        {
            get { return m_oSviluppatoreAttuale; }
            set { m_oSviluppatoreAttuale = value; }
        }
        #endregion


        /// <summary>
        /// Only the job combo is filled here. The project and activity combos are filled when a job
        /// or project is picked.
        /// </summary>
        private void FormReportGiornate_Load(object sender, EventArgs e)
        {
            // Riempi la combo delle commesse

            List<MiveRo.Framework.Business.IdBusinessItem> aItem = m_oCommesseHandler.GetBusinessItems();

            foreach (IdBusinessItem oItem in aItem)
            {
                m_cbCommesse.Items.Add(oItem);
            }

            // The default range starts 30 days back. The end picker keeps its own default.
            m_dtDataInizio.Value = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0, 0));

            mivero.windows.forms.ListViewItemComparer oTimeRecordComparer;
            mivero.windows.forms.ListViewItemComparer oActivityTotalsComparer;
            mivero.windows.forms.ListViewItemComparer oDayTotalsComparer;


            // 1 is the index of the date column in m_lvTimeRecords (activity, date, hours,
            // description). The two totals lists are passed 0, their first column.
            oTimeRecordComparer = new mivero.windows.forms.ListViewItemComparer(1);
            m_lvTimeRecords.ListViewItemSorter = oTimeRecordComparer;
            oActivityTotalsComparer = new mivero.windows.forms.ListViewItemComparer(0);
            m_lvActivityTotals.ListViewItemSorter = oActivityTotalsComparer;
            oDayTotalsComparer = new mivero.windows.forms.ListViewItemComparer(0);
            m_lvDayTotals.ListViewItemSorter = oDayTotalsComparer;


        }

        /// <summary>
        /// Rebuilds all three lists and both totals from one query. Results from an earlier click
        /// are cleared first, so repeated clicks never add up.
        /// </summary>
        private void m_btnAggiorna_Click(object sender, EventArgs e)
        {
            if (m_oSviluppatoreAttuale == null)
                return;

            // A null id means the combo has nothing selected, and that id is passed as null to the
            // query.
            int? iIdCommessa = null;
            int? iIdProgetto = null;
            int? iIdAttivita = null;
            DateTime dtDataInizio;
            DateTime dtDataFine;

            if (m_cbCommesse.SelectedItem != null)
                iIdCommessa = ((IdBusinessItem)(m_cbCommesse.SelectedItem)).ItemId;
            if (m_cbProgetto.SelectedItem != null)
                iIdProgetto = ((IdBusinessItem)(m_cbProgetto.SelectedItem)).ItemId;
            if (m_cbAttivita.SelectedItem != null)
                iIdAttivita = ((IdBusinessItem)(m_cbAttivita.SelectedItem)).ItemId;


            int iIdSviluppatore = m_oSviluppatoreAttuale.EntityId;

                // Both bounds are cut to midnight, so the time of day in the pickers plays no part
                // in the query.
                dtDataInizio = new DateTime(m_dtDataInizio.Value.Year, m_dtDataInizio.Value.Month, m_dtDataInizio.Value.Day, 0, 0, 0);
                dtDataFine = new DateTime(m_dtDataFine.Value.Year, m_dtDataFine.Value.Month, m_dtDataFine.Value.Day, 0, 0, 0);
                m_lvTimeRecords.Items.Clear();
                m_lvActivityTotals.Items.Clear();
                m_lvDayTotals.Items.Clear();
                // These totals are declared in the designer part and are read again by the print
                // button, so they must be reset here along with the lists.
                m_iMinutiTot = 0;
                m_dOre = 0;

                // The third argument is passed as null. The project and job ids go last, in this
                // order.
                List<TimeRecord> aList = m_oTimeRecordsHandler.GetListByFilters(
                    iIdAttivita,
                    iIdSviluppatore,
                    null,
                    dtDataInizio,
                    dtDataFine,
                    iIdProgetto,
                    iIdCommessa);

				// Both maps hold outer key, then developer id, then summed minutes. The same
				// minutes are grouped once by record date and once by activity id.
				Dictionary<DateTime, Dictionary<int,int>> aDictionaryDays = new Dictionary<DateTime,Dictionary<int,int>>();
				Dictionary<int, Dictionary<int,int>> aDictionaryActivities = new Dictionary<int,Dictionary<int,int>>();
				
				// Keeps the first description seen for each activity id, because the totals rows
				// only hold the id.
				Dictionary<int, string> aDescrizioniAttivita = new Dictionary<int, string>();

                Dictionary<int, string> aNomiSviluppatori = new Dictionary<int, string>();

                foreach (TimeRecord oTimeRecord in aList)
                {
                    ListViewItem oListItem = new ListViewItem();

                    if (!aDescrizioniAttivita.ContainsKey(oTimeRecord.IdAttivita))
                    {
                        aDescrizioniAttivita.Add(oTimeRecord.IdAttivita, oTimeRecord.DescrizioneAttivita);
                    }

                    if (!aNomiSviluppatori.ContainsKey(oTimeRecord.IdSviluppatore))
                    {
                        aNomiSviluppatori.Add(oTimeRecord.IdSviluppatore, oTimeRecord.NomeCognomePersona);
                    }

                    oListItem.Text = oTimeRecord.DescrizioneAttivita;
                    oListItem.SubItems.Add(oTimeRecord.Data.ToString("dd/MM/yyyy"));
                    int minagg = oTimeRecord.MinutiImpiegati;
                    m_iMinutiTot += minagg;
                    // Hours are rounded to two decimals for each record before summing. For
                    // example, 50 minutes gives 0.8333, which becomes 0.83. Three 20-minute
                    // records add up to 0.99 in m_dOre, while m_iMinutiTot holds 60.
                    double ore = System.Math.Round(((double)oTimeRecord.MinutiImpiegati / 60),2);
                   
                    m_dOre += ore;
                    
                    if (this.m_chkDecimals.Checked)
                    {
                        oListItem.SubItems.Add(ore.ToString());
                    }
                    else
                    {
                        // Without decimals the cast drops the fraction instead of rounding it. 90
                        // minutes (1.5) shows as 1, and 50 minutes (0.83) shows as 0.
                        oListItem.SubItems.Add(((int)ore).ToString());
                    }

                    oListItem.SubItems.Add(oTimeRecord.Descrizione);

					// The print button reads the record back from Tag, so every row must carry its
					// TimeRecord.
					oListItem.Tag = oTimeRecord;
					m_lvTimeRecords.Items.Insert(0,oListItem);
					
					
					
					//  Riempio il dizionario day
					if( !aDictionaryDays.ContainsKey(oTimeRecord.Data) )
					{
						Dictionary<int,int>  aInner = new Dictionary<int,int>();
						aInner.Add(oTimeRecord.IdSviluppatore,minagg);
						aDictionaryDays.Add(oTimeRecord.Data,aInner);
					}
					else
					{
						// The date is used as the key exactly as it comes from the record. Two
						// records from the same developer on one date, of 30 and 45 minutes, give
						// a single entry of 75.
						Dictionary<int,int> aInner = aDictionaryDays[oTimeRecord.Data];

						if( aInner.ContainsKey(oTimeRecord.IdSviluppatore) )
						{
							aInner[oTimeRecord.IdSviluppatore] = aInner[oTimeRecord.IdSviluppatore] + minagg;
						}
						else
						{
							aInner.Add(oTimeRecord.IdSviluppatore,minagg);
						}
					}
					
					// Riempio il dizionario activity
					if( !aDictionaryActivities.ContainsKey(oTimeRecord.IdAttivita) )
					{
						Dictionary<int,int>  aInner = new Dictionary<int,int>();
						aInner.Add(oTimeRecord.IdSviluppatore,minagg);
						aDictionaryActivities.Add(oTimeRecord.IdAttivita,aInner);
					}
					else
					{
						Dictionary<int,int> aInner = aDictionaryActivities[oTimeRecord.IdAttivita];

						if( aInner.ContainsKey(oTimeRecord.IdSviluppatore) )
						{
							aInner[oTimeRecord.IdSviluppatore] = aInner[oTimeRecord.IdSviluppatore] + minagg;
						}
						else
						{
							aInner.Add(oTimeRecord.IdSviluppatore,minagg);
						}
					}
                }

				// Riempio la list dei totali delle attivita

                foreach (int iKeyIdAttivita in aDictionaryActivities.Keys)
				{
					// One row for each activity and developer pair. The text comes from the
					// description map filled in the loop above.
					Dictionary<int, int> aInner = aDictionaryActivities[iKeyIdAttivita];

					foreach (int iKeyIdSviluppatore in aInner.Keys)
					{
						ListViewItem oItem = new ListViewItem();
						
						oItem.Text = aDescrizioniAttivita[iKeyIdAttivita];
						
						oItem.SubItems.Add(AttivitaSviluppatore.FormatMinutes(aInner[iKeyIdSviluppatore]));
						m_lvActivityTotals.Items.Add(oItem);
					}
				}
				
                // One row for each date and developer pair, with the same minute sums as the
                // activity totals.
                foreach (DateTime oDateKey in aDictionaryDays.Keys)
				{
					Dictionary<int, int> aInner = aDictionaryDays[oDateKey];

					foreach (int iKeyIdSviluppatore in aInner.Keys)
					{
						ListViewItem oItem = new ListViewItem();
						
						oItem.Text = oDateKey.ToShortDateString();
						oItem.SubItems.Add(AttivitaSviluppatore.FormatMinutes(aInner[iKeyIdSviluppatore]));
						m_lvDayTotals.Items.Add(oItem);
					}
				}
				
                // The total uses the exact minutes, not the rounded m_dOre. For example, 135
                // minutes gives 2.25, shown as "2.25 h" with the current culture's separator.
                double dOraTot = m_iMinutiTot / 60.0;
                string sMyString = dOraTot.ToString("N2"); // double to C# string
                

                m_txtTimeTotal.Text = sMyString + " h";
                // Counts distinct date keys, so several records on one day count as one day.
                m_txtDayTotal.Text = (aDictionaryDays.Keys.Count).ToString()  + " d";
        
        }



        /// <summary>
        /// Only closes the form. No value is handed back through DialogResult here.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clicking the current sort column reverses the direction. Clicking another column
        /// switches to it and keeps the current direction.
        /// </summary>
        private void m_lvTimeRecords_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (m_lvTimeRecords.ListViewItemSorter is mivero.windows.forms.ListViewItemComparer)
            {
                mivero.windows.forms.ListViewItemComparer oSorter = (mivero.windows.forms.ListViewItemComparer)
                    m_lvTimeRecords.ListViewItemSorter;
                if (e.Column == oSorter.OrderingColumn)
                {
                    // Toggle click sense: 
                    oSorter.Ascending = !oSorter.Ascending;
                }
                else
                {
                    // New column: 
                    oSorter.OrderingColumn = e.Column;
                }

                m_lvTimeRecords.Sort();
            }
        }

        /// <summary>
        /// Builds the report from what the list and totals show now. The person, job and dates,
        /// however, come from the current controls, which may have changed since the last refresh.
        /// </summary>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {

            if (Program.SoftwareActivated)
            {
                // This first value is always replaced by one of the two branches below.
                String sPathXSLFile = "./" + WorkTrackerLiteClient.Properties.Resources.File_WorkDayReport;
                // For a ClickOnce install the stylesheet is looked up in the deployment data
                // folder. Otherwise it is looked up next to the executable.
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                {
                    sPathXSLFile = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.DataDirectory + 
                        "\\" + WorkTrackerLiteClient.Properties.Resources.File_WorkDayReport;
                }
                else {
                    sPathXSLFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + WorkTrackerLiteClient.Properties.Resources.File_WorkDayReport;
                
                }
                


                String sPersonaAttivita = m_oSviluppatoreAttuale.Cognome + " " + m_oSviluppatoreAttuale.Nome;
                // "ND" is written when the job combo is empty.
                String sCommessaAttivita = "ND";
                

                if (!String.IsNullOrEmpty(m_cbCommesse.Text))
                    sCommessaAttivita = m_cbCommesse.Text;

                
                String sDataDa = m_dtDataInizio.Value.ToShortDateString();
                String sDataA = m_dtDataFine.Value.ToShortDateString();

                String sFileXML = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n";
            // The stylesheet path, person and job are escaped for XML. The dates are inserted as
            // the short date text from the pickers.
            sFileXML += "<?xml-stylesheet type=\"text/xsl\" href=\"" + System.Security.SecurityElement.Escape(sPathXSLFile) + "\"?>";
            sFileXML += "<ReportGiornate>\n";
            // The stylesheet's folder is passed as the image folder.
            sFileXML  += "<ImagePath>" + System.Security.SecurityElement.Escape(Path.GetDirectoryName(sPathXSLFile)) + @"</ImagePath>";
            sFileXML +=  "<Persona>" + System.Security.SecurityElement.Escape(sPersonaAttivita) + "</Persona>\n";
            sFileXML +=  "<Commessa>" + System.Security.SecurityElement.Escape(sCommessaAttivita) + "</Commessa>\n";
            sFileXML +=  "<DataDa>" + sDataDa + "</DataDa>\n";
            sFileXML +=  "<DataA>" + sDataA + "</DataA>\n";
            sFileXML += "<Giornate>\n";

            List<DateTime> aListDate = new List<DateTime>();
            
            
            // Records are written in the order the list currently shows them, so a column sort
            // changes the report order.
            foreach (ListViewItem oItem in m_lvTimeRecords.Items)
            {
                TimeRecord oTimeRecord = oItem.Tag as TimeRecord;
                
                sFileXML += oTimeRecord.ToXMLNodeForReport(this.m_chkDecimals.Checked);

                // Builds a list of distinct dates for the day count below.
                if (!aListDate.Contains(oTimeRecord.Data))
                {
                    aListDate.Add(oTimeRecord.Data);
                }
            }

            sFileXML += "</Giornate>\n";
         
            
            // This element receives the hour sum from m_dOre, which is computed at the last
            // refresh. It is written with decimals or cut to a whole number, depending on the
            // checkbox's state now.
            if (this.m_chkDecimals.Checked)
            {
                sFileXML += "<MinutiTotali>" + this.m_dOre.ToString() + "</MinutiTotali>\n";
            }
            else
            {
                sFileXML += "<MinutiTotali>" + ((int)(this.m_dOre)).ToString() + "</MinutiTotali>\n";
            }
         
            sFileXML += "<GiornateTotali>" + aListDate.Count + "</GiornateTotali>\n";
            sFileXML += "</ReportGiornate>\n";
            
            string sTempFilePath = "";

				sTempFilePath =  Path.GetTempPath();
            
            // The tick count makes the temp file name unique for each print.
            sTempFilePath = sTempFilePath + DateTime.Now.Ticks.ToString() + ".xml";

                System.IO.TextWriter wr = System.IO.File.CreateText (sTempFilePath);
                
                wr.Write(sFileXML);
                wr.Close();
                
                

                // The shell opens the file with the program associated with .xml files.
                System.Diagnostics.Process.Start(sTempFilePath);
            
            }
           else {
                // Printing is blocked until the software is activated.
                MessageBox.Show(
                    WorkTrackerLiteClient.Properties.Resources.Program_Msg_Text_NotActivated,
                    WorkTrackerLiteClient.Properties.Resources.Program_Msg_Title_NotActivated, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            
            }
                }

        private void m_lvDayTotals_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Same sort toggle as the time records list, applied to the day totals.
            if (m_lvDayTotals.ListViewItemSorter is mivero.windows.forms.ListViewItemComparer)
            {
                mivero.windows.forms.ListViewItemComparer oSorter = (mivero.windows.forms.ListViewItemComparer)
                    m_lvDayTotals.ListViewItemSorter;
                if (e.Column == oSorter.OrderingColumn)
                {
                    // Toggle click sense: 
                    oSorter.Ascending = !oSorter.Ascending;
                }
                else
                {
                    // New column: 
                    oSorter.OrderingColumn = e.Column;
                }

                m_lvDayTotals.Sort();
            }
        }

        private void m_lvActivityTotals_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Same sort toggle, applied to the activity totals.
            if (m_lvActivityTotals.ListViewItemSorter is mivero.windows.forms.ListViewItemComparer)
            {
                mivero.windows.forms.ListViewItemComparer oSorter = (mivero.windows.forms.ListViewItemComparer)
                    m_lvActivityTotals.ListViewItemSorter;
                if (e.Column == oSorter.OrderingColumn)
                {
                    // Toggle click sense: 
                    oSorter.Ascending = !oSorter.Ascending;
                }
                else
                {
                    // New column: 
                    oSorter.OrderingColumn = e.Column;
                }

                m_lvActivityTotals.Sort();
            }
        }

        /// <summary>
        /// Print reads only m_lvTimeRecords, so it is enabled only while the first tab is shown.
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

        /// <summary>
        /// Resets the filters and the range to the last 30 days. It does not clear the lists
        /// already shown.
        /// </summary>
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            // Clearing the selection can raise SelectedIndexChanged, which empties the project and
            // activity combos.
            m_cbCommesse.SelectedItem = null;
            m_cbCommesse.Text = "";
            
            m_cbProgetto.SelectedItem = null;
            m_cbProgetto.Text = "";
            
            m_cbAttivita.SelectedItem = null;
            m_cbAttivita.Text = null;
            
            this.m_chkDecimals.Checked = false;
            // The child combos stay disabled until a job and a project are chosen again.
            m_cbAttivita.Enabled = false;
            m_cbProgetto.Enabled = false;
            m_dtDataFine.Value = DateTime.Now;
            m_dtDataInizio.Value = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0, 0)); ;

        }

        /// <summary>
        /// Changing the job invalidates both child lists. The activity combo is emptied here but
        /// stays enabled until the project combo changes.
        /// </summary>
        private void m_cbCommesse_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cbProgetto.Items.Clear();
            m_cbAttivita.Items.Clear();

            if (m_cbCommesse.SelectedItem != null)
            {
                int iCommessaId = ((IdBusinessItem)m_cbCommesse.SelectedItem).ItemId;
                // Projects belonging to the selected job, added as IdBusinessItem so their ItemId
                // can be read back when refreshing.
                List<IdBusinessItem> aFields = m_oProgettiHandler.GetItemsByCommessa(iCommessaId);

                m_cbProgetto.Items.AddRange(aFields.ToArray()); 
                m_cbProgetto.Enabled = true;
            }
            else
            {
                m_cbProgetto.Enabled = false;
            }
        }

        private void m_cbAttivita_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same chaining as the job combo, one level down: the activities of the chosen project.
        /// </summary>
        private void m_cbProgetto_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cbAttivita.Items.Clear();

            if (m_cbProgetto.SelectedItem != null)
            {
                int iProgettoId = ((IdBusinessItem)m_cbProgetto.SelectedItem).ItemId;
                List<IdBusinessItem> aFields = m_oAttivitaHandler.GetItemsByProgetto(iProgettoId);

                m_cbAttivita.Items.AddRange(aFields.ToArray());
                m_cbAttivita.Enabled = true;
            }
            else
            {
                m_cbAttivita.Enabled = false;
            }
        }
    }
}
