namespace WorkTrackerLiteClient
{
    partial class MIVONEXFormWTLClient
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.NotifyIcon m_niWorkTrackerLiteClient;
        private System.Windows.Forms.Label m_lblNome;
        private System.Windows.Forms.Button m_btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem comandiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem segnalazioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opzioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_miAbilitaAutoRun;
        private System.Windows.Forms.ToolStripMenuItem opzioniToolStripMenuItem1;
        private System.Windows.Forms.ErrorProvider m_epErrorProvider;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem reportGiornateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adminToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_miGuida;
        private System.Windows.Forms.LinkLabel m_llActivatePro;
        private System.Windows.Forms.ToolStripMenuItem m_miActivatePRO;
        private System.Windows.Forms.ToolStripMenuItem dbConnectionToolStripMenuItem;
        private System.Windows.Forms.ComboBox m_cbAttivita;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox m_cbCommesse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox m_cbProgetto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox m_gbGiornataLavorativa;
        private System.Windows.Forms.TextBox m_txtNuovoTotale;
        private System.Windows.Forms.Button m_btnAggiorna;
        private System.Windows.Forms.TextBox m_txtDescrizione;
        private System.Windows.Forms.RadioButton m_rbNuovoTotale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtTempoSomma;
        private System.Windows.Forms.RadioButton m_rbSomma;
        private System.Windows.Forms.TextBox m_txtTempoAttuale;
        private System.Windows.Forms.Button m_btnCarica;
        private System.Windows.Forms.DateTimePicker m_dtDate;
        private System.Windows.Forms.Label label6;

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

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MIVONEXFormWTLClient));
            this.m_niWorkTrackerLiteClient = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_lblNome = new System.Windows.Forms.Label();
            this.m_btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.comandiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opzioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miAbilitaAutoRun = new System.Windows.Forms.ToolStripMenuItem();
            this.opzioniToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportGiornateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dbConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miActivatePRO = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miGuida = new System.Windows.Forms.ToolStripMenuItem();
            this.segnalazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.m_epErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_llActivatePro = new System.Windows.Forms.LinkLabel();
            this.m_cbAttivita = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_cbCommesse = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cbProgetto = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_gbGiornataLavorativa = new System.Windows.Forms.GroupBox();
            this.m_txtNuovoTotale = new System.Windows.Forms.TextBox();
            this.m_btnAggiorna = new System.Windows.Forms.Button();
            this.m_txtDescrizione = new System.Windows.Forms.TextBox();
            this.m_rbNuovoTotale = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtTempoSomma = new System.Windows.Forms.TextBox();
            this.m_rbSomma = new System.Windows.Forms.RadioButton();
            this.m_txtTempoAttuale = new System.Windows.Forms.TextBox();
            this.m_btnCarica = new System.Windows.Forms.Button();
            this.m_dtDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).BeginInit();
            this.m_gbGiornataLavorativa.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_niWorkTrackerLiteClient
            // 
            resources.ApplyResources(this.m_niWorkTrackerLiteClient, "m_niWorkTrackerLiteClient");
            this.m_niWorkTrackerLiteClient.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_niWorkTrackerLiteClient_MouseClick);
            this.m_niWorkTrackerLiteClient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_niWorkTrackerLiteClient_MouseDoubleClick);
            // 
            // m_lblNome
            // 
            resources.ApplyResources(this.m_lblNome, "m_lblNome");
            this.m_lblNome.Name = "m_lblNome";
            // 
            // m_btnExit
            // 
            resources.ApplyResources(this.m_btnExit, "m_btnExit");
            this.m_btnExit.Image = global::WorkTrackerLiteClient.Properties.Resources.exit;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::WorkTrackerLiteClient.Properties.Resources.fologomini;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comandiToolStripMenuItem,
            this.opzioniToolStripMenuItem,
            this.toolStripMenuItem1});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // comandiToolStripMenuItem
            // 
            this.comandiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.esciToolStripMenuItem});
            this.comandiToolStripMenuItem.Name = "comandiToolStripMenuItem";
            resources.ApplyResources(this.comandiToolStripMenuItem, "comandiToolStripMenuItem");
            // 
            // esciToolStripMenuItem
            // 
            resources.ApplyResources(this.esciToolStripMenuItem, "esciToolStripMenuItem");
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // opzioniToolStripMenuItem
            // 
            this.opzioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miAbilitaAutoRun,
            this.opzioniToolStripMenuItem1,
            this.reportGiornateToolStripMenuItem,
            this.adminToolToolStripMenuItem,
            this.dbConnectionToolStripMenuItem});
            this.opzioniToolStripMenuItem.Name = "opzioniToolStripMenuItem";
            resources.ApplyResources(this.opzioniToolStripMenuItem, "opzioniToolStripMenuItem");
            // 
            // m_miAbilitaAutoRun
            // 
            this.m_miAbilitaAutoRun.Name = "m_miAbilitaAutoRun";
            resources.ApplyResources(this.m_miAbilitaAutoRun, "m_miAbilitaAutoRun");
            this.m_miAbilitaAutoRun.Click += new System.EventHandler(this.abilitaAutoRunToolStripMenuItem_Click);
            // 
            // opzioniToolStripMenuItem1
            // 
            resources.ApplyResources(this.opzioniToolStripMenuItem1, "opzioniToolStripMenuItem1");
            this.opzioniToolStripMenuItem1.Name = "opzioniToolStripMenuItem1";
            this.opzioniToolStripMenuItem1.Click += new System.EventHandler(this.opzioniToolStripMenuItem1_Click);
            // 
            // reportGiornateToolStripMenuItem
            // 
            resources.ApplyResources(this.reportGiornateToolStripMenuItem, "reportGiornateToolStripMenuItem");
            this.reportGiornateToolStripMenuItem.Name = "reportGiornateToolStripMenuItem";
            this.reportGiornateToolStripMenuItem.Click += new System.EventHandler(this.reportGiornateToolStripMenuItem_Click);
            // 
            // adminToolToolStripMenuItem
            // 
            resources.ApplyResources(this.adminToolToolStripMenuItem, "adminToolToolStripMenuItem");
            this.adminToolToolStripMenuItem.Name = "adminToolToolStripMenuItem";
            this.adminToolToolStripMenuItem.Click += new System.EventHandler(this.adminToolToolStripMenuItem_Click);
            // 
            // dbConnectionToolStripMenuItem
            // 
            resources.ApplyResources(this.dbConnectionToolStripMenuItem, "dbConnectionToolStripMenuItem");
            this.dbConnectionToolStripMenuItem.Name = "dbConnectionToolStripMenuItem";
            this.dbConnectionToolStripMenuItem.Click += new System.EventHandler(this.dbConnectionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miActivatePRO,
            this.m_miGuida,
            this.segnalazioniToolStripMenuItem,
            this.toolStripMenuItemAbout});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // m_miActivatePRO
            // 
            resources.ApplyResources(this.m_miActivatePRO, "m_miActivatePRO");
            this.m_miActivatePRO.Name = "m_miActivatePRO";
            this.m_miActivatePRO.Click += new System.EventHandler(this.m_miActivatePRO_Click);
            // 
            // m_miGuida
            // 
            resources.ApplyResources(this.m_miGuida, "m_miGuida");
            this.m_miGuida.Name = "m_miGuida";
            this.m_miGuida.Click += new System.EventHandler(this.m_miGuida_Click);
            // 
            // segnalazioniToolStripMenuItem
            // 
            resources.ApplyResources(this.segnalazioniToolStripMenuItem, "segnalazioniToolStripMenuItem");
            this.segnalazioniToolStripMenuItem.Name = "segnalazioniToolStripMenuItem";
            this.segnalazioniToolStripMenuItem.Click += new System.EventHandler(this.segnalazioniToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAbout
            // 
            resources.ApplyResources(this.toolStripMenuItemAbout, "toolStripMenuItemAbout");
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // m_epErrorProvider
            // 
            this.m_epErrorProvider.ContainerControl = this;
            // 
            // m_llActivatePro
            // 
            resources.ApplyResources(this.m_llActivatePro, "m_llActivatePro");
            this.m_llActivatePro.Name = "m_llActivatePro";
            this.m_llActivatePro.TabStop = true;
            this.m_llActivatePro.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llActivatePro_LinkClicked);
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
            // m_txtNuovoTotale
            // 
            resources.ApplyResources(this.m_txtNuovoTotale, "m_txtNuovoTotale");
            this.m_txtNuovoTotale.Name = "m_txtNuovoTotale";
            this.m_txtNuovoTotale.TextChanged += new System.EventHandler(this.m_txtNuovoTotale_TextChanged);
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
            // m_rbNuovoTotale
            // 
            resources.ApplyResources(this.m_rbNuovoTotale, "m_rbNuovoTotale");
            this.m_rbNuovoTotale.Name = "m_rbNuovoTotale";
            this.m_rbNuovoTotale.TabStop = true;
            this.m_rbNuovoTotale.UseVisualStyleBackColor = true;
            this.m_rbNuovoTotale.CheckedChanged += new System.EventHandler(this.m_rbNuovoTotale_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_txtTempoSomma
            // 
            resources.ApplyResources(this.m_txtTempoSomma, "m_txtTempoSomma");
            this.m_txtTempoSomma.Name = "m_txtTempoSomma";
            this.m_txtTempoSomma.TextChanged += new System.EventHandler(this.m_txtTempoSomma_TextChanged);
            // 
            // m_rbSomma
            // 
            resources.ApplyResources(this.m_rbSomma, "m_rbSomma");
            this.m_rbSomma.Checked = true;
            this.m_rbSomma.Name = "m_rbSomma";
            this.m_rbSomma.TabStop = true;
            this.m_rbSomma.UseVisualStyleBackColor = true;
            // 
            // m_txtTempoAttuale
            // 
            resources.ApplyResources(this.m_txtTempoAttuale, "m_txtTempoAttuale");
            this.m_txtTempoAttuale.Name = "m_txtTempoAttuale";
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
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // MIVONEXFormWTLClient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbGiornataLavorativa);
            this.Controls.Add(this.m_btnCarica);
            this.Controls.Add(this.m_dtDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_cbProgetto);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_cbAttivita);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.m_cbCommesse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_llActivatePro);
            this.Controls.Add(this.m_lblNome);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_btnExit);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MIVONEXFormWTLClient";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FormWorkTrackerLiteClient_Load);
            this.SizeChanged += new System.EventHandler(this.FormWorkTrackerLiteClient_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWorkTrackerLiteClient_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).EndInit();
            this.m_gbGiornataLavorativa.ResumeLayout(false);
            this.m_gbGiornataLavorativa.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
