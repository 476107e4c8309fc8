/*
 * Lets a user record time by hand for one person, one active activity and one day. Load takes the
 * data handlers from the EntityHandler registry and fills the person list. Picking a person fills
 * the activity list. The load button finds or creates the person's activity link and that day's
 * time record, then enables editing. Two linked text boxes add to the current total or replace it,
 * and each mirrors the other. The update button checks the 8 and 24 hour limits, then saves the
 * record, or deletes it when the total is zero or less. Changing the activity or the date discards
 * the loaded record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;

namespace WorkTrackerLite
{

    /// <summary>
    /// Classe FormInserimentoManuale
    /// </summary>
    public class FormInserimentoManuale : mivero.windows.forms.FormDialog
    {
        #region private column members
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Exposed through the Attivita property; no handler in this form reads it.
        /// </summary>
        private Attivita m_oAttivita;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton m_rbSomma;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton m_rbNuovoTotale;
        private System.Windows.Forms.TextBox m_txtNuovoTotale;
        private System.Windows.Forms.TextBox m_txtTempoSomma;
        private System.Windows.Forms.TextBox m_txtTempoAttuale;
        private System.Windows.Forms.Button m_btnEsci;
        /// <summary>
        /// The time record being edited. Null means nothing is loaded; CheckCampiNecessari and both
        /// text-change handlers return early on null.
        /// </summary>
        private TimeRecord m_oTimeRecord;
        private AttivitaHandler m_oAttivitaHandler;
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
        /// <summary>
        /// Set by m_cbPersona_SelectedIndexChanged; m_btnCarica_Click reads its id and current pay
        /// record.
        /// </summary>
        private Sviluppatore m_oSviluppatoreAttuale;
        private System.Windows.Forms.ComboBox m_cbPersona;
        private System.Windows.Forms.Label label5;
        private AttivitaSviluppatoriHandler m_oAttivitaSviluppatoriHandler;
        /// <summary>
        /// The three handler fields are reassigned in FormInserimentoManuale_Load, so any value set
        /// through the properties before Load is replaced.
        /// </summary>
        private TimeRecordsHandler m_oTimeRecordsHandler;
        #endregion

        #region public properties
        /// <summary>
        /// Property Attivita
        /// </summary>
        public WorkTrackerLite.BusinessLayer.Attivita Attivita
        {
            get { return m_oAttivita; }
            set { m_oAttivita = value; }
        }

        /// <summary>
        /// Property SviluppatoreAttuale
        /// </summary>
        public WorkTrackerLite.BusinessLayer.Sviluppatore SviluppatoreAttuale
        {
            get { return m_oSviluppatoreAttuale; }
            set { m_oSviluppatoreAttuale = value; }
        }

        /// <summary>
        /// Property AttivitaHandler
        /// </summary>
        public WorkTrackerLite.CompactDataLayer.AttivitaHandler AttivitaHandler
        {
            get { return m_oAttivitaHandler; }
            set { m_oAttivitaHandler = value; }
        }

        /// <summary>
        /// Property AttivitaSviluppatoriHandler
        /// </summary>
        public WorkTrackerLite.CompactDataLayer.AttivitaSviluppatoriHandler AttivitaSviluppatoriHandler
        {
            get { return m_oAttivitaSviluppatoriHandler; }
            set { m_oAttivitaSviluppatoriHandler = value; }
        }

        /// <summary>
        /// Property TimeRecordsHandler
        /// </summary>
        public WorkTrackerLite.CompactDataLayer.TimeRecordsHandler TimeRecordsHandler
        {
            get { return m_oTimeRecordsHandler; }
            set { m_oTimeRecordsHandler = value; }
        }


        #endregion
        //========================================================

        /// <summary>
        /// FormInserimentoManuale_Load
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void FormInserimentoManuale_Load(object sender, EventArgs e)
        {
            // Each handler is looked up in the shared EntityHandlers registry by the full type
            // name of the entity it manages, then cast to its concrete type.
            m_oAttivitaHandler = (AttivitaHandler)EntityHandler.EntityHandlers[typeof(Attivita).FullName];
            m_oAttivitaSviluppatoriHandler = (AttivitaSviluppatoriHandler)EntityHandler.EntityHandlers[typeof(AttivitaSviluppatore).FullName];
            m_oTimeRecordsHandler = (TimeRecordsHandler)EntityHandler.EntityHandlers[typeof(TimeRecord).FullName];
            SviluppatoriHandler lR = (SviluppatoriHandler)EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName];
            List<Sviluppatore> list = lR.GetSviluppatoriList();
            foreach(Sviluppatore lS in list)
            {
                m_cbPersona.Items.Add(lS);
            }
            // Setting the date can raise ValueChanged, which only clears the edit fields; no
            // record is loaded yet.
            m_dtDate.Value = DateTime.Today;
        }

        private void m_cbPersona_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no person, the activity list is disabled but keeps its old items.
            if (m_cbPersona.SelectedItem == null)
            {
                m_oSviluppatoreAttuale = null;
                m_cbAttivitaItems.Enabled = false;
            }
            else
            {
                m_oSviluppatoreAttuale = (Sviluppatore)m_cbPersona.SelectedItem;
                // The old items are cleared before the new person's active activities are added,
                // so the list never mixes two people's items.
                m_cbAttivitaItems.Items.Clear();
                // If the handler is missing, the list stays empty and keeps its previous enabled
                // state.
                if (m_oAttivitaHandler != null && m_oSviluppatoreAttuale != null)
                {
                    List<IdBusinessItem> list = m_oAttivitaHandler.GetItemsAttiveBySviluppatore(m_oSviluppatoreAttuale.EntityId);
                    foreach (IdBusinessItem lR in list)
                    {
                        m_cbAttivitaItems.Items.Add(lR);
                    }
                    m_cbAttivitaItems.Enabled = true;
                }
            }
        }

        #region public methods

        /// <summary>
        /// Indica True se i campi necessari sono stati inseriti correttamente
        /// </summary>
        /// <returns></returns>
        public bool CheckCampiNecessari()
        {
            // Returns false when no record is loaded or when the text box of the chosen mode does
            // not parse as a time; the parsed minutes are discarded.
            if (m_oTimeRecord == null)
            {
                return false;
            }
            int lMinutiDaAggiungere = 0;
            if (m_rbNuovoTotale.Checked)
            {
                if (!AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out lMinutiDaAggiungere))
                {
                    return false;
                }
            }
            else
            {
                if (!AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out lMinutiDaAggiungere))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
        //========================================================
        #region constructors
        /// <summary>
        /// Construttore della classe FormInserimentoManuale
        /// </summary>
        public FormInserimentoManuale()
        {
            InitializeComponent();
        }
        #endregion
        //========================================================
        #region private methods
        private void m_rbSomma_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios sit in the same group box, so checking one unchecks the other and both
            // handlers run; each enables only the text box of the active mode.
            m_txtTempoSomma.Enabled = m_rbSomma.Checked;
            m_txtNuovoTotale.Enabled = !m_rbSomma.Checked;
        }

        private void m_rbNuovoTotale_CheckedChanged(object sender, EventArgs e)
        {
            m_txtTempoSomma.Enabled = !m_rbNuovoTotale.Checked;
            m_txtNuovoTotale.Enabled = m_rbNuovoTotale.Checked;
        }

        private void m_txtTempoSomma_TextChanged(object sender, EventArgs e)
        {
            // Only the active mode's box drives the other box. When this handler writes
            // m_txtNuovoTotale, that box's handler fires but returns at once because its radio is
            // unchecked, so the two boxes never update each other in a loop.
            if (!m_rbSomma.Checked)
            {
                return;
            }
            if (m_oTimeRecord == null)
            {
                return;
            }
            int lMinutiDaAggiungere = 0;
            if (AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out lMinutiDaAggiungere))
            {
                // Example: a loaded record with 90 minutes plus 30 parsed minutes shows a new
                // total of 120 minutes.
                int lMinutiTotali = m_oTimeRecord.MinutiImpiegati + lMinutiDaAggiungere;
                m_txtNuovoTotale.Text = AttivitaSviluppatore.FormatMinutes(lMinutiTotali);
            }
        }

        private void m_txtNuovoTotale_TextChanged(object sender, EventArgs e)
        {
            if (!m_rbNuovoTotale.Checked)
            {
                return;
            }
            if (m_oTimeRecord == null)
            {
                return;
            }
            int lMinutiTotali = 0;
            if (AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out lMinutiTotali))
            {
                // The reverse calculation: a new total of 60 minutes over a loaded 90 gives -30.
                // The sign is written as a "- " prefix before the formatted absolute value.
                int lMinutiDaAggiungere = lMinutiTotali - m_oTimeRecord.MinutiImpiegati;
                if (lMinutiDaAggiungere >= 0)
                {
                    m_txtTempoSomma.Text = AttivitaSviluppatore.FormatMinutes(lMinutiDaAggiungere);
                }
                else
                {
                    m_txtTempoSomma.Text = "- " + AttivitaSviluppatore.FormatMinutes(Math.Abs(lMinutiDaAggiungere));
                }
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // This handler is wired to m_btnEsci. Saves already happen in m_btnAggiorna_Click, so
            // closing commits nothing more; the caller sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_btnCarica_Click(object sender, EventArgs e)
        {
            if(m_cbAttivitaItems.SelectedItem == null)
            {
                // The error icon stays until m_cbAttivitaItems_SelectedIndexChanged clears it.
                m_epErrorProvider.SetError(m_cbAttivitaItems, "Selezionare una attività");
                return;
            }
            IdBusinessItem lItem = m_cbAttivitaItems.SelectedItem as IdBusinessItem;

            // Uses the person chosen in m_cbPersona; the link looked up below is specific to the
            // person's current pay record as well as the activity.
            int lIdRetribuzioneAttuale = m_oSviluppatoreAttuale.GetRetribuzioneAttuale().EntityId;

            List<AttivitaSviluppatore> list = m_oAttivitaSviluppatoriHandler.GetByAttivitaRetribuzioneSviluppatore(
                                                    lItem.ItemId, 
                                                    lIdRetribuzioneAttuale, 
                                                    m_oSviluppatoreAttuale.EntityId);

            // No link exists yet for this activity, pay record and person, so one is created. It
            // is added to the list so that list[0] below works the same in both cases.
            if (list.Count == 0)
            {
                AttivitaSviluppatore lAttivitaSviluppatore = new AttivitaSviluppatore();
                lAttivitaSviluppatore.IdAttivita = lItem.ItemId;
                lAttivitaSviluppatore.IdRetribuzione = lIdRetribuzioneAttuale;
                lAttivitaSviluppatore.IdSviluppatore = m_oSviluppatoreAttuale.EntityId;
                lAttivitaSviluppatore.State = EntityState.New;
                m_oAttivitaSviluppatoriHandler.Create(lAttivitaSviluppatore);
                list.Add(lAttivitaSviluppatore);
            }

            // The time record is keyed by the link's EntityId and the picked date. If none exists,
            // a 0-minute record is created and stored at once; a total of zero or less on update
            // deletes it again.
            List<TimeRecord> list1 = m_oTimeRecordsHandler.GetListByAttivitaSviluppatoreData(list[0].EntityId, m_dtDate.Value);
            if (list1.Count == 0)
            {
                TimeRecord lNuovo = new TimeRecord();
                lNuovo.Data = m_dtDate.Value;
                lNuovo.IdAttivitaSviluppatori = list[0].EntityId;
                lNuovo.MinutiImpiegati = 0;
                lNuovo.State = EntityState.New;
                m_oTimeRecordsHandler.Create(lNuovo);
                list1.Add(lNuovo);
            }
            // When several records match, only the first is edited.
            m_oTimeRecord = list1[0];
            m_txtTempoAttuale.Text = AttivitaSviluppatore.FormatMinutes(m_oTimeRecord.MinutiImpiegati);
            m_txtDescrizione.Text = m_oTimeRecord.Descrizione;
            // Editing is enabled only after a record is loaded; AnnullaDatiTemporali disables it
            // again.
            m_gbGiornataLavorativa.Enabled = true;
            m_btnAggiorna.Enabled = true;
        }

        private void m_cbAttivitaItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty string clears the error icon. The loaded record is then dropped, because it
            // belongs to the previous activity.
            m_epErrorProvider.SetError(m_cbAttivitaItems, "");
            AnnullaDatiTemporali();
        }

        /// <summary>
        /// Drops the loaded record and clears every time field. Clearing the two linked boxes fires
        /// their TextChanged handlers, which return because m_oTimeRecord is already null.
        /// </summary>
        private void AnnullaDatiTemporali()
        {
            m_oTimeRecord = null;
            m_txtDescrizione.Text = "";
            m_txtNuovoTotale.Text = "";
            m_txtTempoAttuale.Text = "";
            m_txtTempoSomma.Text = "";
            m_btnAggiorna.Enabled = false;
            m_gbGiornataLavorativa.Enabled = false;
        }

        private void m_btnAggiorna_Click(object sender, EventArgs e)
        {
            if (!CheckCampiNecessari())
            {
                return;
            }
            int lMinutiDaAggiungere = 0;
            // Starts from the stored minutes: in add mode the parsed value is added to them, and
            // in total mode it replaces them.
            int lMinutiTotali = m_oTimeRecord.MinutiImpiegati;
            bool lErroreLettura = false;
            if (m_rbNuovoTotale.Checked)
            {
                if (AttivitaSviluppatore.TryParseTime(m_txtNuovoTotale.Text, out lMinutiDaAggiungere))
                {
                    lMinutiTotali = lMinutiDaAggiungere;
                }
                else
                {
                    lErroreLettura = true;
                }
            }
            else
            {
                if (AttivitaSviluppatore.TryParseTime(m_txtTempoSomma.Text, out lMinutiDaAggiungere))
                {
                    lMinutiTotali = lMinutiTotali + lMinutiDaAggiungere;
                }
                else
                {
                    lErroreLettura = true;
                }
            }
            if (lErroreLettura == true)
            {
                MessageBox.Show(Properties.Resources.FormInserimentoManuale_Msg_Text_CannotReadData, 
                                Properties.Resources.FormInserimentoManuale_Msg_Title_CannotReadData, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool lOltre24Confermato = false;
            // 60 * 24 = 1440 minutes. Example: a total of 1500 asks once here, and once confirmed
            // it skips the 8-hour question below. A total of 600 passes this check and asks only
            // the 480-minute (8 * 60) question. Answering No to either prompt stops with nothing
            // saved.
            if (lMinutiTotali > (60 * 24))
            {
                DialogResult lRis = MessageBox.Show(Properties.Resources.FormInserimentoManuale_Msg_Text_Over24,
                                                    Properties.Resources.FormInserimentoManuale_Msg_Title_Over24,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (lRis == DialogResult.No)
                {
                    return;
                }
                lOltre24Confermato = true;
            }
            if (!lOltre24Confermato && lMinutiTotali > 8 * 60)
            {
                DialogResult lRis = MessageBox.Show(Properties.Resources.FormInserimentoManuale_Msg_Text_Over8,
                                                    Properties.Resources.FormInserimentoManuale_Msg_Title_Over8,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (lRis == DialogResult.No)
                {
                    return;
                }
            }
            // The description and minutes are written to the entity before the decision to update
            // or delete.
            m_oTimeRecord.Descrizione = m_txtDescrizione.Text;
            m_oTimeRecord.MinutiImpiegati = lMinutiTotali;
            // A positive total marks the record modified and stores it; the add box is cleared so
            // a second click does not add the same amount again.
            if (lMinutiTotali > 0)
            {
                m_oTimeRecord.Modify();
                m_oTimeRecordsHandler.Update(m_oTimeRecord);
                m_txtTempoAttuale.Text = AttivitaSviluppatore.FormatMinutes(m_oTimeRecord.MinutiImpiegati);
                m_txtTempoSomma.Text = "";
            }
            else
            {
                // A total of zero or less marks the record deleted and removes it through the
                // handler. AnnullaDatiTemporali then disables editing until the load button is
                // pressed again.
                m_oTimeRecord.Delete();
                m_oTimeRecordsHandler.Delete(m_oTimeRecord);
                m_oTimeRecord = null;
                AnnullaDatiTemporali();
            }
            // Confirms the save after either an update or a delete, using the activity's display
            // text.
            MessageBox.Show(Properties.Resources.FormInserimentoManuale_Msg_Text_TimeSaved1 + m_cbAttivitaItems.Text + Properties.Resources.FormInserimentoManuale_Msg_Text_TimeSaved2,
                            Properties.Resources.FormInserimentoManuale_Msg_Title_TimeSaved, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void m_dtDate_ValueChanged(object sender, EventArgs e)
        {
            // A different day means a different record, so the loaded one is dropped.
            AnnullaDatiTemporali();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components holds the image list, error provider and tooltip created in
            // InitializeComponent; disposing it releases them along with the form.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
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
            this.m_btnEsci = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_cbPersona = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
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
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_rbSomma
            // 
            resources.ApplyResources(this.m_rbSomma, "m_rbSomma");
            this.m_rbSomma.Checked = true;
            this.m_rbSomma.Name = "m_rbSomma";
            this.m_rbSomma.TabStop = true;
            this.m_ttTool.SetToolTip(this.m_rbSomma, resources.GetString("m_rbSomma.ToolTip"));
            this.m_rbSomma.UseVisualStyleBackColor = true;
            this.m_rbSomma.CheckedChanged += new System.EventHandler(this.m_rbSomma_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_rbNuovoTotale
            // 
            resources.ApplyResources(this.m_rbNuovoTotale, "m_rbNuovoTotale");
            this.m_rbNuovoTotale.Name = "m_rbNuovoTotale";
            this.m_rbNuovoTotale.TabStop = true;
            this.m_ttTool.SetToolTip(this.m_rbNuovoTotale, resources.GetString("m_rbNuovoTotale.ToolTip"));
            this.m_rbNuovoTotale.UseVisualStyleBackColor = true;
            this.m_rbNuovoTotale.CheckedChanged += new System.EventHandler(this.m_rbNuovoTotale_CheckedChanged);
            // 
            // m_txtNuovoTotale
            // 
            resources.ApplyResources(this.m_txtNuovoTotale, "m_txtNuovoTotale");
            this.m_txtNuovoTotale.Name = "m_txtNuovoTotale";
            this.m_ttTool.SetToolTip(this.m_txtNuovoTotale, resources.GetString("m_txtNuovoTotale.ToolTip"));
            this.m_txtNuovoTotale.TextChanged += new System.EventHandler(this.m_txtNuovoTotale_TextChanged);
            // 
            // m_txtTempoSomma
            // 
            resources.ApplyResources(this.m_txtTempoSomma, "m_txtTempoSomma");
            this.m_txtTempoSomma.Name = "m_txtTempoSomma";
            this.m_ttTool.SetToolTip(this.m_txtTempoSomma, resources.GetString("m_txtTempoSomma.ToolTip"));
            this.m_txtTempoSomma.TextChanged += new System.EventHandler(this.m_txtTempoSomma_TextChanged);
            // 
            // m_txtTempoAttuale
            // 
            resources.ApplyResources(this.m_txtTempoAttuale, "m_txtTempoAttuale");
            this.m_txtTempoAttuale.Name = "m_txtTempoAttuale";
            // 
            // m_btnEsci
            // 
            resources.ApplyResources(this.m_btnEsci, "m_btnEsci");
            this.m_btnEsci.Name = "m_btnEsci";
            this.m_btnEsci.UseVisualStyleBackColor = true;
            this.m_btnEsci.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ImageList = this.m_ilTabImageList;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.m_cbPersona);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.m_gbGiornataLavorativa);
            this.tabPage1.Controls.Add(this.m_btnCarica);
            this.tabPage1.Controls.Add(this.m_dtDate);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.m_cbAttivitaItems);
            this.tabPage1.Controls.Add(this.m_btnEsci);
            this.tabPage1.Controls.Add(this.label2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_cbPersona
            // 
            this.m_cbPersona.FormattingEnabled = true;
            resources.ApplyResources(this.m_cbPersona, "m_cbPersona");
            this.m_cbPersona.Name = "m_cbPersona";
            this.m_cbPersona.SelectedIndexChanged += new System.EventHandler(this.m_cbPersona_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_gbGiornataLavorativa
            // 
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtNuovoTotale);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_btnAggiorna);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtDescrizione);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_rbNuovoTotale);
            this.m_gbGiornataLavorativa.Controls.Add(this.label4);
            this.m_gbGiornataLavorativa.Controls.Add(this.label3);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtTempoSomma);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_rbSomma);
            this.m_gbGiornataLavorativa.Controls.Add(this.m_txtTempoAttuale);
            resources.ApplyResources(this.m_gbGiornataLavorativa, "m_gbGiornataLavorativa");
            this.m_gbGiornataLavorativa.Name = "m_gbGiornataLavorativa";
            this.m_gbGiornataLavorativa.TabStop = false;
            // 
            // m_btnAggiorna
            // 
            resources.ApplyResources(this.m_btnAggiorna, "m_btnAggiorna");
            this.m_btnAggiorna.Name = "m_btnAggiorna";
            this.m_btnAggiorna.UseVisualStyleBackColor = true;
            this.m_btnAggiorna.Click += new System.EventHandler(this.m_btnAggiorna_Click);
            // 
            // m_txtDescrizione
            // 
            resources.ApplyResources(this.m_txtDescrizione, "m_txtDescrizione");
            this.m_txtDescrizione.Name = "m_txtDescrizione";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_btnCarica
            // 
            resources.ApplyResources(this.m_btnCarica, "m_btnCarica");
            this.m_btnCarica.Name = "m_btnCarica";
            this.m_btnCarica.UseVisualStyleBackColor = true;
            this.m_btnCarica.Click += new System.EventHandler(this.m_btnCarica_Click);
            // 
            // m_dtDate
            // 
            resources.ApplyResources(this.m_dtDate, "m_dtDate");
            this.m_dtDate.Name = "m_dtDate";
            this.m_dtDate.ValueChanged += new System.EventHandler(this.m_dtDate_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_cbAttivitaItems
            // 
            resources.ApplyResources(this.m_cbAttivitaItems, "m_cbAttivitaItems");
            this.m_cbAttivitaItems.FormattingEnabled = true;
            this.m_cbAttivitaItems.Name = "m_cbAttivitaItems";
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
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "FormInserimentoManuale";
            this.Load += new System.EventHandler(this.FormInserimentoManuale_Load);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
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
