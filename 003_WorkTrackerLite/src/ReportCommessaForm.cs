/*
 * Fills the combo box with the items returned by the Commessa handler, then waits for the refresh
 * button. Refreshing reads the selected Commessa and builds a fixed five-row table of revenue,
 * fixed costs, expenses, staff cost and totals; the staff cost is summed from the analytic
 * activity records of every project. Printing and copying both read that table, so the expected
 * order is load, select, refresh, then print or copy. Both of those are available only when
 * Program.SoftwareActivated is true. Changing the selection empties the table, so figures from one
 * item cannot be printed under another item's name.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using WorkTrackerLite.CompactDataLayer;
using WorkTrackerLite.BusinessLayer;

using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Business;

namespace WorkTrackerLite
{
    public partial class ReportCommessaForm : mivero.windows.forms.FormDialog
    {
        public ReportCommessaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler is looked up in the shared EntityHandler registry by the entity type's full
        /// name. If GetBusinessItems returns null, the combo box stays empty and refreshing only
        /// signals the selection error.
        /// </summary>
        private void ReportCommessaForm_Load(object sender, EventArgs e)
        {
            CommesseHandler dbHandler = EntityHandler.EntityHandlers[typeof(Commessa).FullName] as CommesseHandler;
            List<IdBusinessItem> oCMsList = dbHandler.GetBusinessItems();

            if (oCMsList != null)
            {
                foreach (IdBusinessItem oCommessa in oCMsList)
                {
                    this.m_cmbCommessa.Items.Add(oCommessa);
                }
            }
        }

        private void m_lblSviluppatore_Click(object sender, EventArgs e)
        {
            
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // The Click handler for this button is attached in InitializeComponent, while the
            // button itself comes from the FormDialog base.
            this.Close();
        }

        /// <summary>
        /// Builds the table in a fixed layout that m_btnPrint_Click reads by index. Rows 0 to 3
        /// hold one figure each: revenue in column 0, then fixed costs, expenses and staff cost in
        /// column 1. Row 4 holds total revenue, total expenses and profit in columns 0, 1 and 2.
        /// Each numeric value is stored in the Tag as well as the Text, so printing can use the raw
        /// number rather than the displayed string.
        /// </summary>
        private void m_btnAggiorna_Click(object sender, EventArgs e)
        {
            int iCommessa;
            double dTotCostoCom;

            dTotCostoCom = 0.0;

            if (this.m_cmbCommessa.SelectedItem != null)
            {
                // The table is cleared only when an item is selected. If Read then yields no
                // Commessa, the table stays empty and printing refuses with fewer than five rows.
                this.m_lvTimeRecords.Items.Clear();
                iCommessa = ((IdBusinessItem)this.m_cmbCommessa.SelectedItem).ItemId;

                CommesseHandler commesseHnd = (CommesseHandler)EntityHandler.EntityHandlers[typeof(Commessa).FullName];
                BusinessEntity bnsEntity = commesseHnd.Read(iCommessa);
                Commessa commessa = bnsEntity as Commessa;

                if (commessa != null)
                {
                    //Ricavi
                    ListViewItem.ListViewSubItem lviSubItemGenerale = new ListViewItem.ListViewSubItem();
                    ListViewItem lviRicaviCommessa = new ListViewItem();
                    lviSubItemGenerale.Text = "-";
                    lviRicaviCommessa.Text = commessa.ImportoCommessa.ToString();
                    lviRicaviCommessa.Tag = commessa.ImportoCommessa;
                    this.m_lvTimeRecords.Items.Add(lviRicaviCommessa);
                    // Index 0 is valid only because the table was cleared above; the same holds
                    // for indexes 1 to 4 below.
                    this.m_lvTimeRecords.Items[0].SubItems.Add(lviSubItemGenerale);

                    //Costi fissi
                    ListViewItem.ListViewSubItem lviSubItemGenerale2 = new ListViewItem.ListViewSubItem();
                    ListViewItem lviCostiFissi = new ListViewItem();
                    lviCostiFissi.Text = "-";
                    lviSubItemGenerale2.Text = commessa.CostiFissi.ToString();
                    lviSubItemGenerale2.Tag = commessa.CostiFissi;
                    this.m_lvTimeRecords.Items.Add(lviCostiFissi);
                    this.m_lvTimeRecords.Items[1].SubItems.Add(lviSubItemGenerale2);

                    //Spese
                    ListViewItem.ListViewSubItem lviSubItemGenerale3 = new ListViewItem.ListViewSubItem();
                    ListViewItem lviSpeseCommessa = new ListViewItem();
                    lviSpeseCommessa.Text = "-";
                    lviSubItemGenerale3.Text = commessa.Spese.ToString();
                    lviSubItemGenerale3.Tag = commessa.Spese;
                    this.m_lvTimeRecords.Items.Add(lviSpeseCommessa);
                    this.m_lvTimeRecords.Items[2].SubItems.Add(lviSubItemGenerale3);

                    //Personale a pagamento
                    dTotCostoCom = this.GetTotaleCommessa(commessa);
                    // Math.Round with zero digits rounds midpoints to even, so 2345.5 becomes 2346
                    // and 2344.5 becomes 2344. The rounded value is also used in the expense
                    // total, so the two agree.
                    int iSepRet = (int)Math.Round(dTotCostoCom, 0);
                    ListViewItem.ListViewSubItem lviSubItemGenerale4 = new ListViewItem.ListViewSubItem();
                    ListViewItem lviPersonalePagam = new ListViewItem();
                    lviPersonalePagam.Text = "-";
                    lviSubItemGenerale4.Text = iSepRet.ToString();
                    lviSubItemGenerale4.Tag = iSepRet;
                    this.m_lvTimeRecords.Items.Add(lviPersonalePagam);
                    this.m_lvTimeRecords.Items[3].SubItems.Add(lviSubItemGenerale4);

                    //Totale Ricavi
                    ListViewItem lviTotRicaviCommessa = new ListViewItem();
                    lviTotRicaviCommessa.Text = commessa.ImportoCommessa.ToString();
                    lviTotRicaviCommessa.Tag = commessa.ImportoCommessa;
                    // Row 4 is added with only its first column, and the two totals below are
                    // appended to it as sub-items.
                    this.m_lvTimeRecords.Items.Add(lviTotRicaviCommessa);

                    //Totale Spese
                    double dTotaleSpese = commessa.CostiFissi + commessa.Spese + iSepRet;
                    ListViewItem.ListViewSubItem lviSubItemSpeseTotali = new ListViewItem.ListViewSubItem();
                    lviSubItemSpeseTotali.Text = dTotaleSpese.ToString();
                    lviSubItemSpeseTotali.Tag = dTotaleSpese;
                    this.m_lvTimeRecords.Items[4].SubItems.Add(lviSubItemSpeseTotali); //aggiungi a totale spese

                    //Totale Utile
                    double dUtile = commessa.ImportoCommessa - dTotaleSpese; 
                    ListViewItem.ListViewSubItem lviSubItemUtile = new ListViewItem.ListViewSubItem();
                    lviSubItemUtile.Text = dUtile.ToString();
                    lviSubItemUtile.Tag = dUtile;
                    this.m_lvTimeRecords.Items[4].SubItems.Add(lviSubItemUtile);
                }
            }
            else
            {
                this.SignalControlError(WorkTrackerLite.Properties.Resources.ReportCommessaForm_Err_SelectJobOrder, this.m_cmbCommessa);
            }
        }

        /// <summary>
        /// Returns the actual staff cost of the Commessa: over all its projects and all their
        /// activity records, MinutiImpiegati / 60 × RetribuzioneOraria. For example, 90 minutes at
        /// 20 per hour adds 30. A null argument gives 0.
        /// </summary>
        private double GetTotaleCommessa(Commessa oCommessa)
        {
            if (oCommessa == null)
            {
                return 0.0;
            }

            double dTotMinutiCom;
            double dTotCostoCom;
            double dTotMinutiPrevCom;
            double dTotCostoPrevCom;

            dTotMinutiCom = 0.0;
            dTotCostoCom = 0.0;
            dTotMinutiPrevCom = 0.0;
            dTotCostoPrevCom = 0.0;

            foreach (Progetto oProgetto in oCommessa.Progetti)
            {
                double dTotMinutiProj = 0.0;
                double dTotMinutiPrevProj = 0.0;
                double dCostoProg = 0.0;
                double dCostoPrevProg = 0.0;

                // The dictionaries are created again for each project, so an activity id found in
                // two projects is counted separately in each.
                Dictionary<int, double> oSumMinutiEffettivi = new Dictionary<int, double>();
                Dictionary<int, double> oSumCostiEffettivi = new Dictionary<int, double>();
                Dictionary<int, double> oSumCostiPrevisto = new Dictionary<int, double>();
                Dictionary<int, double> oSumMinutiPrevisto =  new Dictionary<int, double>();

                AttivitaAnaliticaHandler attivitaAnaliticaHnd = EntityHandler.EntityHandlers[typeof(AttivitaAnalitica).FullName] as AttivitaAnaliticaHandler;
                List<AttivitaAnalitica> attivitaAnaliticaList = attivitaAnaliticaHnd.GetAttivitaAnaliticheList(
                    oProgetto.IdCommessa,
                    oProgetto.IdProgetto, null, null);

                // Actual minutes and costs are added for every record. The planned values are
                // taken only the first time an activity id is seen within the project.
                foreach (AttivitaAnalitica oAttivitaAnalitica in attivitaAnaliticaList)
                {
                    if (!oSumMinutiEffettivi.ContainsKey(oAttivitaAnalitica.IdAttivita))
                    {
                        oSumMinutiEffettivi.Add(oAttivitaAnalitica.IdAttivita, 0.0);
                    }

                    if (!oSumCostiEffettivi.ContainsKey(oAttivitaAnalitica.IdAttivita))
                    {
                        oSumCostiEffettivi.Add(oAttivitaAnalitica.IdAttivita, 0.0);
                    }

                    //Previsti
                    if(!oSumCostiPrevisto.ContainsKey(oAttivitaAnalitica.IdAttivita))
                    {
                        oSumCostiPrevisto.Add(oAttivitaAnalitica.IdAttivita, 0.0);

                        // The planned cost is the activity's own AttivitaCostoPrevisto when it has
                        // one. Otherwise it is worked out from planned minutes and the hourly pay
                        // of the first record met for that activity.
                        if(oAttivitaAnalitica.AttivitaHasCostoPrevisto)
                        {
                            oSumCostiPrevisto[oAttivitaAnalitica.IdAttivita] = oAttivitaAnalitica.AttivitaCostoPrevisto;
                        }
                        else
                        {
                            // Dividing by 60.0 forces floating-point division, so 30 minutes
                            // counts as 0.5 hours whatever the numeric type of the minutes.
                            oSumCostiPrevisto[oAttivitaAnalitica.IdAttivita] = (oAttivitaAnalitica.MinutiPrevisti / 60.0) * oAttivitaAnalitica.RetribuzioneOraria;
                        }

                        dCostoPrevProg += oSumCostiPrevisto[oAttivitaAnalitica.IdAttivita];
                    }
                    if(!oSumMinutiPrevisto.ContainsKey(oAttivitaAnalitica.IdAttivita))
                    {
                        oSumMinutiPrevisto.Add(oAttivitaAnalitica.IdAttivita, 0.0);

                        oSumMinutiPrevisto[oAttivitaAnalitica.IdAttivita] = oAttivitaAnalitica.MinutiPrevisti;
                        dTotMinutiPrevProj += oSumMinutiPrevisto[oAttivitaAnalitica.IdAttivita];
                    }

                    oSumMinutiEffettivi[oAttivitaAnalitica.IdAttivita] += oAttivitaAnalitica.MinutiImpiegati;
                    oSumCostiEffettivi[oAttivitaAnalitica.IdAttivita] += (oAttivitaAnalitica.MinutiImpiegati / 60.0) * oAttivitaAnalitica.RetribuzioneOraria;

                    dTotMinutiProj += oAttivitaAnalitica.MinutiImpiegati;
                    dCostoProg += (oAttivitaAnalitica.MinutiImpiegati / 60.0) * oAttivitaAnalitica.RetribuzioneOraria;
                }

                //Totali Commessa
                dTotMinutiCom += dTotMinutiProj;
                dTotMinutiPrevCom += dTotMinutiPrevProj;
                dTotCostoCom += dCostoProg;
                dTotCostoPrevCom += dCostoPrevProg;
            }

            return dTotCostoCom;
        }

        /// <summary>
        /// Copying is allowed only when the software is activated; otherwise a warning box is shown
        /// and nothing is copied.
        /// </summary>
        private void m_btnCopiaProgetti_Click(object sender, EventArgs e)
        {
            if (Program.SoftwareActivated == true)
            {
                Program.CopyListViewToClipboard(m_lvTimeRecords);
            }
            else
            {
                MessageBox.Show(WorkTrackerLite.Properties.Resources.Program_Msg_Text_NotActivated,
                    WorkTrackerLite.Properties.Resources.Program_Msg_Title_NotActivated,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            if(Program.SoftwareActivated == true)
            {
                // Fewer than five rows means the table was not built by a successful refresh, and
                // the indexed reads below would fail.
                if (this.m_lvTimeRecords.Items.Count < 5)
                {
                    this.SignalControlError(WorkTrackerLite.Properties.Resources.ReportCommessaForm_Err_SelectJobOrder, this.m_cmbCommessa);
                    return;
                }

                //Il file XSLT del report
                string strXSLTFile = WorkTrackerLite.Properties.Resources.File_XsltReportCommessa;
                // When the app runs as a network (ClickOnce) deployment, the stylesheet is looked
                // for in the deployment's data directory; otherwise it is looked for next to the
                // executable. Either branch replaces the resource value assigned just above.
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                {
                    strXSLTFile = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.DataDirectory + "\\" + WorkTrackerLite.Properties.Resources.File_XsltReportCommessa;
                }
                else
                {
                    strXSLTFile = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + WorkTrackerLite.Properties.Resources.File_XsltReportCommessa;
                }

                //Nome Commessa del Report
                string strCommessa = "ND";
                // "ND" is used when the combo box shows no text.
                if (!String.IsNullOrEmpty(m_cmbCommessa.Text))
                {
                    strCommessa = m_cmbCommessa.Text;
                }

                // Escape protects the stylesheet path, the image folder and the item name inside
                // XML text and the href attribute. The dates and numbers are written with the
                // current culture's formats.
                string strReport = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n";
                strReport += "<?xml-stylesheet type=\"text/xsl\" href=\"" + System.Security.SecurityElement.Escape(strXSLTFile) + "\"?>";
                strReport += "<ReportCommessa>\n";
                // The image folder sent to the stylesheet is the folder that holds the XSLT file.
                strReport += "<ImagePath>" + System.Security.SecurityElement.Escape(System.IO.Path.GetDirectoryName(strXSLTFile)) + "</ImagePath>";
                strReport += "<Commessa>" + System.Security.SecurityElement.Escape(strCommessa) + "</Commessa>\n";
                // The picker dates are written into the report as they stand; the figures come
                // from the rows built by m_btnAggiorna_Click.
                strReport += "<DataDa>" + this.m_dtDataInizio.Value.ToShortDateString() + "</DataDa>\n";
                strReport += "<DataA>" + this.m_dtDataFine.Value.ToShortDateString() + "</DataA>\n";
                // These reads follow the row and column layout set by m_btnAggiorna_Click, so
                // changing one requires changing the other.
                strReport += "<ImportoCommessa>" + this.m_lvTimeRecords.Items[0].Tag.ToString() + "</ImportoCommessa>\n";
                strReport += "<CostiFissi>" + this.m_lvTimeRecords.Items[1].SubItems[1].Tag.ToString() + "</CostiFissi>\n";
                strReport += "<Spese>" + this.m_lvTimeRecords.Items[2].SubItems[1].Tag.ToString() + "</Spese>\n";
                strReport += "<Personale>" + this.m_lvTimeRecords.Items[3].SubItems[1].Tag.ToString() + "</Personale>\n";
                strReport += "<TotaliRicavi>" + this.m_lvTimeRecords.Items[4].Tag.ToString() + "</TotaliRicavi>\n";
                strReport += "<TotaliSpese>" + this.m_lvTimeRecords.Items[4].SubItems[1].Tag.ToString() + "</TotaliSpese>\n";
                strReport += "<Totale>" + this.m_lvTimeRecords.Items[4].SubItems[2].Tag.ToString() + "</Totale>\n";
                strReport += "</ReportCommessa>\n";

                string strTempFile = "";
                strTempFile = System.IO.Path.GetTempPath();
                // The file name is the current tick count plus .xml, placed in the user's
                // temporary folder.
                strTempFile += (DateTime.Now.Ticks).ToString() + ".xml";

                System.IO.TextWriter txtWriter = System.IO.File.CreateText(strTempFile);
                txtWriter.Write(strReport);
                txtWriter.Close();

                // The file is handed to the shell, which opens it with whatever program is
                // associated with .xml files.
                Process.Start(strTempFile);
            }
            else
            {
                MessageBox.Show(WorkTrackerLite.Properties.Resources.Program_Msg_Text_NotActivated, 
                                WorkTrackerLite.Properties.Resources.Program_Msg_Title_NotActivated,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Clears any earlier selection error and empties the table, so a refresh is needed before
        /// the new item can be printed or copied.
        /// </summary>
        private void m_cmbCommessa_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ClearError(this.m_cmbCommessa);
            this.m_lvTimeRecords.Items.Clear();
        }
    }
}
