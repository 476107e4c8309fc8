namespace WorkTrackerLite
{
    partial class FormAnalisiCommessa
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnalisiCommessa));
            this.m_cbCommessa = new System.Windows.Forms.ComboBox();
            this.m_lblIdCommessa = new System.Windows.Forms.Label();
            this.m_lblCliente = new System.Windows.Forms.Label();
            this.m_nupSpese = new System.Windows.Forms.NumericUpDown();
            this.m_nupCostiFissi = new System.Windows.Forms.NumericUpDown();
            this.m_nupImportoCommessa = new System.Windows.Forms.NumericUpDown();
            this.m_dtpDataFine = new System.Windows.Forms.DateTimePicker();
            this.m_dtpDataInizio = new System.Windows.Forms.DateTimePicker();
            this.m_lblSpese = new System.Windows.Forms.Label();
            this.m_lblCostiFissi = new System.Windows.Forms.Label();
            this.m_lblImportoCommessa = new System.Windows.Forms.Label();
            this.m_lblDataFine = new System.Windows.Forms.Label();
            this.m_lblDataInizio = new System.Windows.Forms.Label();
            this.m_nupSpesePersonale = new System.Windows.Forms.NumericUpDown();
            this.m_lblSpesePersonale = new System.Windows.Forms.Label();
            this.m_lblTotaleSpese = new System.Windows.Forms.Label();
            this.m_nupTotaleSpese = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.m_gbBilancioEconomico = new System.Windows.Forms.GroupBox();
            this.m_nupTotaleEconomico = new System.Windows.Forms.NumericUpDown();
            this.m_gbBilancioTemporale = new System.Windows.Forms.GroupBox();
            this.m_nupOraria = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.m_nupGiornaliera = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_nupTempiPrevisti = new System.Windows.Forms.NumericUpDown();
            this.m_nupTotaleTempi = new System.Windows.Forms.NumericUpDown();
            this.m_nupTempoImpiegato = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.m_lvProgetti = new System.Windows.Forms.ListView();
            this.m_lvchCodiceProgetto = new System.Windows.Forms.ColumnHeader();
            this.m_lvchGiorniPrevisti = new System.Windows.Forms.ColumnHeader();
            this.m_lvchGiorniLavorati = new System.Windows.Forms.ColumnHeader();
            this.m_lvchSpesaPrevista = new System.Windows.Forms.ColumnHeader();
            this.m_lvchSpesaReale = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lvAttività = new System.Windows.Forms.ListView();
            this.m_lvchAttivitaDescrizione = new System.Windows.Forms.ColumnHeader();
            this.m_lvchAttivitaGiorniPrevisti = new System.Windows.Forms.ColumnHeader();
            this.m_lvchAttivitaGiorniLavorati = new System.Windows.Forms.ColumnHeader();
            this.m_lvchAttivitaSpesaPrevista = new System.Windows.Forms.ColumnHeader();
            this.m_lvchAttivitaSpesaReale = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtCliente = new System.Windows.Forms.TextBox();
            this.m_btnCopiaProgetti = new System.Windows.Forms.Button();
            this.m_btnCopyAttivita = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupSpese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupCostiFissi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupImportoCommessa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupSpesePersonale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTotaleSpese)).BeginInit();
            this.m_gbBilancioEconomico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTotaleEconomico)).BeginInit();
            this.m_gbBilancioTemporale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupOraria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupGiornaliera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTempiPrevisti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTotaleTempi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTempoImpiegato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.AccessibleDescription = null;
            this.m_btnOk.AccessibleName = null;
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.BackgroundImage = null;
            this.m_btnOk.Font = null;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleDescription = null;
            this.m_btnCancel.AccessibleName = null;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackgroundImage = null;
            this.m_btnCancel.Font = null;
            // 
            // m_cbCommessa
            // 
            this.m_cbCommessa.AccessibleDescription = null;
            this.m_cbCommessa.AccessibleName = null;
            resources.ApplyResources(this.m_cbCommessa, "m_cbCommessa");
            this.m_cbCommessa.BackgroundImage = null;
            this.m_cbCommessa.Font = null;
            this.m_cbCommessa.FormattingEnabled = true;
            this.m_cbCommessa.Name = "m_cbCommessa";
            this.m_cbCommessa.Sorted = true;
            this.m_cbCommessa.SelectedIndexChanged += new System.EventHandler(this.m_cbCommessa_SelectedIndexChanged);
            // 
            // m_lblIdCommessa
            // 
            this.m_lblIdCommessa.AccessibleDescription = null;
            this.m_lblIdCommessa.AccessibleName = null;
            resources.ApplyResources(this.m_lblIdCommessa, "m_lblIdCommessa");
            this.m_lblIdCommessa.Font = null;
            this.m_lblIdCommessa.Name = "m_lblIdCommessa";
            // 
            // m_lblCliente
            // 
            this.m_lblCliente.AccessibleDescription = null;
            this.m_lblCliente.AccessibleName = null;
            resources.ApplyResources(this.m_lblCliente, "m_lblCliente");
            this.m_lblCliente.Font = null;
            this.m_lblCliente.Name = "m_lblCliente";
            // 
            // m_nupSpese
            // 
            this.m_nupSpese.AccessibleDescription = null;
            this.m_nupSpese.AccessibleName = null;
            resources.ApplyResources(this.m_nupSpese, "m_nupSpese");
            this.m_nupSpese.Font = null;
            this.m_nupSpese.ForeColor = System.Drawing.Color.DarkRed;
            this.m_nupSpese.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupSpese.Name = "m_nupSpese";
            // 
            // m_nupCostiFissi
            // 
            this.m_nupCostiFissi.AccessibleDescription = null;
            this.m_nupCostiFissi.AccessibleName = null;
            resources.ApplyResources(this.m_nupCostiFissi, "m_nupCostiFissi");
            this.m_nupCostiFissi.Font = null;
            this.m_nupCostiFissi.ForeColor = System.Drawing.Color.DarkRed;
            this.m_nupCostiFissi.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupCostiFissi.Name = "m_nupCostiFissi";
            // 
            // m_nupImportoCommessa
            // 
            this.m_nupImportoCommessa.AccessibleDescription = null;
            this.m_nupImportoCommessa.AccessibleName = null;
            resources.ApplyResources(this.m_nupImportoCommessa, "m_nupImportoCommessa");
            this.m_nupImportoCommessa.Font = null;
            this.m_nupImportoCommessa.ForeColor = System.Drawing.Color.ForestGreen;
            this.m_nupImportoCommessa.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupImportoCommessa.Name = "m_nupImportoCommessa";
            // 
            // m_dtpDataFine
            // 
            this.m_dtpDataFine.AccessibleDescription = null;
            this.m_dtpDataFine.AccessibleName = null;
            resources.ApplyResources(this.m_dtpDataFine, "m_dtpDataFine");
            this.m_dtpDataFine.BackgroundImage = null;
            this.m_dtpDataFine.CalendarFont = null;
            this.m_dtpDataFine.CustomFormat = null;
            this.m_dtpDataFine.Font = null;
            this.m_dtpDataFine.Name = "m_dtpDataFine";
            // 
            // m_dtpDataInizio
            // 
            this.m_dtpDataInizio.AccessibleDescription = null;
            this.m_dtpDataInizio.AccessibleName = null;
            resources.ApplyResources(this.m_dtpDataInizio, "m_dtpDataInizio");
            this.m_dtpDataInizio.BackgroundImage = null;
            this.m_dtpDataInizio.CalendarFont = null;
            this.m_dtpDataInizio.CustomFormat = null;
            this.m_dtpDataInizio.Font = null;
            this.m_dtpDataInizio.Name = "m_dtpDataInizio";
            // 
            // m_lblSpese
            // 
            this.m_lblSpese.AccessibleDescription = null;
            this.m_lblSpese.AccessibleName = null;
            resources.ApplyResources(this.m_lblSpese, "m_lblSpese");
            this.m_lblSpese.Font = null;
            this.m_lblSpese.Name = "m_lblSpese";
            // 
            // m_lblCostiFissi
            // 
            this.m_lblCostiFissi.AccessibleDescription = null;
            this.m_lblCostiFissi.AccessibleName = null;
            resources.ApplyResources(this.m_lblCostiFissi, "m_lblCostiFissi");
            this.m_lblCostiFissi.Font = null;
            this.m_lblCostiFissi.Name = "m_lblCostiFissi";
            // 
            // m_lblImportoCommessa
            // 
            this.m_lblImportoCommessa.AccessibleDescription = null;
            this.m_lblImportoCommessa.AccessibleName = null;
            resources.ApplyResources(this.m_lblImportoCommessa, "m_lblImportoCommessa");
            this.m_lblImportoCommessa.Font = null;
            this.m_lblImportoCommessa.Name = "m_lblImportoCommessa";
            // 
            // m_lblDataFine
            // 
            this.m_lblDataFine.AccessibleDescription = null;
            this.m_lblDataFine.AccessibleName = null;
            resources.ApplyResources(this.m_lblDataFine, "m_lblDataFine");
            this.m_lblDataFine.Font = null;
            this.m_lblDataFine.Name = "m_lblDataFine";
            // 
            // m_lblDataInizio
            // 
            this.m_lblDataInizio.AccessibleDescription = null;
            this.m_lblDataInizio.AccessibleName = null;
            resources.ApplyResources(this.m_lblDataInizio, "m_lblDataInizio");
            this.m_lblDataInizio.Font = null;
            this.m_lblDataInizio.Name = "m_lblDataInizio";
            // 
            // m_nupSpesePersonale
            // 
            this.m_nupSpesePersonale.AccessibleDescription = null;
            this.m_nupSpesePersonale.AccessibleName = null;
            resources.ApplyResources(this.m_nupSpesePersonale, "m_nupSpesePersonale");
            this.m_nupSpesePersonale.Font = null;
            this.m_nupSpesePersonale.ForeColor = System.Drawing.Color.DarkRed;
            this.m_nupSpesePersonale.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupSpesePersonale.Name = "m_nupSpesePersonale";
            // 
            // m_lblSpesePersonale
            // 
            this.m_lblSpesePersonale.AccessibleDescription = null;
            this.m_lblSpesePersonale.AccessibleName = null;
            resources.ApplyResources(this.m_lblSpesePersonale, "m_lblSpesePersonale");
            this.m_lblSpesePersonale.Font = null;
            this.m_lblSpesePersonale.Name = "m_lblSpesePersonale";
            // 
            // m_lblTotaleSpese
            // 
            this.m_lblTotaleSpese.AccessibleDescription = null;
            this.m_lblTotaleSpese.AccessibleName = null;
            resources.ApplyResources(this.m_lblTotaleSpese, "m_lblTotaleSpese");
            this.m_lblTotaleSpese.Font = null;
            this.m_lblTotaleSpese.Name = "m_lblTotaleSpese";
            // 
            // m_nupTotaleSpese
            // 
            this.m_nupTotaleSpese.AccessibleDescription = null;
            this.m_nupTotaleSpese.AccessibleName = null;
            resources.ApplyResources(this.m_nupTotaleSpese, "m_nupTotaleSpese");
            this.m_nupTotaleSpese.Font = null;
            this.m_nupTotaleSpese.ForeColor = System.Drawing.Color.DarkRed;
            this.m_nupTotaleSpese.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupTotaleSpese.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.m_nupTotaleSpese.Name = "m_nupTotaleSpese";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // m_gbBilancioEconomico
            // 
            this.m_gbBilancioEconomico.AccessibleDescription = null;
            this.m_gbBilancioEconomico.AccessibleName = null;
            resources.ApplyResources(this.m_gbBilancioEconomico, "m_gbBilancioEconomico");
            this.m_gbBilancioEconomico.BackgroundImage = null;
            this.m_gbBilancioEconomico.Controls.Add(this.m_nupTotaleEconomico);
            this.m_gbBilancioEconomico.Controls.Add(this.m_nupTotaleSpese);
            this.m_gbBilancioEconomico.Controls.Add(this.label1);
            this.m_gbBilancioEconomico.Controls.Add(this.m_lblCostiFissi);
            this.m_gbBilancioEconomico.Controls.Add(this.m_lblSpese);
            this.m_gbBilancioEconomico.Controls.Add(this.m_nupImportoCommessa);
            this.m_gbBilancioEconomico.Controls.Add(this.m_lblTotaleSpese);
            this.m_gbBilancioEconomico.Controls.Add(this.m_nupCostiFissi);
            this.m_gbBilancioEconomico.Controls.Add(this.m_nupSpesePersonale);
            this.m_gbBilancioEconomico.Controls.Add(this.m_lblImportoCommessa);
            this.m_gbBilancioEconomico.Controls.Add(this.m_nupSpese);
            this.m_gbBilancioEconomico.Controls.Add(this.m_lblSpesePersonale);
            this.m_gbBilancioEconomico.Font = null;
            this.m_gbBilancioEconomico.Name = "m_gbBilancioEconomico";
            this.m_gbBilancioEconomico.TabStop = false;
            // 
            // m_nupTotaleEconomico
            // 
            this.m_nupTotaleEconomico.AccessibleDescription = null;
            this.m_nupTotaleEconomico.AccessibleName = null;
            resources.ApplyResources(this.m_nupTotaleEconomico, "m_nupTotaleEconomico");
            this.m_nupTotaleEconomico.Font = null;
            this.m_nupTotaleEconomico.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupTotaleEconomico.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.m_nupTotaleEconomico.Name = "m_nupTotaleEconomico";
            // 
            // m_gbBilancioTemporale
            // 
            this.m_gbBilancioTemporale.AccessibleDescription = null;
            this.m_gbBilancioTemporale.AccessibleName = null;
            resources.ApplyResources(this.m_gbBilancioTemporale, "m_gbBilancioTemporale");
            this.m_gbBilancioTemporale.BackgroundImage = null;
            this.m_gbBilancioTemporale.Controls.Add(this.m_nupOraria);
            this.m_gbBilancioTemporale.Controls.Add(this.label8);
            this.m_gbBilancioTemporale.Controls.Add(this.m_nupGiornaliera);
            this.m_gbBilancioTemporale.Controls.Add(this.label6);
            this.m_gbBilancioTemporale.Controls.Add(this.label3);
            this.m_gbBilancioTemporale.Controls.Add(this.label4);
            this.m_gbBilancioTemporale.Controls.Add(this.m_nupTempiPrevisti);
            this.m_gbBilancioTemporale.Controls.Add(this.m_nupTotaleTempi);
            this.m_gbBilancioTemporale.Controls.Add(this.m_nupTempoImpiegato);
            this.m_gbBilancioTemporale.Controls.Add(this.label7);
            this.m_gbBilancioTemporale.Font = null;
            this.m_gbBilancioTemporale.Name = "m_gbBilancioTemporale";
            this.m_gbBilancioTemporale.TabStop = false;
            this.m_gbBilancioTemporale.Enter += new System.EventHandler(this.m_gbBilancioTemporale_Enter);
            // 
            // m_nupOraria
            // 
            this.m_nupOraria.AccessibleDescription = null;
            this.m_nupOraria.AccessibleName = null;
            resources.ApplyResources(this.m_nupOraria, "m_nupOraria");
            this.m_nupOraria.Font = null;
            this.m_nupOraria.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_nupOraria.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupOraria.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.m_nupOraria.Name = "m_nupOraria";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // m_nupGiornaliera
            // 
            this.m_nupGiornaliera.AccessibleDescription = null;
            this.m_nupGiornaliera.AccessibleName = null;
            resources.ApplyResources(this.m_nupGiornaliera, "m_nupGiornaliera");
            this.m_nupGiornaliera.Font = null;
            this.m_nupGiornaliera.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_nupGiornaliera.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupGiornaliera.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.m_nupGiornaliera.Name = "m_nupGiornaliera";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // m_nupTempiPrevisti
            // 
            this.m_nupTempiPrevisti.AccessibleDescription = null;
            this.m_nupTempiPrevisti.AccessibleName = null;
            resources.ApplyResources(this.m_nupTempiPrevisti, "m_nupTempiPrevisti");
            this.m_nupTempiPrevisti.Font = null;
            this.m_nupTempiPrevisti.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_nupTempiPrevisti.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupTempiPrevisti.Name = "m_nupTempiPrevisti";
            // 
            // m_nupTotaleTempi
            // 
            this.m_nupTotaleTempi.AccessibleDescription = null;
            this.m_nupTotaleTempi.AccessibleName = null;
            resources.ApplyResources(this.m_nupTotaleTempi, "m_nupTotaleTempi");
            this.m_nupTotaleTempi.Font = null;
            this.m_nupTotaleTempi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_nupTotaleTempi.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupTotaleTempi.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.m_nupTotaleTempi.Name = "m_nupTotaleTempi";
            // 
            // m_nupTempoImpiegato
            // 
            this.m_nupTempoImpiegato.AccessibleDescription = null;
            this.m_nupTempoImpiegato.AccessibleName = null;
            resources.ApplyResources(this.m_nupTempoImpiegato, "m_nupTempoImpiegato");
            this.m_nupTempoImpiegato.Font = null;
            this.m_nupTempoImpiegato.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_nupTempoImpiegato.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupTempoImpiegato.Name = "m_nupTempoImpiegato";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // m_lvProgetti
            // 
            this.m_lvProgetti.AccessibleDescription = null;
            this.m_lvProgetti.AccessibleName = null;
            resources.ApplyResources(this.m_lvProgetti, "m_lvProgetti");
            this.m_lvProgetti.BackgroundImage = null;
            this.m_lvProgetti.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchCodiceProgetto,
            this.m_lvchGiorniPrevisti,
            this.m_lvchGiorniLavorati,
            this.m_lvchSpesaPrevista,
            this.m_lvchSpesaReale});
            this.m_lvProgetti.Font = null;
            this.m_lvProgetti.FullRowSelect = true;
            this.m_lvProgetti.GridLines = true;
            this.m_lvProgetti.MultiSelect = false;
            this.m_lvProgetti.Name = "m_lvProgetti";
            this.m_lvProgetti.UseCompatibleStateImageBehavior = false;
            this.m_lvProgetti.View = System.Windows.Forms.View.Details;
            this.m_lvProgetti.SelectedIndexChanged += new System.EventHandler(this.m_lvProgetti_SelectedIndexChanged);
            // 
            // m_lvchCodiceProgetto
            // 
            resources.ApplyResources(this.m_lvchCodiceProgetto, "m_lvchCodiceProgetto");
            // 
            // m_lvchGiorniPrevisti
            // 
            resources.ApplyResources(this.m_lvchGiorniPrevisti, "m_lvchGiorniPrevisti");
            // 
            // m_lvchGiorniLavorati
            // 
            resources.ApplyResources(this.m_lvchGiorniLavorati, "m_lvchGiorniLavorati");
            // 
            // m_lvchSpesaPrevista
            // 
            resources.ApplyResources(this.m_lvchSpesaPrevista, "m_lvchSpesaPrevista");
            // 
            // m_lvchSpesaReale
            // 
            resources.ApplyResources(this.m_lvchSpesaReale, "m_lvchSpesaReale");
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // m_lvAttività
            // 
            this.m_lvAttività.AccessibleDescription = null;
            this.m_lvAttività.AccessibleName = null;
            resources.ApplyResources(this.m_lvAttività, "m_lvAttività");
            this.m_lvAttività.BackgroundImage = null;
            this.m_lvAttività.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchAttivitaDescrizione,
            this.m_lvchAttivitaGiorniPrevisti,
            this.m_lvchAttivitaGiorniLavorati,
            this.m_lvchAttivitaSpesaPrevista,
            this.m_lvchAttivitaSpesaReale});
            this.m_lvAttività.Font = null;
            this.m_lvAttività.FullRowSelect = true;
            this.m_lvAttività.GridLines = true;
            this.m_lvAttività.MultiSelect = false;
            this.m_lvAttività.Name = "m_lvAttività";
            this.m_lvAttività.UseCompatibleStateImageBehavior = false;
            this.m_lvAttività.View = System.Windows.Forms.View.Details;
            this.m_lvAttività.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvAttività_MouseDoubleClick);
            this.m_lvAttività.SelectedIndexChanged += new System.EventHandler(this.m_lvAttività_SelectedIndexChanged);
            this.m_lvAttività.DoubleClick += new System.EventHandler(this.m_lvAttività_DoubleClick);
            // 
            // m_lvchAttivitaDescrizione
            // 
            resources.ApplyResources(this.m_lvchAttivitaDescrizione, "m_lvchAttivitaDescrizione");
            // 
            // m_lvchAttivitaGiorniPrevisti
            // 
            resources.ApplyResources(this.m_lvchAttivitaGiorniPrevisti, "m_lvchAttivitaGiorniPrevisti");
            // 
            // m_lvchAttivitaGiorniLavorati
            // 
            resources.ApplyResources(this.m_lvchAttivitaGiorniLavorati, "m_lvchAttivitaGiorniLavorati");
            // 
            // m_lvchAttivitaSpesaPrevista
            // 
            resources.ApplyResources(this.m_lvchAttivitaSpesaPrevista, "m_lvchAttivitaSpesaPrevista");
            // 
            // m_lvchAttivitaSpesaReale
            // 
            resources.ApplyResources(this.m_lvchAttivitaSpesaReale, "m_lvchAttivitaSpesaReale");
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // m_txtCliente
            // 
            this.m_txtCliente.AccessibleDescription = null;
            this.m_txtCliente.AccessibleName = null;
            resources.ApplyResources(this.m_txtCliente, "m_txtCliente");
            this.m_txtCliente.BackgroundImage = null;
            this.m_txtCliente.Font = null;
            this.m_txtCliente.Name = "m_txtCliente";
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
            // m_btnCopyAttivita
            // 
            this.m_btnCopyAttivita.AccessibleDescription = null;
            this.m_btnCopyAttivita.AccessibleName = null;
            resources.ApplyResources(this.m_btnCopyAttivita, "m_btnCopyAttivita");
            this.m_btnCopyAttivita.BackgroundImage = null;
            this.m_btnCopyAttivita.Font = null;
            this.m_btnCopyAttivita.Name = "m_btnCopyAttivita";
            this.m_btnCopyAttivita.UseVisualStyleBackColor = true;
            this.m_btnCopyAttivita.Click += new System.EventHandler(this.m_btnCopyAttivita_Click);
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
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // FormAnalisiCommessa
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_btnCopiaProgetti);
            this.Controls.Add(this.m_btnCopyAttivita);
            this.Controls.Add(this.m_txtCliente);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_lvAttività);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_lvProgetti);
            this.Controls.Add(this.m_gbBilancioTemporale);
            this.Controls.Add(this.m_gbBilancioEconomico);
            this.Controls.Add(this.m_lblCliente);
            this.Controls.Add(this.m_dtpDataFine);
            this.Controls.Add(this.m_dtpDataInizio);
            this.Controls.Add(this.m_lblDataFine);
            this.Controls.Add(this.m_lblDataInizio);
            this.Controls.Add(this.m_cbCommessa);
            this.Controls.Add(this.m_lblIdCommessa);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = null;
            this.Name = "FormAnalisiCommessa";
            this.Load += new System.EventHandler(this.FormAnalisiCommessa_Load);
            this.Controls.SetChildIndex(this.m_lblIdCommessa, 0);
            this.Controls.SetChildIndex(this.m_cbCommessa, 0);
            this.Controls.SetChildIndex(this.m_lblDataInizio, 0);
            this.Controls.SetChildIndex(this.m_lblDataFine, 0);
            this.Controls.SetChildIndex(this.m_dtpDataInizio, 0);
            this.Controls.SetChildIndex(this.m_dtpDataFine, 0);
            this.Controls.SetChildIndex(this.m_lblCliente, 0);
            this.Controls.SetChildIndex(this.m_gbBilancioEconomico, 0);
            this.Controls.SetChildIndex(this.m_gbBilancioTemporale, 0);
            this.Controls.SetChildIndex(this.m_lvProgetti, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.m_lvAttività, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_txtCliente, 0);
            this.Controls.SetChildIndex(this.m_btnCopyAttivita, 0);
            this.Controls.SetChildIndex(this.m_btnCopiaProgetti, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_nupSpese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupCostiFissi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupImportoCommessa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupSpesePersonale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTotaleSpese)).EndInit();
            this.m_gbBilancioEconomico.ResumeLayout(false);
            this.m_gbBilancioEconomico.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTotaleEconomico)).EndInit();
            this.m_gbBilancioTemporale.ResumeLayout(false);
            this.m_gbBilancioTemporale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupOraria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupGiornaliera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTempiPrevisti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTotaleTempi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupTempoImpiegato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox m_cbCommessa;
        private System.Windows.Forms.Label m_lblIdCommessa;
        private System.Windows.Forms.Label m_lblCliente;
        private System.Windows.Forms.NumericUpDown m_nupSpese;
        private System.Windows.Forms.NumericUpDown m_nupCostiFissi;
        private System.Windows.Forms.NumericUpDown m_nupImportoCommessa;
        private System.Windows.Forms.DateTimePicker m_dtpDataFine;
        private System.Windows.Forms.DateTimePicker m_dtpDataInizio;
        private System.Windows.Forms.Label m_lblSpese;
        private System.Windows.Forms.Label m_lblCostiFissi;
        private System.Windows.Forms.Label m_lblImportoCommessa;
        private System.Windows.Forms.Label m_lblDataFine;
        private System.Windows.Forms.Label m_lblDataInizio;
        private System.Windows.Forms.NumericUpDown m_nupSpesePersonale;
        private System.Windows.Forms.Label m_lblSpesePersonale;
        private System.Windows.Forms.Label m_lblTotaleSpese;
        private System.Windows.Forms.NumericUpDown m_nupTotaleSpese;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox m_gbBilancioEconomico;
        private System.Windows.Forms.NumericUpDown m_nupTotaleEconomico;
        private System.Windows.Forms.GroupBox m_gbBilancioTemporale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown m_nupTempiPrevisti;
        private System.Windows.Forms.NumericUpDown m_nupTotaleTempi;
        private System.Windows.Forms.NumericUpDown m_nupTempoImpiegato;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListView m_lvProgetti;
        private System.Windows.Forms.ColumnHeader m_lvchCodiceProgetto;
        private System.Windows.Forms.ColumnHeader m_lvchGiorniPrevisti;
        private System.Windows.Forms.ColumnHeader m_lvchGiorniLavorati;
        private System.Windows.Forms.ColumnHeader m_lvchSpesaPrevista;
        private System.Windows.Forms.ColumnHeader m_lvchSpesaReale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView m_lvAttività;
        private System.Windows.Forms.ColumnHeader m_lvchAttivitaDescrizione;
        private System.Windows.Forms.ColumnHeader m_lvchAttivitaGiorniPrevisti;
        private System.Windows.Forms.ColumnHeader m_lvchAttivitaGiorniLavorati;
        private System.Windows.Forms.ColumnHeader m_lvchAttivitaSpesaPrevista;
        private System.Windows.Forms.ColumnHeader m_lvchAttivitaSpesaReale;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox m_txtCliente;
        private System.Windows.Forms.Button m_btnCopyAttivita;
        private System.Windows.Forms.Button m_btnCopiaProgetti;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown m_nupGiornaliera;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown m_nupOraria;
    }
}
