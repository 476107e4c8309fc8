/*
 * Shows a cost and time analysis of one Commessa picked from a combo box. On load the combo is
 * filled from the Commessa handler. Picking an entry reads the full record, and UpdateFormValues
 * walks its projects and each project's analytic activity records, adding up planned and worked
 * minutes and costs. Each project becomes a row in the projects list. Its activity rows are built
 * at the same time and kept in m_aoProjectsDictionary until that project is selected. Minutes are
 * shown as days of 480 minutes, and rows and totals are coloured by comparing actual values
 * against planned ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using mivero.windows.forms;
using mivero.windows.forms.CommonForms;
using mivero.Logger;

using MiveRo.Framework.Data;

using WorkTrackerLite.CompactDataLayer;
using WorkTrackerLite.BusinessLayer;

using Xceed.Chart.UI;
using Xceed.Chart;
using Xceed.Chart.Core;


namespace WorkTrackerLite
{
    public partial class FormAnalisiCommessa : FormDialog
    {
        /// <summary>
        /// Activity rows per project, keyed by the project's EntityId. UpdateFormValues replaces
        /// the whole dictionary on each new selection, and m_lvProgetti_SelectedIndexChanged reads
        /// from it, so a project's rows exist only after its Commessa has been loaded.
        /// </summary>
        private Dictionary<int, List<ListViewItem>> m_aoProjectsDictionary = new Dictionary<int, List<ListViewItem>>();

        public FormAnalisiCommessa()
        {
            InitializeComponent();
        }

        private void FormAnalisiCommessa_Load(object sender, EventArgs e)
        {
            // The handler is found in the EntityHandler registry by the full type name of
            // Commessa. The cast assumes the registered handler is a CommesseHandler.
            CommesseHandler oHandler = (CommesseHandler)EntityHandler.EntityHandlers[typeof(Commessa).FullName];
            var alElements = oHandler.GetBusinessItems();

            foreach (var oNavEl in alElements)
            {
                m_cbCommessa.Items.Add(oNavEl);
            }

            // With sorting on, the combo orders entries by their ToString text rather than in the
            // order the handler returned them.
            m_cbCommessa.Sorted = true;
       }

        private void m_cbCommessa_SelectedIndexChanged(object sender, EventArgs e)
        {
            CommesseHandler oHandler = (CommesseHandler)EntityHandler.EntityHandlers[typeof(Commessa).FullName];

            if(m_cbCommessa.SelectedItem != null)
            {
                var oNavItem = m_cbCommessa.SelectedItem as MiveRo.Framework.Business.IdBusinessItem;
                // The combo holds only lightweight business items, so the full Commessa with its
                // projects is read again by ItemId on every selection.
                var oCommessa = (Commessa)oHandler.Read(oNavItem.ItemId);

                // The progress bar is hidden in finally, so it closes even when UpdateFormValues
                // throws. The exception is only logged, which leaves the form partly updated.
                try
                {
                    FormProgressBar.ShowProgress();
                    UpdateFormValues(oCommessa);
                }
                catch (Exception ex)
                {
                    LogListener.Log("Eccezione nella UpdateFormValues: " + ex.ToString());
                }
                finally
                {
                    FormProgressBar.HideProgress();
                }
            }
        }

        /// <summary>
        /// Fills the header fields, then builds the project and activity rows and the temporal and
        /// economic totals. A NumericUpDown throws when given a value outside its Minimum/Maximum,
        /// for example a negative cost, so one bad value stops the remaining fields from updating.
        /// </summary>
        private void UpdateFormValues(Commessa oCommessa)
        {
            if (oCommessa == null)
                return;

            m_txtCliente.Text = oCommessa.Cliente.ToString();
            m_dtpDataInizio.Value = oCommessa.DataInizio;
            m_dtpDataFine.Value = oCommessa.DataFine;
            m_nupCostiFissi.Value = (decimal)oCommessa.CostiFissi;
            m_nupSpese.Value = (decimal)oCommessa.Spese;
            m_nupImportoCommessa.Value = (decimal)oCommessa.ImportoCommessa;

            m_lvProgetti.Items.Clear();
            m_lvAttività.Items.Clear();

            double dpMinutiEffettivi = 0;
            double dpMinutiPrevisti = 0;
            double dpSpesaEffettiva = 0;
            double dpSpesaPrevista = 0;

            // A fresh dictionary is made here, so rows from the previously selected Commessa can't
            // be shown for the new one.
            m_aoProjectsDictionary = new Dictionary<int, List<ListViewItem>>();

            foreach (Progetto oPj in oCommessa.Progetti)
            {
                double dpMinutiProgetto = 0;
                double dpMinutiPrevistiProgetto = 0;
                double dpSpesaProgetto = 0;
                double dpSpesaPrevistaProgetto = 0;

                // Per-activity accumulators for the current project, all keyed by IdAttivita. A
                // project can return several records for the same activity.
                Dictionary<int, double> aoMinutiPerAttivita = new Dictionary<int, double>();
                Dictionary<int, double> aoCostoPerAttivita = new Dictionary<int, double>();
                Dictionary<int, double> aoCostoPrevisto = new Dictionary<int, double>();
                Dictionary<int, double> aoMinutiPrevisti = new Dictionary<int, double>();
                Dictionary<int, string> aoDescrizioneAttivita = new Dictionary<int, string>();

                var oAttHandler = EntityHandler.EntityHandlers[typeof(AttivitaAnalitica).FullName] as AttivitaAnaliticaHandler;
                var olAttList = oAttHandler.GetAttivitaAnaliticheList(oPj.IdCommessa, oPj.IdProgetto, null, null);

                var aoLVItemList = new List<ListViewItem>();
                // Adding the list before it is filled is fine, because the dictionary stores the
                // reference. A repeated project EntityId would throw here.
                m_aoProjectsDictionary.Add(oPj.EntityId, aoLVItemList);

                foreach (var oAtt in olAttList)
                {
                    if (!aoMinutiPerAttivita.ContainsKey(oAtt.IdAttivita))
                        aoMinutiPerAttivita.Add(oAtt.IdAttivita, 0);

                    if (!aoCostoPerAttivita.ContainsKey(oAtt.IdAttivita))
                        aoCostoPerAttivita.Add(oAtt.IdAttivita, 0);

                    // Planned cost and planned minutes are taken only from the first record seen
                    // for an activity, while worked minutes and cost add up over every record.
                    // Example: two records for activity 5 with MinutiPrevisti 960, rate 30 and no
                    // explicit cost give a planned cost of 960/60*30 = 480, counted once.
                    if (!aoCostoPrevisto.ContainsKey(oAtt.IdAttivita))
                    {
                        aoCostoPrevisto.Add(oAtt.IdAttivita, 0);

                        if (oAtt.AttivitaHasCostoPrevisto)
                        {
                            aoCostoPrevisto[oAtt.IdAttivita] = oAtt.AttivitaCostoPrevisto;
                        }
                        else
                        {
                            // With no explicit planned cost, the planned cost is planned hours
                            // times the record's hourly pay.
                            aoCostoPrevisto[oAtt.IdAttivita] = (oAtt.MinutiPrevisti / 60.0) * oAtt.RetribuzioneOraria;
                        }
                        dpSpesaPrevistaProgetto += aoCostoPrevisto[oAtt.IdAttivita];
                    }

                    if(!aoMinutiPrevisti.ContainsKey(oAtt.IdAttivita))
                    {
                        aoMinutiPrevisti.Add(oAtt.IdAttivita, 0);
                        aoMinutiPrevisti[oAtt.IdAttivita] = oAtt.MinutiPrevisti;
                        dpMinutiPrevistiProgetto += aoMinutiPrevisti[oAtt.IdAttivita];
                    }

                    if (!aoDescrizioneAttivita.ContainsKey(oAtt.IdAttivita))
                        aoDescrizioneAttivita.Add(oAtt.IdAttivita, oAtt.DescrizioneAttivita);

                    aoMinutiPerAttivita[oAtt.IdAttivita] += oAtt.MinutiImpiegati;
                    // Each record's cost uses its own RetribuzioneOraria, so records with
                    // different rates add up correctly. Continuing the example, 120 and 240 worked
                    // minutes at 30 give 60 + 120 = 180.
                    aoCostoPerAttivita[oAtt.IdAttivita] += (oAtt.MinutiImpiegati / 60.0) * oAtt.RetribuzioneOraria;

                    dpMinutiProgetto += oAtt.MinutiImpiegati;
                    dpSpesaProgetto += (oAtt.MinutiImpiegati / 60.0) * oAtt.RetribuzioneOraria;
                }

                foreach (var iKey in aoDescrizioneAttivita.Keys)
                {
                    ListViewItem oLVItem = new ListViewItem();
                    oLVItem.Text = aoDescrizioneAttivita[iKey];
                    // Days are minutes divided by 480, so 960 planned minutes show as 2 and 360
                    // worked minutes as 0.75, rounded to two decimals.
                    oLVItem.SubItems.Add((Math.Round(aoMinutiPrevisti[iKey] / 480,2)).ToString());
                    oLVItem.SubItems.Add((Math.Round(aoMinutiPerAttivita[iKey] / 480,2)).ToString());
                    oLVItem.SubItems.Add((Math.Round(aoCostoPrevisto[iKey],2)).ToString());
                    oLVItem.SubItems.Add((Math.Round(aoCostoPerAttivita[iKey],2)).ToString());
                    // The Tag holds the activity id as an int. The double-click handler unboxes
                    // it.
                    oLVItem.Tag = iKey;

                    // Spending below plan gives green, equal gives white, and above plan gives
                    // red. The example's 180 against 480 is green.
                    if (aoCostoPerAttivita[iKey] < aoCostoPrevisto[iKey])
                    {
                        oLVItem.BackColor = Color.LightGreen;
                    }
                    else if (aoCostoPerAttivita[iKey] == aoCostoPrevisto[iKey])
                    {
                        oLVItem.BackColor = Color.White;
                    }
                    else
                    {
                        oLVItem.BackColor = Color.Red;
                    }

                    aoLVItemList.Add(oLVItem);
                }

               

                ListViewItem oLVItemPj = new ListViewItem();
                oLVItemPj.Text = oPj.CodiceProgetto;
                // Only the planned days keep two decimals. Worked days and both costs are rounded
                // to whole numbers for the project row.
                oLVItemPj.SubItems.Add(((double)Math.Round(dpMinutiPrevistiProgetto / 480, 2)).ToString());
                oLVItemPj.SubItems.Add(((double)Math.Round(dpMinutiProgetto / 480)).ToString());
                oLVItemPj.SubItems.Add(((double)Math.Round(dpSpesaPrevistaProgetto)).ToString());
                oLVItemPj.SubItems.Add(((double)Math.Round(dpSpesaProgetto)).ToString());
                // The Progetto itself is stored so selection can find its EntityId in
                // m_aoProjectsDictionary.
                oLVItemPj.Tag = oPj;

              

                if(dpSpesaProgetto < dpSpesaPrevistaProgetto)
                {
                    oLVItemPj.BackColor = Color.LightGreen;
                }
                else if (dpSpesaProgetto == dpSpesaPrevistaProgetto)
                {
                    oLVItemPj.BackColor = Color.White;
                }
                else
                {
                    oLVItemPj.BackColor = Color.Red;
                }
              
                m_lvProgetti.Items.Add(oLVItemPj);
              
                dpMinutiEffettivi += dpMinutiProgetto;
                dpMinutiPrevisti += dpMinutiPrevistiProgetto;
                dpSpesaEffettiva += dpSpesaProgetto;
                dpSpesaPrevista += dpSpesaPrevistaProgetto;
            }
            
            // Totals are converted to days. Planned minus worked gives the remaining days, which
            // are green when positive and dark red when overrun.
            m_nupTempiPrevisti.Value = (decimal)(dpMinutiPrevisti / 480);
            m_nupTempoImpiegato.Value = (decimal)(dpMinutiEffettivi / 480);
            m_nupTotaleTempi.Value = m_nupTempiPrevisti.Value - m_nupTempoImpiegato.Value;

            if(m_nupTotaleTempi.Value > 0)
            {
                m_nupTotaleTempi.ForeColor = Color.ForestGreen;
            }
            else if (m_nupTotaleTempi.Value == 0)
            {
                m_nupTotaleTempi.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                m_nupTotaleTempi.ForeColor = Color.DarkRed;
            }

            m_nupSpesePersonale.Value = (decimal)dpSpesaEffettiva;
            // Total expense is personnel cost plus fixed costs plus other expenses, and the
            // balance is the job amount minus that total.
            m_nupTotaleSpese.Value = m_nupSpesePersonale.Value + m_nupCostiFissi.Value + m_nupSpese.Value;

            m_nupTotaleEconomico.Value = m_nupImportoCommessa.Value - m_nupTotaleSpese.Value;

            if(m_nupTotaleEconomico.Value > 0)
            {
                m_nupTotaleEconomico.ForeColor = Color.ForestGreen;
            }
            else if (m_nupTotaleEconomico.Value == 0)
            {
                m_nupTotaleEconomico.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                m_nupTotaleEconomico.ForeColor = Color.DarkRed;
            }

            // The daily rate is the job amount divided by the days worked, and the hourly rate is
            // that divided by 8. For example, 10000 over 40 days gives 250 per day and 31.25 per
            // hour. With no worked time both fields keep their previous values.
            if (m_nupTempoImpiegato.Value != 0.0m)
            {
                m_nupGiornaliera.Value = m_nupImportoCommessa.Value / m_nupTempoImpiegato.Value;

                if (m_nupGiornaliera.Value != 0.0m)
                {
                    m_nupOraria.Value = m_nupGiornaliera.Value / 8.0m;
                }
            }
        }

       

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_lvProgetti_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection clears and disables the activity list and its copy button.
            if (m_lvProgetti.SelectedItems.Count == 0)
            {
                m_lvAttività.Items.Clear();
                m_lvAttività.Enabled = false;
                m_btnCopyAttivita.Enabled = false;
                return;
            }

            var oPj = m_lvProgetti.SelectedItems[0].Tag as Progetto;
            var aolItems = m_aoProjectsDictionary[oPj.EntityId];
            // The prebuilt rows for the selected project are added to the activity list, and the
            // copy button is enabled again.
            m_lvAttività.Items.AddRange(aolItems.ToArray());
            m_lvAttività.Enabled = true;
            m_btnCopyAttivita.Enabled = true;
        }

        private void m_lvAttività_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_lvAttività_DoubleClick(object sender, EventArgs e)
        {
           
        }

        private void m_lvAttività_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A hit test finds the row under the mouse, so a double-click on empty space opens
            // nothing.
            ListViewHitTestInfo Hit = m_lvAttività.HitTest(e.Location);

            if (Hit != null && Hit.Item != null)
            {
                int iAttivitaId = (int)Hit.Item.Tag;

                // Opens the activity detail modally, passing both the activity id and the clicked
                // row.
                FormAnalisiAttivitia oForm = new FormAnalisiAttivitia();
                oForm.IdAttivita = iAttivitaId;
                oForm.AttivitaItem = Hit.Item;

                oForm.ShowDialog(this);
            }
        }

        private void m_btnCopiaProgetti_Click(object sender, EventArgs e)
        {
            // Copying to the clipboard works only when the software is activated. Otherwise a
            // warning from the resources is shown.
            if (Program.SoftwareActivated)
            {
                Program.CopyListViewToClipboard(m_lvProgetti);
            }
            else
            {
                MessageBox.Show(Properties.Resources.Program_Msg_Text_NotActivated,
                                Properties.Resources.Program_Msg_Title_NotActivated,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }

        private void m_btnCopyAttivita_Click(object sender, EventArgs e)
        {
            if (Program.SoftwareActivated)
            {
                // Copies whatever the activity list currently holds, which is the rows of the
                // selected project.
                Program.CopyListViewToClipboard(m_lvAttività);
            }
            else
            {
                MessageBox.Show(Properties.Resources.Program_Msg_Text_NotActivated,
                                Properties.Resources.Program_Msg_Title_NotActivated,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }

        private void m_gbBilancioTemporale_Enter(object sender, EventArgs e)
        {

        }
    }
}
