namespace WorkTrackerLite
{
    partial class CtrlToolsLinks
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
            this.m_llManualInput = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // m_llManualInput
            // 
            this.m_llManualInput.AutoSize = true;
            this.m_llManualInput.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llManualInput.Location = new System.Drawing.Point(12, 12);
            this.m_llManualInput.Name = "m_llManualInput";
            this.m_llManualInput.TabIndex = 0;
            this.m_llManualInput.TabStop = true;
            this.m_llManualInput.Text = "Inserimento manuale";
            this.m_llManualInput.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llManualInput_LinkClicked);
            // 
            // CtrlToolsLinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Controls.Add(this.m_llManualInput);
            this.Name = "CtrlToolsLinks";
            this.Size = new System.Drawing.Size(230, 160);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel m_llManualInput;
    }
}
