namespace WorkTrackerLite
{
    partial class CtrlRetribuzioniControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlRetribuzioniControl));
            this.m_ckbIsCurrentRetribuzione = new System.Windows.Forms.CheckBox();
            this.m_dtpDataFine = new System.Windows.Forms.DateTimePicker();
            this.m_dtpDataInizio = new System.Windows.Forms.DateTimePicker();
            this.m_nupRetribuzioneOraria = new System.Windows.Forms.NumericUpDown();
            this.m_lblDataFine = new System.Windows.Forms.Label();
            this.m_lblDataInizio = new System.Windows.Forms.Label();
            this.m_lblRetribuzioneOraria = new System.Windows.Forms.Label();
            this.m_lblEuro = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupRetribuzioneOraria)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ckbIsCurrentRetribuzione
            // 
            resources.ApplyResources(this.m_ckbIsCurrentRetribuzione, "m_ckbIsCurrentRetribuzione");
            this.m_ckbIsCurrentRetribuzione.Name = "m_ckbIsCurrentRetribuzione";
            this.m_ckbIsCurrentRetribuzione.UseVisualStyleBackColor = true;
            this.m_ckbIsCurrentRetribuzione.CheckedChanged += new System.EventHandler(this.m_ckbIsCurrentRetribuzione_CheckedChanged);
            // 
            // m_dtpDataFine
            // 
            resources.ApplyResources(this.m_dtpDataFine, "m_dtpDataFine");
            this.m_dtpDataFine.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpDataFine.Name = "m_dtpDataFine";
            this.m_dtpDataFine.ValueChanged += new System.EventHandler(this.m_dtpDataFine_ValueChanged);
            // 
            // m_dtpDataInizio
            // 
            resources.ApplyResources(this.m_dtpDataInizio, "m_dtpDataInizio");
            this.m_dtpDataInizio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_dtpDataInizio.Name = "m_dtpDataInizio";
            this.m_dtpDataInizio.ValueChanged += new System.EventHandler(this.m_dtpDataInizio_ValueChanged);
            // 
            // m_nupRetribuzioneOraria
            // 
            resources.ApplyResources(this.m_nupRetribuzioneOraria, "m_nupRetribuzioneOraria");
            this.m_nupRetribuzioneOraria.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.m_nupRetribuzioneOraria.Name = "m_nupRetribuzioneOraria";
            this.m_nupRetribuzioneOraria.ValueChanged += new System.EventHandler(this.m_nupRetribuzioneOraria_ValueChanged);
            // 
            // m_lblDataFine
            // 
            resources.ApplyResources(this.m_lblDataFine, "m_lblDataFine");
            this.m_lblDataFine.Name = "m_lblDataFine";
            // 
            // m_lblDataInizio
            // 
            resources.ApplyResources(this.m_lblDataInizio, "m_lblDataInizio");
            this.m_lblDataInizio.Name = "m_lblDataInizio";
            // 
            // m_lblRetribuzioneOraria
            // 
            resources.ApplyResources(this.m_lblRetribuzioneOraria, "m_lblRetribuzioneOraria");
            this.m_lblRetribuzioneOraria.Name = "m_lblRetribuzioneOraria";
            // 
            // m_lblEuro
            // 
            resources.ApplyResources(this.m_lblEuro, "m_lblEuro");
            this.m_lblEuro.Name = "m_lblEuro";
            // 
            // CtrlRetribuzioniControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lblEuro);
            this.Controls.Add(this.m_ckbIsCurrentRetribuzione);
            this.Controls.Add(this.m_dtpDataFine);
            this.Controls.Add(this.m_dtpDataInizio);
            this.Controls.Add(this.m_nupRetribuzioneOraria);
            this.Controls.Add(this.m_lblDataFine);
            this.Controls.Add(this.m_lblDataInizio);
            this.Controls.Add(this.m_lblRetribuzioneOraria);
            this.Name = "CtrlRetribuzioniControl";
            ((System.ComponentModel.ISupportInitialize)(this.m_nupRetribuzioneOraria)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox m_ckbIsCurrentRetribuzione;
        private System.Windows.Forms.DateTimePicker m_dtpDataFine;
        private System.Windows.Forms.DateTimePicker m_dtpDataInizio;
        private System.Windows.Forms.NumericUpDown m_nupRetribuzioneOraria;
        private System.Windows.Forms.Label m_lblDataFine;
        private System.Windows.Forms.Label m_lblDataInizio;
        private System.Windows.Forms.Label m_lblRetribuzioneOraria;
        private System.Windows.Forms.Label m_lblEuro;
    }
}
