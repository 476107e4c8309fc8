/*
 * Lets a developer set by hand the minutes logged on one activity for one day. The caller must set
 * the handler properties and SviluppatoreAttuale before showing the form; Load then fills the
 * activity combo. Carica finds or creates the activity-developer link and the day's time record,
 * keeps the record in m_oTimeRecord and unlocks editing. The two time boxes mirror each other from
 * that record, and Aggiorna saves it or deletes it. Changing the activity or the date drops the
 * loaded record, so Carica must be pressed again before Aggiorna can act.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business;
using MiveRo.Framework.Windows;
using MiveRo.Framework;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;

namespace WorkTrackerLiteClient
{
    public class FormInserimentoManuale : System.Windows.Forms.Form
    {
        private WorkTrackerLite.BusinessLayer.Attivita m_oAttivita;
        /// <summary>
        /// Record loaded by Carica. Null means nothing is loaded: CheckCampiNecessari fails and
        /// both TextChanged handlers return early.
        /// </summary>
        private WorkTrackerLite.BusinessLayer.TimeRecord m_oTimeRecord;
        /// <summary>
        /// Must be set before the form loads for the combo to be filled; Carica dereferences it
        /// without a null check.
        /// </summary>
        private WorkTrackerLite.BusinessLayer.Sviluppatore m_oSviluppatoreAttuale;
        private WorkTrackerLite.CompactDataLayer.AttivitaHandler m_oAttivitaHandler;
        private WorkTrackerLite.CompactDataLayer.AttivitaSviluppatoriHandler m_oAttivitaSviluppatoriHandler;
        private WorkTrackerLite.CompactDataLayer.TimeRecordsHandler m_oTimeRecordsHandler;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton m_rbSomma;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton m_rbNuovoTotale;
        private System.Windows.Forms.TextBox m_txtNuovoTotale;
        private System.Windows.Forms.TextBox m_txtTempoSomma;
        private System.Windows.Forms.TextBox m_txtTempoAttuale;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button m_btnAggiorna;
        private System.Windows.Forms.Button m_btnCarica;
        private System.Windows.Forms.DateTimePicker m_dtDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_cbAttivitaItems;
        private System.Windows.Forms.ImageList m_ilTabImageList;
        private System.Windows.Forms.ErrorProvider m_epErrorProvider;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip m_ttTool;
        private System.Windows.Forms.GroupBox m_gbGiornataLavorativa;
        private System.Windows.Forms.TextBox m_txtDescrizione;

        public WorkTrackerLite.BusinessLayer.Attivita Attivita
        {
            get { return m_oAttivita; }
            set { m_oAttivita = value; }
        }

        public WorkTrackerLite.BusinessLayer.Sviluppatore SviluppatoreAttuale
        {
            get { return m_oSviluppatoreAttuale; }
            set { m_oSviluppatoreAttuale = value; }
        }

        public WorkTrackerLite.CompactDataLayer.AttivitaHandler AttivitaHandler
        {
            get { return m_oAttivitaHandler; }
            set { m_oAttivitaHandler = value; }
        }

        public WorkTrackerLite.CompactDataLayer.AttivitaSviluppatoriHandler AttivitaSviluppatoriHandler
        {
            get { return m_oAttivitaSviluppatoriHandler; }
            set { m_oAttivitaSviluppatoriHandler = value; }
        }

        public WorkTrackerLite.CompactDataLayer.TimeRecordsHandler TimeRecordsHandler
        {
            get { return m_oTimeRecordsHandler; }
            set { m_oTimeRecordsHandler = value; }
        }

        private void FormInserimentoManuale_Load(object sender, System.EventArgs e)
        {
            // If either dependency is missing, the combo stays empty and the date is not reset.
            if (m_oAttivitaHandler != null && m_oSviluppatoreAttuale != null)
            {
                List<IdBusinessItem> lstAttivita = m_oAttivitaHandler.GetItemsAttiveBySviluppatore(m_oSviluppatoreAttuale.EntityId);
                foreach (IdBusinessItem item in lstAttivita)
                {
                    m_cbAttivitaItems.Items.Add(item);
                }

                // If this changes the value, ValueChanged runs AnnullaDatiTemporali, so the edit
                // group starts disabled with no record loaded.
                m_dtDate.Value = DateTime.Today;
            }
        }

        /// <summary>
        /// Returns true only when a record is loaded and the box of the selected mode parses with
        /// TryParseTime. The parsed minutes are discarded; m_btnAggiorna_Click parses the same box
        /// again.
        /// </summary>
        public bool CheckCampiNecessari()
        {
            if (m_oTimeRecord == null)
            {
                return false;
            }

            int iMinutes = 0;
            if (m_rbNuovoTotale.Checked)
            {
                if (!AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out iMinutes))
                {
                    return false;
                }
            }
            else if (!AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out iMinutes))
            {
                return false;
            }

            return true;
        }

        public FormInserimentoManuale()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Keeps exactly one of the two time boxes editable. When the selection flips, this handler
        /// and m_rbNuovoTotale_CheckedChanged both run and write the same state.
        /// </summary>
        private void m_rbSomma_CheckedChanged(object sender, System.EventArgs e)
        {
            m_txtTempoSomma.Enabled = m_rbSomma.Checked;
            m_txtNuovoTotale.Enabled = !m_rbSomma.Checked;
        }

        private void m_rbNuovoTotale_CheckedChanged(object sender, System.EventArgs e)
        {
            m_txtTempoSomma.Enabled = !m_rbNuovoTotale.Checked;
            m_txtNuovoTotale.Enabled = m_rbNuovoTotale.Checked;
        }

        /// <summary>
        /// In add mode, shows the resulting total as the recorded minutes plus the typed minutes.
        /// For example, 90 recorded plus 30 typed gives FormatMinutes(120). The m_rbSomma.Checked
        /// guard stops a loop: writing m_txtNuovoTotale fires its handler, which returns because
        /// its radio is not checked.
        /// </summary>
        private void m_txtTempoSomma_TextChanged(object sender, System.EventArgs e)
        {
            if (!m_rbSomma.Checked)
            {
                return;
            }

            if (m_oTimeRecord == null)
            {
                return;
            }

            int iMinutes = 0;
            if (AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out iMinutes))
            {
                int iTotalMinutes = m_oTimeRecord.MinutiImpiegati + iMinutes;
                m_txtNuovoTotale.Text = AttivitaSviluppatore.FormatMinutes(iTotalMinutes);
            }
        }

        /// <summary>
        /// Inverse of the add-mode handler: shows the typed total minus the recorded minutes. For
        /// example, a total of 60 with 90 recorded gives -30, displayed as "- " plus
        /// FormatMinutes(30). Unparsable input leaves the other box unchanged.
        /// </summary>
        private void m_txtNuovoTotale_TextChanged(object sender, System.EventArgs e)
        {
            if (!m_rbNuovoTotale.Checked)
            {
                return;
            }

            if (m_oTimeRecord == null)
            {
                return;
            }

            int iMinutes = 0;
            if (AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out iMinutes))
            {
                int iTotalMinutes = iMinutes - m_oTimeRecord.MinutiImpiegati;
                if (iTotalMinutes >= 0)
                {
                    m_txtTempoSomma.Text = AttivitaSviluppatore.FormatMinutes(iTotalMinutes);
                }
                else
                {
                    m_txtTempoSomma.Text = "- " + AttivitaSviluppatore.FormatMinutes(Math.Abs(iTotalMinutes));
                }
            }
        }

        /// <summary>
        /// Closes with DialogResult.OK. Aggiorna already writes changes through the handler, so
        /// nothing is saved or undone here.
        /// </summary>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Loads, or creates if missing, the time record for the selected activity, the developer's
        /// current retribution and the picked date.
        /// </summary>
        private void m_btnCarica_Click(object sender, System.EventArgs e)
        {
            if (m_cbAttivitaItems.SelectedItem == null)
            {
                m_epErrorProvider.SetError(m_cbAttivitaItems, WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Err_SelectActivity);
                return;
            }

            IdBusinessItem oAttivitaItem = m_cbAttivitaItems.SelectedItem as IdBusinessItem;

            // GetRetribuzioneAttuale is dereferenced directly, so the developer must have a
            // current retribution.
            int iRetributionID = m_oSviluppatoreAttuale.GetRetribuzioneAttuale().EntityId;

            List<AttivitaSviluppatore> lstAS = m_oAttivitaSviluppatoriHandler.GetByAttivitaRetribuzioneSviluppatore(
                oAttivitaItem.ItemId, iRetributionID, m_oSviluppatoreAttuale.EntityId);

            // When no link exists, one is created, persisted through Create and used. When several
            // exist, only the first one is used.
            if (lstAS.Count == 0)
            {
                AttivitaSviluppatore asNew = new AttivitaSviluppatore();
                asNew.IdAttivita = oAttivitaItem.ItemId;
                asNew.IdRetribuzione = iRetributionID;
                asNew.IdSviluppatore = m_oSviluppatoreAttuale.EntityId;

                asNew.State = EntityState.New;
                m_oAttivitaSviluppatoriHandler.Create(asNew);
                lstAS.Add(asNew);
            }

            // Same find-or-create step for the day's record. A missing record is persisted at once
            // with 0 minutes, so loading alone writes a row.
            List<TimeRecord> lstTimeRecords = m_oTimeRecordsHandler.GetListByAttivitaSviluppatoreData(lstAS[0].EntityId, m_dtDate.Value);
            if (lstTimeRecords.Count == 0)
            {
                TimeRecord trNew = new TimeRecord();
                trNew.Data = m_dtDate.Value;
                trNew.IdAttivitaSviluppatori = lstAS[0].EntityId;
                trNew.MinutiImpiegati = 0;
                trNew.State = EntityState.New;

                m_oTimeRecordsHandler.Create(trNew);
                lstTimeRecords.Add(trNew);
            }

            // Only the first record for that day is edited.
            m_oTimeRecord = lstTimeRecords[0];
            m_txtTempoAttuale.Text = AttivitaSviluppatore.FormatMinutes(m_oTimeRecord.MinutiImpiegati);
            m_txtDescrizione.Text = m_oTimeRecord.Descrizione;
            // Editing is unlocked only here, after m_oTimeRecord is set.
            m_gbGiornataLavorativa.Enabled = true;
            m_btnAggiorna.Enabled = true;
        }

        /// <summary>
        /// Clean all the ui and the internal value
        /// </summary>
        private void m_cbAttivitaItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clears the error set when Carica was pressed with no activity selected.
            m_epErrorProvider.SetError(m_cbAttivitaItems, "");
            AnnullaDatiTemporali();
        }

        /// <summary>
        /// Clean all the ui and the internal value
        /// </summary>
        private void AnnullaDatiTemporali()
        {
            // m_oTimeRecord is cleared before the boxes, so the TextChanged handlers raised by
            // clearing them return early and do not recompute.
            m_oTimeRecord = null;

            m_txtDescrizione.Text = "";
            m_txtNuovoTotale.Text = "";
            m_txtTempoAttuale.Text = "";
            m_txtTempoSomma.Text = "";

            m_btnAggiorna.Enabled = false;
            m_gbGiornataLavorativa.Enabled = false;
        }

        /// <summary>
        /// Computes the new total, asks for confirmation of large values, then either updates or
        /// deletes the loaded record.
        /// </summary>
        private void m_btnAggiorna_Click(object sender, System.EventArgs e)
        {
            if (!CheckCampiNecessari())
            {
                return;
            }

            int iMinutes = 0;
            // Starts from the recorded minutes. Add mode adds to them; new-total mode replaces
            // them.
            int iTotalMinutes = m_oTimeRecord.MinutiImpiegati;
            bool bParseError = false;

            if (m_rbNuovoTotale.Checked)
            {
                if (AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out iMinutes))
                {
                    iTotalMinutes = iMinutes;
                }
                else
                {
                    bParseError = true;
                }
            }
            else if (AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out iMinutes))
            {
                iTotalMinutes += iMinutes;
            }
            else
            {
                bParseError = true;
            }

            if (bParseError)
            {
                MessageBox.Show(WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Text_InsertTimeError, 
                    WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Title_InsertTimeError, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool bIgnoreSeverWarning = false;

            // Totals above 24 hours ask once, and answering Yes skips the 8-hour question. For
            // example, 1500 minutes asks only the 24-hour question, 600 asks only the 8-hour one,
            // and 400 asks none.
            if (iTotalMinutes > (24 * 60))
            {
                string strMessage = WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Text_Over24;
                if (MessageBox.Show(strMessage, WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Title_Over24, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                bIgnoreSeverWarning = true;
            }

            if (!bIgnoreSeverWarning && iTotalMinutes > (8 * 60))
            {
                string strMessage = WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Text_Over8;
                if (MessageBox.Show(strMessage, WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Title_Over8, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // The description and minutes are assigned to the record before the branch below, so
            // they are set even when the record is then deleted.
            m_oTimeRecord.Descrizione = m_txtDescrizione.Text;
            m_oTimeRecord.MinutiImpiegati = iTotalMinutes;

            // A positive total is saved with Modify and Update, and the add box is cleared so the
            // mirror boxes restart from the new value. Zero or less, for example a total of 0,
            // deletes the record and resets the form.
            if (iTotalMinutes > 0)
            {
                m_oTimeRecord.Modify();
                m_oTimeRecordsHandler.Update(m_oTimeRecord);
                m_txtTempoAttuale.Text = AttivitaSviluppatore.FormatMinutes(m_oTimeRecord.MinutiImpiegati);
                m_txtTempoSomma.Text = "";
            }
            else
            {
                m_oTimeRecord.Delete();
                m_oTimeRecordsHandler.Delete(m_oTimeRecord);
                m_oTimeRecord = null;
                AnnullaDatiTemporali();
            }

            // Shown after both the update and the delete, with the combo's text between the two
            // resource strings.
            MessageBox.Show(WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Text_Done1 + 
                m_cbAttivitaItems.Text + WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Text_Done2, 
                WorkTrackerLiteClient.Properties.Resources.FormInserimentoManuale_Msg_Title_Done,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The loaded record belongs to the previous date, so it is discarded.
        /// </summary>
        private void m_dtDate_ValueChanged(object sender, System.EventArgs e)
        {
            AnnullaDatiTemporali();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which holds the image list, error provider and
            // tooltip.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInserimentoManuale));
            this.label2 = new System.Windows.Forms.Label();
            this.m_rbSomma = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.m_rbNuovoTotale = new System.Windows.Forms.RadioButton();
            this.m_txtNuovoTotale = new System.Windows.Forms.TextBox();
            this.m_txtTempoSomma = new System.Windows.Forms.TextBox();
            this.m_txtTempoAttuale = new System.Windows.Forms.TextBox();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_gbGiornataLavorativa = new System.Windows.Forms.GroupBox();
            this.m_btnAggiorna = new System.Windows.Forms.Button();
            this.m_txtDescrizione = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_btnCarica = new System.Windows.Forms.Button();
            this.m_dtDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cbAttivitaItems = new System.Windows.Forms.ComboBox();
            this.m_ilTabImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_epErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_ttTool = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.m_gbGiornataLavorativa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.m_epErrorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.m_ttTool.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // m_rbSomma
            // 
            this.m_rbSomma.AccessibleDescription = null;
            this.m_rbSomma.AccessibleName = null;
            resources.ApplyResources(this.m_rbSomma, "m_rbSomma");
            this.m_rbSomma.BackgroundImage = null;
            this.m_rbSomma.Checked = true;
            this.m_epErrorProvider.SetError(this.m_rbSomma, resources.GetString("m_rbSomma.Error"));
            this.m_rbSomma.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_rbSomma, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_rbSomma.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_rbSomma, ((int)(resources.GetObject("m_rbSomma.IconPadding"))));
            this.m_rbSomma.Name = "m_rbSomma";
            this.m_rbSomma.TabStop = true;
            this.m_ttTool.SetToolTip(this.m_rbSomma, resources.GetString("m_rbSomma.ToolTip"));
            this.m_rbSomma.UseVisualStyleBackColor = true;
            this.m_rbSomma.CheckedChanged += new System.EventHandler(this.m_rbSomma_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.m_epErrorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            this.m_ttTool.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // m_rbNuovoTotale
            // 
            this.m_rbNuovoTotale.AccessibleDescription = null;
            this.m_rbNuovoTotale.AccessibleName = null;
            resources.ApplyResources(this.m_rbNuovoTotale, "m_rbNuovoTotale");
            this.m_rbNuovoTotale.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_rbNuovoTotale, resources.GetString("m_rbNuovoTotale.Error"));
            this.m_rbNuovoTotale.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_rbNuovoTotale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_rbNuovoTotale.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_rbNuovoTotale, ((int)(resources.GetObject("m_rbNuovoTotale.IconPadding"))));
            this.m_rbNuovoTotale.Name = "m_rbNuovoTotale";
            this.m_rbNuovoTotale.TabStop = true;
            this.m_ttTool.SetToolTip(this.m_rbNuovoTotale, resources.GetString("m_rbNuovoTotale.ToolTip"));
            this.m_rbNuovoTotale.UseVisualStyleBackColor = true;
            this.m_rbNuovoTotale.CheckedChanged += new System.EventHandler(this.m_rbNuovoTotale_CheckedChanged);
            // 
            // m_txtNuovoTotale
            // 
            this.m_txtNuovoTotale.AccessibleDescription = null;
            this.m_txtNuovoTotale.AccessibleName = null;
            resources.ApplyResources(this.m_txtNuovoTotale, "m_txtNuovoTotale");
            this.m_txtNuovoTotale.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_txtNuovoTotale, resources.GetString("m_txtNuovoTotale.Error"));
            this.m_txtNuovoTotale.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_txtNuovoTotale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtNuovoTotale.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_txtNuovoTotale, ((int)(resources.GetObject("m_txtNuovoTotale.IconPadding"))));
            this.m_txtNuovoTotale.Name = "m_txtNuovoTotale";
            this.m_ttTool.SetToolTip(this.m_txtNuovoTotale, resources.GetString("m_txtNuovoTotale.ToolTip"));
            this.m_txtNuovoTotale.TextChanged += new System.EventHandler(this.m_txtNuovoTotale_TextChanged);
            // 
            // m_txtTempoSomma
            // 
            this.m_txtTempoSomma.AccessibleDescription = null;
            this.m_txtTempoSomma.AccessibleName = null;
            resources.ApplyResources(this.m_txtTempoSomma, "m_txtTempoSomma");
            this.m_txtTempoSomma.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_txtTempoSomma, resources.GetString("m_txtTempoSomma.Error"));
            this.m_txtTempoSomma.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_txtTempoSomma, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtTempoSomma.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_txtTempoSomma, ((int)(resources.GetObject("m_txtTempoSomma.IconPadding"))));
            this.m_txtTempoSomma.Name = "m_txtTempoSomma";
            this.m_ttTool.SetToolTip(this.m_txtTempoSomma, resources.GetString("m_txtTempoSomma.ToolTip"));
            this.m_txtTempoSomma.TextChanged += new System.EventHandler(this.m_txtTempoSomma_TextChanged);
            // 
            // m_txtTempoAttuale
            // 
            this.m_txtTempoAttuale.AccessibleDescription = null;
            this.m_txtTempoAttuale.AccessibleName = null;
            resources.ApplyResources(this.m_txtTempoAttuale, "m_txtTempoAttuale");
            this.m_txtTempoAttuale.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_txtTempoAttuale, resources.GetString("m_txtTempoAttuale.Error"));
            this.m_txtTempoAttuale.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_txtTempoAttuale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtTempoAttuale.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_txtTempoAttuale, ((int)(resources.GetObject("m_txtTempoAttuale.IconPadding"))));
            this.m_txtTempoAttuale.Name = "m_txtTempoAttuale";
            this.m_ttTool.SetToolTip(this.m_txtTempoAttuale, resources.GetString("m_txtTempoAttuale.ToolTip"));
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleDescription = null;
            this.m_btnCancel.AccessibleName = null;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_btnCancel, resources.GetString("m_btnCancel.Error"));
            this.m_btnCancel.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnCancel.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_btnCancel, ((int)(resources.GetObject("m_btnCancel.IconPadding"))));
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_ttTool.SetToolTip(this.m_btnCancel, resources.GetString("m_btnCancel.ToolTip"));
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.m_epErrorProvider.SetError(this.tabControl1, resources.GetString("tabControl1.Error"));
            this.tabControl1.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.tabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl1.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.tabControl1, ((int)(resources.GetObject("tabControl1.IconPadding"))));
            this.tabControl1.ImageList = this.m_ilTabImageList;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.m_ttTool.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.m_gbGiornataLavorativa);
            this.tabPage1.Controls.Add(this.m_btnCarica);
            this.tabPage1.Controls.Add(this.m_dtDate);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.m_cbAttivitaItems);
            this.tabPage1.Controls.Add(this.m_btnCancel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.m_ttTool.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_gbGiornataLavorativa
            // 
            this.m_gbGiornataLavorativa.AccessibleDescription = null;
            this.m_gbGiornataLavorativa.AccessibleName = null;
            resources.ApplyResources(this.m_gbGiornataLavorativa, "m_gbGiornataLavorativa");
            this.m_gbGiornataLavorativa.BackgroundImage = null;
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtNuovoTotale);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_btnAggiorna);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtDescrizione);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_rbNuovoTotale);
            this.m_gbGiornataLavorativa.Controls.Add(this.label4);
            this.m_gbGiornataLavorativa.Controls.Add(this.label3);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtTempoSomma);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_rbSomma);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtTempoAttuale);
            this.m_epErrorProvider.SetError(this.m_gbGiornataLavorativa, resources.GetString("m_gbGiornataLavorativa.Error"));
            this.m_gbGiornataLavorativa.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_gbGiornataLavorativa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_gbGiornataLavorativa.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_gbGiornataLavorativa, ((int)(resources.GetObject("m_gbGiornataLavorativa.IconPadding"))));
            this.m_gbGiornataLavorativa.Name = "m_gbGiornataLavorativa";
            this.m_gbGiornataLavorativa.TabStop = false;
            this.m_ttTool.SetToolTip(this.m_gbGiornataLavorativa, resources.GetString("m_gbGiornataLavorativa.ToolTip"));
            // 
            // m_btnAggiorna
            // 
            this.m_btnAggiorna.AccessibleDescription = null;
            this.m_btnAggiorna.AccessibleName = null;
            resources.ApplyResources(this.m_btnAggiorna, "m_btnAggiorna");
            this.m_btnAggiorna.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_btnAggiorna, resources.GetString("m_btnAggiorna.Error"));
            this.m_btnAggiorna.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_btnAggiorna, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnAggiorna.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_btnAggiorna, ((int)(resources.GetObject("m_btnAggiorna.IconPadding"))));
            this.m_btnAggiorna.Name = "m_btnAggiorna";
            this.m_ttTool.SetToolTip(this.m_btnAggiorna, resources.GetString("m_btnAggiorna.ToolTip"));
            this.m_btnAggiorna.UseVisualStyleBackColor = true;
            this.m_btnAggiorna.Click += new System.EventHandler(this.m_btnAggiorna_Click);
            // 
            // m_txtDescrizione
            // 
            this.m_txtDescrizione.AccessibleDescription = null;
            this.m_txtDescrizione.AccessibleName = null;
            resources.ApplyResources(this.m_txtDescrizione, "m_txtDescrizione");
            this.m_txtDescrizione.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_txtDescrizione, resources.GetString("m_txtDescrizione.Error"));
            this.m_txtDescrizione.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_txtDescrizione, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtDescrizione.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_txtDescrizione, ((int)(resources.GetObject("m_txtDescrizione.IconPadding"))));
            this.m_txtDescrizione.Name = "m_txtDescrizione";
            this.m_ttTool.SetToolTip(this.m_txtDescrizione, resources.GetString("m_txtDescrizione.ToolTip"));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.m_epErrorProvider.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            this.m_ttTool.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // m_btnCarica
            // 
            this.m_btnCarica.AccessibleDescription = null;
            this.m_btnCarica.AccessibleName = null;
            resources.ApplyResources(this.m_btnCarica, "m_btnCarica");
            this.m_btnCarica.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_btnCarica, resources.GetString("m_btnCarica.Error"));
            this.m_btnCarica.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_btnCarica, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnCarica.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_btnCarica, ((int)(resources.GetObject("m_btnCarica.IconPadding"))));
            this.m_btnCarica.Name = "m_btnCarica";
            this.m_ttTool.SetToolTip(this.m_btnCarica, resources.GetString("m_btnCarica.ToolTip"));
            this.m_btnCarica.UseVisualStyleBackColor = true;
            this.m_btnCarica.Click += new System.EventHandler(this.m_btnCarica_Click);
            // 
            // m_dtDate
            // 
            this.m_dtDate.AccessibleDescription = null;
            this.m_dtDate.AccessibleName = null;
            resources.ApplyResources(this.m_dtDate, "m_dtDate");
            this.m_dtDate.BackgroundImage = null;
            this.m_dtDate.CalendarFont = null;
            this.m_dtDate.CustomFormat = null;
            this.m_epErrorProvider.SetError(this.m_dtDate, resources.GetString("m_dtDate.Error"));
            this.m_dtDate.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.m_dtDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_dtDate.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_dtDate, ((int)(resources.GetObject("m_dtDate.IconPadding"))));
            this.m_dtDate.Name = "m_dtDate";
            this.m_ttTool.SetToolTip(this.m_dtDate, resources.GetString("m_dtDate.ToolTip"));
            this.m_dtDate.ValueChanged += new System.EventHandler(this.m_dtDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.m_epErrorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.m_epErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.m_ttTool.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // m_cbAttivitaItems
            // 
            this.m_cbAttivitaItems.AccessibleDescription = null;
            this.m_cbAttivitaItems.AccessibleName = null;
            resources.ApplyResources(this.m_cbAttivitaItems, "m_cbAttivitaItems");
            this.m_cbAttivitaItems.BackgroundImage = null;
            this.m_epErrorProvider.SetError(this.m_cbAttivitaItems, resources.GetString("m_cbAttivitaItems.Error"));
            this.m_cbAttivitaItems.Font = null;
            this.m_cbAttivitaItems.FormattingEnabled = true;
            this.m_epErrorProvider.SetIconAlignment(this.m_cbAttivitaItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_cbAttivitaItems.IconAlignment"))));
            this.m_epErrorProvider.SetIconPadding(this.m_cbAttivitaItems, ((int)(resources.GetObject("m_cbAttivitaItems.IconPadding"))));
            this.m_cbAttivitaItems.Name = "m_cbAttivitaItems";
            this.m_ttTool.SetToolTip(this.m_cbAttivitaItems, resources.GetString("m_cbAttivitaItems.ToolTip"));
            this.m_cbAttivitaItems.SelectedIndexChanged += new System.EventHandler(this.m_cbAttivitaItems_SelectedIndexChanged);
            // 
            // m_ilTabImageList
            // 
            this.m_ilTabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilTabImageList.ImageStream")));
            this.m_ilTabImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ilTabImageList.Images.SetKeyName(0, "history.png");
            // 
            // m_epErrorProvider
            // 
            this.m_epErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_epErrorProvider, "m_epErrorProvider");
            // 
            // FormInserimentoManuale
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControl1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "FormInserimentoManuale";
            this.m_ttTool.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FormInserimentoManuale_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.m_gbGiornataLavorativa.ResumeLayout(false);
            this.m_gbGiornataLavorativa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
