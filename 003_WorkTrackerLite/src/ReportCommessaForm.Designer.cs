namespace WorkTrackerLite
{
    partial class ReportCommessaForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false per annullare.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportCommessaForm));
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_lblCommessa = new System.Windows.Forms.Label();
            this.m_cmbCommessa = new System.Windows.Forms.ComboBox();
            this.m_btnAggiorna = new System.Windows.Forms.Button();
            this.m_dtDataFine = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.m_dtDataInizio = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lvTimeRecords = new System.Windows.Forms.ListView();
            this.m_lvchRicavi = new System.Windows.Forms.ColumnHeader();
            this.m_lvchSpese = new System.Windows.Forms.ColumnHeader();
            this.m_lvchTotale = new System.Windows.Forms.ColumnHeader();
            this.m_btnCopiaProgetti = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.AccessibleDescription = null;
            this.m_btnOk.AccessibleName = null;
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.BackgroundImage = null;
            this.m_btnOk.Font = null;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleDescription = null;
            this.m_btnCancel.AccessibleName = null;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackgroundImage = null;
            this.m_btnCancel.Font = null;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.AccessibleDescription = null;
            this.m_btnPrint.AccessibleName = null;
            resources.ApplyResources(this.m_btnPrint, "m_btnPrint");
            this.m_btnPrint.BackgroundImage = null;
            this.m_btnPrint.Font = null;
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.UseVisualStyleBackColor = true;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_lblCommessa
            // 
            this.m_lblCommessa.AccessibleDescription = null;
            this.m_lblCommessa.AccessibleName = null;
            resources.ApplyResources(this.m_lblCommessa, "m_lblCommessa");
            this.m_lblCommessa.Font = null;
            this.m_lblCommessa.Name = "m_lblCommessa";
            // 
            // m_cmbCommessa
            // 
            this.m_cmbCommessa.AccessibleDescription = null;
            this.m_cmbCommessa.AccessibleName = null;
            resources.ApplyResources(this.m_cmbCommessa, "m_cmbCommessa");
            this.m_cmbCommessa.BackgroundImage = null;
            this.m_cmbCommessa.Font = null;
            this.m_cmbCommessa.FormattingEnabled = true;
            this.m_cmbCommessa.Name = "m_cmbCommessa";
            this.m_cmbCommessa.SelectedIndexChanged += new System.EventHandler(this.m_cmbCommessa_SelectedIndexChanged);
            // 
            // m_btnAggiorna
            // 
            this.m_btnAggiorna.AccessibleDescription = null;
            this.m_btnAggiorna.AccessibleName = null;
            resources.ApplyResources(this.m_btnAggiorna, "m_btnAggiorna");
            this.m_btnAggiorna.BackgroundImage = null;
            this.m_btnAggiorna.Font = null;
            this.m_btnAggiorna.Name = "m_btnAggiorna";
            this.m_btnAggiorna.UseVisualStyleBackColor = true;
            this.m_btnAggiorna.Click += new System.EventHandler(this.m_btnAggiorna_Click);
            // 
            // m_dtDataFine
            // 
            this.m_dtDataFine.AccessibleDescription = null;
            this.m_dtDataFine.AccessibleName = null;
            resources.ApplyResources(this.m_dtDataFine, "m_dtDataFine");
            this.m_dtDataFine.BackgroundImage = null;
            this.m_dtDataFine.CalendarFont = null;
            this.m_dtDataFine.CustomFormat = null;
            this.m_dtDataFine.Font = null;
            this.m_dtDataFine.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtDataFine.Name = "m_dtDataFine";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // m_dtDataInizio
            // 
            this.m_dtDataInizio.AccessibleDescription = null;
            this.m_dtDataInizio.AccessibleName = null;
            resources.ApplyResources(this.m_dtDataInizio, "m_dtDataInizio");
            this.m_dtDataInizio.BackgroundImage = null;
            this.m_dtDataInizio.CalendarFont = null;
            this.m_dtDataInizio.CustomFormat = null;
            this.m_dtDataInizio.Font = null;
            this.m_dtDataInizio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtDataInizio.Name = "m_dtDataInizio";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // m_lvTimeRecords
            // 
            this.m_lvTimeRecords.AccessibleDescription = null;
            this.m_lvTimeRecords.AccessibleName = null;
            resources.ApplyResources(this.m_lvTimeRecords, "m_lvTimeRecords");
            this.m_lvTimeRecords.BackgroundImage = null;
            this.m_lvTimeRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchRicavi,
            this.m_lvchSpese,
            this.m_lvchTotale});
            this.m_lvTimeRecords.Font = null;
            this.m_lvTimeRecords.FullRowSelect = true;
            this.m_lvTimeRecords.GridLines = true;
            this.m_lvTimeRecords.MultiSelect = false;
            this.m_lvTimeRecords.Name = "m_lvTimeRecords";
            this.m_lvTimeRecords.UseCompatibleStateImageBehavior = false;
            this.m_lvTimeRecords.View = System.Windows.Forms.View.Details;
            // 
            // m_lvchRicavi
            // 
            resources.ApplyResources(this.m_lvchRicavi, "m_lvchRicavi");
            // 
            // m_lvchSpese
            // 
            resources.ApplyResources(this.m_lvchSpese, "m_lvchSpese");
            // 
            // m_lvchTotale
            // 
            resources.ApplyResources(this.m_lvchTotale, "m_lvchTotale");
            // 
            // m_btnCopiaProgetti
            // 
            this.m_btnCopiaProgetti.AccessibleDescription = null;
            this.m_btnCopiaProgetti.AccessibleName = null;
            resources.ApplyResources(this.m_btnCopiaProgetti, "m_btnCopiaProgetti");
            this.m_btnCopiaProgetti.BackgroundImage = null;
            this.m_btnCopiaProgetti.Font = null;
            this.m_btnCopiaProgetti.Name = "m_btnCopiaProgetti";
            this.m_btnCopiaProgetti.UseVisualStyleBackColor = true;
            this.m_btnCopiaProgetti.Click += new System.EventHandler(this.m_btnCopiaProgetti_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ReportCommessaForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_btnCopiaProgetti);
            this.Controls.Add(this.m_lblCommessa);
            this.Controls.Add(this.m_cmbCommessa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btnPrint);
            this.Controls.Add(this.m_btnAggiorna);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_dtDataFine);
            this.Controls.Add(this.m_dtDataInizio);
            this.Controls.Add(this.m_lvTimeRecords);
            this.Font = null;
            this.Icon = null;
            this.Name = "ReportCommessaForm";
            this.Load += new System.EventHandler(this.ReportCommessaForm_Load);
            this.Controls.SetChildIndex(this.m_lvTimeRecords, 0);
            this.Controls.SetChildIndex(this.m_dtDataInizio, 0);
            this.Controls.SetChildIndex(this.m_dtDataFine, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.m_btnAggiorna, 0);
            this.Controls.SetChildIndex(this.m_btnPrint, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_cmbCommessa, 0);
            this.Controls.SetChildIndex(this.m_lblCommessa, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnCopiaProgetti, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Label m_lblCommessa;
        private System.Windows.Forms.ComboBox m_cmbCommessa;
        private System.Windows.Forms.Button m_btnAggiorna;
        private System.Windows.Forms.DateTimePicker m_dtDataFine;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker m_dtDataInizio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView m_lvTimeRecords;
        private System.Windows.Forms.ColumnHeader m_lvchRicavi;
        private System.Windows.Forms.ColumnHeader m_lvchSpese;
        private System.Windows.Forms.ColumnHeader m_lvchTotale;
        private System.Windows.Forms.Button m_btnCopiaProgetti;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox1;


    }
}
