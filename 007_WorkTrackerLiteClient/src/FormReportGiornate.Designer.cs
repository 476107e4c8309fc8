namespace WorkTrackerLiteClient
{
    partial class FormReportGiornate
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportGiornate));
            this.m_cbCommesse = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtDataInizio = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.m_dtDataFine = new System.Windows.Forms.DateTimePicker();
            this.m_lvTimeRecords = new System.Windows.Forms.ListView();
            this.m_lvchAttivita = new System.Windows.Forms.ColumnHeader();
            this.m_lvchData = new System.Windows.Forms.ColumnHeader();
            this.m_lvchOre = new System.Windows.Forms.ColumnHeader();
            this.m_lvchDescrizione = new System.Windows.Forms.ColumnHeader();
            this.m_btnAggiorna = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_chkDecimals = new System.Windows.Forms.CheckBox();
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_tpTimeRecords = new System.Windows.Forms.TabPage();
            this.m_tpActivityTotals = new System.Windows.Forms.TabPage();
            this.m_lvActivityTotals = new System.Windows.Forms.ListView();
            this.m_lvchActivityTotalsActivity = new System.Windows.Forms.ColumnHeader();
            this.m_lvchActivityTotalsTime = new System.Windows.Forms.ColumnHeader();
            this.m_tpDayTotals = new System.Windows.Forms.TabPage();
            this.m_lvDayTotals = new System.Windows.Forms.ListView();
            this.m_lvchTimeTotalsDate = new System.Windows.Forms.ColumnHeader();
            this.m_lvchTimeTotalsTime = new System.Windows.Forms.ColumnHeader();
            this.m_txtTimeTotal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtDayTotal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cbProgetto = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cbAttivita = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_btnClear = new System.Windows.Forms.Button();
            this.m_tabControl.SuspendLayout();
            this.m_tpTimeRecords.SuspendLayout();
            this.m_tpActivityTotals.SuspendLayout();
            this.m_tpDayTotals.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // m_cbCommesse
            // 
            this.m_cbCommesse.FormattingEnabled = true;
            resources.ApplyResources(this.m_cbCommesse, "m_cbCommesse");
            this.m_cbCommesse.Name = "m_cbCommesse";
            this.m_cbCommesse.SelectedIndexChanged += new System.EventHandler(this.m_cbCommesse_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_dtDataInizio
            // 
            this.m_dtDataInizio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.m_dtDataInizio, "m_dtDataInizio");
            this.m_dtDataInizio.Name = "m_dtDataInizio";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_dtDataFine
            // 
            this.m_dtDataFine.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.m_dtDataFine, "m_dtDataFine");
            this.m_dtDataFine.Name = "m_dtDataFine";
            // 
            // m_lvTimeRecords
            // 
            this.m_lvTimeRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchAttivita,
            this.m_lvchData,
            this.m_lvchOre,
            this.m_lvchDescrizione});
            resources.ApplyResources(this.m_lvTimeRecords, "m_lvTimeRecords");
            this.m_lvTimeRecords.FullRowSelect = true;
            this.m_lvTimeRecords.GridLines = true;
            this.m_lvTimeRecords.MultiSelect = false;
            this.m_lvTimeRecords.Name = "m_lvTimeRecords";
            this.m_lvTimeRecords.UseCompatibleStateImageBehavior = false;
            this.m_lvTimeRecords.View = System.Windows.Forms.View.Details;
            this.m_lvTimeRecords.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvTimeRecords_ColumnClick);
            // 
            // m_lvchAttivita
            // 
            resources.ApplyResources(this.m_lvchAttivita, "m_lvchAttivita");
            // 
            // m_lvchData
            // 
            resources.ApplyResources(this.m_lvchData, "m_lvchData");
            // 
            // m_lvchOre
            // 
            resources.ApplyResources(this.m_lvchOre, "m_lvchOre");
            // 
            // m_lvchDescrizione
            // 
            resources.ApplyResources(this.m_lvchDescrizione, "m_lvchDescrizione");
            // 
            // m_btnAggiorna
            // 
            resources.ApplyResources(this.m_btnAggiorna, "m_btnAggiorna");
            this.m_btnAggiorna.Image = global::WorkTrackerLiteClient.Properties.Resources.tool_clipboard;
            this.m_btnAggiorna.Name = "m_btnAggiorna";
            this.m_btnAggiorna.UseVisualStyleBackColor = true;
            this.m_btnAggiorna.Click += new System.EventHandler(this.m_btnAggiorna_Click);
            // 
            // m_btnPrint
            // 
            resources.ApplyResources(this.m_btnPrint, "m_btnPrint");
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.UseVisualStyleBackColor = true;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_chkDecimals
            // 
            resources.ApplyResources(this.m_chkDecimals, "m_chkDecimals");
            this.m_chkDecimals.Name = "m_chkDecimals";
            this.m_chkDecimals.UseVisualStyleBackColor = true;
            // 
            // m_tabControl
            // 
            resources.ApplyResources(this.m_tabControl, "m_tabControl");
            this.m_tabControl.Controls.Add(this.m_tpTimeRecords);
            this.m_tabControl.Controls.Add(this.m_tpActivityTotals);
            this.m_tabControl.Controls.Add(this.m_tpDayTotals);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.SelectedIndexChanged += new System.EventHandler(this.m_tabControl_SelectedIndexChanged);
            // 
            // m_tpTimeRecords
            // 
            this.m_tpTimeRecords.Controls.Add(this.m_lvTimeRecords);
            resources.ApplyResources(this.m_tpTimeRecords, "m_tpTimeRecords");
            this.m_tpTimeRecords.Name = "m_tpTimeRecords";
            this.m_tpTimeRecords.UseVisualStyleBackColor = true;
            // 
            // m_tpActivityTotals
            // 
            this.m_tpActivityTotals.Controls.Add(this.m_lvActivityTotals);
            resources.ApplyResources(this.m_tpActivityTotals, "m_tpActivityTotals");
            this.m_tpActivityTotals.Name = "m_tpActivityTotals";
            this.m_tpActivityTotals.UseVisualStyleBackColor = true;
            // 
            // m_lvActivityTotals
            // 
            this.m_lvActivityTotals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchActivityTotalsActivity,
            this.m_lvchActivityTotalsTime});
            resources.ApplyResources(this.m_lvActivityTotals, "m_lvActivityTotals");
            this.m_lvActivityTotals.FullRowSelect = true;
            this.m_lvActivityTotals.GridLines = true;
            this.m_lvActivityTotals.MultiSelect = false;
            this.m_lvActivityTotals.Name = "m_lvActivityTotals";
            this.m_lvActivityTotals.UseCompatibleStateImageBehavior = false;
            this.m_lvActivityTotals.View = System.Windows.Forms.View.Details;
            this.m_lvActivityTotals.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvActivityTotals_ColumnClick);
            // 
            // m_lvchActivityTotalsActivity
            // 
            resources.ApplyResources(this.m_lvchActivityTotalsActivity, "m_lvchActivityTotalsActivity");
            // 
            // m_lvchActivityTotalsTime
            // 
            resources.ApplyResources(this.m_lvchActivityTotalsTime, "m_lvchActivityTotalsTime");
            // 
            // m_tpDayTotals
            // 
            this.m_tpDayTotals.Controls.Add(this.m_lvDayTotals);
            resources.ApplyResources(this.m_tpDayTotals, "m_tpDayTotals");
            this.m_tpDayTotals.Name = "m_tpDayTotals";
            this.m_tpDayTotals.UseVisualStyleBackColor = true;
            // 
            // m_lvDayTotals
            // 
            this.m_lvDayTotals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchTimeTotalsDate,
            this.m_lvchTimeTotalsTime});
            resources.ApplyResources(this.m_lvDayTotals, "m_lvDayTotals");
            this.m_lvDayTotals.FullRowSelect = true;
            this.m_lvDayTotals.GridLines = true;
            this.m_lvDayTotals.MultiSelect = false;
            this.m_lvDayTotals.Name = "m_lvDayTotals";
            this.m_lvDayTotals.UseCompatibleStateImageBehavior = false;
            this.m_lvDayTotals.View = System.Windows.Forms.View.Details;
            this.m_lvDayTotals.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvDayTotals_ColumnClick);
            // 
            // m_lvchTimeTotalsDate
            // 
            resources.ApplyResources(this.m_lvchTimeTotalsDate, "m_lvchTimeTotalsDate");
            // 
            // m_lvchTimeTotalsTime
            // 
            resources.ApplyResources(this.m_lvchTimeTotalsTime, "m_lvchTimeTotalsTime");
            // 
            // m_txtTimeTotal
            // 
            resources.ApplyResources(this.m_txtTimeTotal, "m_txtTimeTotal");
            this.m_txtTimeTotal.Name = "m_txtTimeTotal";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_txtDayTotal
            // 
            resources.ApplyResources(this.m_txtDayTotal, "m_txtDayTotal");
            this.m_txtDayTotal.Name = "m_txtDayTotal";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_cbProgetto
            // 
            resources.ApplyResources(this.m_cbProgetto, "m_cbProgetto");
            this.m_cbProgetto.FormattingEnabled = true;
            this.m_cbProgetto.Name = "m_cbProgetto";
            this.m_cbProgetto.SelectedIndexChanged += new System.EventHandler(this.m_cbProgetto_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_cbAttivita
            // 
            resources.ApplyResources(this.m_cbAttivita, "m_cbAttivita");
            this.m_cbAttivita.FormattingEnabled = true;
            this.m_cbAttivita.Name = "m_cbAttivita";
            this.m_cbAttivita.SelectedIndexChanged += new System.EventHandler(this.m_cbAttivita_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // m_btnClear
            // 
            resources.ApplyResources(this.m_btnClear, "m_btnClear");
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.UseVisualStyleBackColor = true;
            this.m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnClear);
            this.Controls.Add(this.m_cbAttivita);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.m_cbProgetto);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_txtTimeTotal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_txtDayTotal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_tabControl);
            this.Controls.Add(this.m_chkDecimals);
            this.Controls.Add(this.m_btnPrint);
            this.Controls.Add(this.m_btnAggiorna);
            this.Controls.Add(this.m_dtDataFine);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_dtDataInizio);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_cbCommesse);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FormReportGiornate";
            this.Load += new System.EventHandler(this.FormReportGiornate_Load);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.m_cbCommesse, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.m_dtDataInizio, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.m_dtDataFine, 0);
            this.Controls.SetChildIndex(this.m_btnAggiorna, 0);
            this.Controls.SetChildIndex(this.m_btnPrint, 0);
            this.Controls.SetChildIndex(this.m_chkDecimals, 0);
            this.Controls.SetChildIndex(this.m_tabControl, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.m_txtDayTotal, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.m_txtTimeTotal, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.m_cbProgetto, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.m_cbAttivita, 0);
            this.Controls.SetChildIndex(this.m_btnClear, 0);
            this.m_tabControl.ResumeLayout(false);
            this.m_tpTimeRecords.ResumeLayout(false);
            this.m_tpActivityTotals.ResumeLayout(false);
            this.m_tpDayTotals.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox m_cbCommesse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker m_dtDataInizio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker m_dtDataFine;
        private System.Windows.Forms.ListView m_lvTimeRecords;
        private System.Windows.Forms.ColumnHeader m_lvchAttivita;
        private System.Windows.Forms.ColumnHeader m_lvchData;
        private System.Windows.Forms.ColumnHeader m_lvchOre;
        private System.Windows.Forms.ColumnHeader m_lvchDescrizione;
        private System.Windows.Forms.Button m_btnAggiorna;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.CheckBox m_chkDecimals;
        private System.Windows.Forms.TabControl m_tabControl;
        private System.Windows.Forms.TabPage m_tpTimeRecords;
        private System.Windows.Forms.TabPage m_tpActivityTotals;
        private System.Windows.Forms.ListView m_lvActivityTotals;
        private System.Windows.Forms.ColumnHeader m_lvchActivityTotalsActivity;
        private System.Windows.Forms.ColumnHeader m_lvchActivityTotalsTime;
        private System.Windows.Forms.TabPage m_tpDayTotals;
        private System.Windows.Forms.ListView m_lvDayTotals;
        private System.Windows.Forms.ColumnHeader m_lvchTimeTotalsDate;
        private System.Windows.Forms.ColumnHeader m_lvchTimeTotalsTime;
        private System.Windows.Forms.TextBox m_txtTimeTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_txtDayTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox m_cbProgetto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox m_cbAttivita;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button m_btnClear;

        #region Campi

        private double m_dOre = 0;
        private int m_iMinutiTot = 0;
        #endregion

        #region Proprietà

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
        #endregion
    }
}
