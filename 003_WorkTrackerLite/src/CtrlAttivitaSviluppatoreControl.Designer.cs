namespace WorkTrackerLite
{
    partial class CtrlAttivitaSviluppatoreControl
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
            this.m_lblSviluppatore = new System.Windows.Forms.Label();
            this.m_cmbSviluppatore = new System.Windows.Forms.ComboBox();
            this.m_lblRetribuzione = new System.Windows.Forms.Label();
            this.m_cmbRetribuzione = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // m_lblSviluppatore
            // 
            this.m_lblSviluppatore.AutoSize = true;
            this.m_lblSviluppatore.Location = new System.Drawing.Point(3, 6);
            this.m_lblSviluppatore.Name = "m_lblSviluppatore";
            this.m_lblSviluppatore.TabIndex = 0;
            this.m_lblSviluppatore.Text = "Sviluppatore";
            // 
            // m_cmbSviluppatore
            // 
            this.m_cmbSviluppatore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmbSviluppatore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbSviluppatore.FormattingEnabled = true;
            this.m_cmbSviluppatore.Location = new System.Drawing.Point(100, 3);
            this.m_cmbSviluppatore.Name = "m_cmbSviluppatore";
            this.m_cmbSviluppatore.Size = new System.Drawing.Size(256, 21);
            this.m_cmbSviluppatore.TabIndex = 1;
            this.m_cmbSviluppatore.SelectedIndexChanged += new System.EventHandler(this.m_cmbSviluppatore_SelectedIndexChanged);
            // 
            // m_lblRetribuzione
            // 
            this.m_lblRetribuzione.AutoSize = true;
            this.m_lblRetribuzione.Location = new System.Drawing.Point(3, 36);
            this.m_lblRetribuzione.Name = "m_lblRetribuzione";
            this.m_lblRetribuzione.TabIndex = 2;
            this.m_lblRetribuzione.Text = "Retribuzione";
            // 
            // m_cmbRetribuzione
            // 
            this.m_cmbRetribuzione.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmbRetribuzione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbRetribuzione.FormattingEnabled = true;
            this.m_cmbRetribuzione.Location = new System.Drawing.Point(100, 33);
            this.m_cmbRetribuzione.Name = "m_cmbRetribuzione";
            this.m_cmbRetribuzione.Size = new System.Drawing.Size(256, 21);
            this.m_cmbRetribuzione.TabIndex = 3;
            this.m_cmbRetribuzione.SelectedIndexChanged += new System.EventHandler(this.m_cmbRetribuzione_SelectedIndexChanged);
            // 
            // CtrlAttivitaSviluppatoreControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cmbRetribuzione);
            this.Controls.Add(this.m_lblRetribuzione);
            this.Controls.Add(this.m_cmbSviluppatore);
            this.Controls.Add(this.m_lblSviluppatore);
            this.Name = "CtrlAttivitaSviluppatoreControl";
            this.Size = new System.Drawing.Size(376, 72);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblSviluppatore;
        private System.Windows.Forms.ComboBox m_cmbSviluppatore;
        private System.Windows.Forms.Label m_lblRetribuzione;
        private System.Windows.Forms.ComboBox m_cmbRetribuzione;
    }
}
