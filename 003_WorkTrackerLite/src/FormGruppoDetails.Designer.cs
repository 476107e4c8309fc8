namespace WorkTrackerLite
{
    partial class FormGruppoDetails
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
            this.m_lblDescrizione = new System.Windows.Forms.Label();
            this.m_txtDescrizione = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_btnApply
            // 
            this.m_btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnApply.Location = new System.Drawing.Point(297, 49);
            this.m_btnApply.TabIndex = 4;
            this.m_btnApply.Text = "Applica";
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Location = new System.Drawing.Point(135, 49);
            this.m_btnOk.TabIndex = 2;
            this.m_btnOk.Text = "OK";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.Location = new System.Drawing.Point(216, 49);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "Annulla";
            // 
            // m_lblDescrizione
            // 
            this.m_lblDescrizione.AutoSize = true;
            this.m_lblDescrizione.Location = new System.Drawing.Point(12, 15);
            this.m_lblDescrizione.Name = "m_lblDescrizione";
            this.m_lblDescrizione.TabIndex = 0;
            this.m_lblDescrizione.Text = "Descrizione";
            // 
            // m_txtDescrizione
            // 
            this.m_txtDescrizione.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDescrizione.Location = new System.Drawing.Point(130, 12);
            this.m_txtDescrizione.Name = "m_txtDescrizione";
            this.m_txtDescrizione.Size = new System.Drawing.Size(242, 20);
            this.m_txtDescrizione.TabIndex = 1;
            this.m_txtDescrizione.TextChanged += new System.EventHandler(this.m_txtDescrizione_TextChanged);
            // 
            // FormGruppoDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 84);
            this.Controls.Add(this.m_txtDescrizione);
            this.Controls.Add(this.m_lblDescrizione);
            this.Name = "FormGruppoDetails";
            this.Text = "Gruppo";
            this.Controls.SetChildIndex(this.m_lblDescrizione, 0);
            this.Controls.SetChildIndex(this.m_txtDescrizione, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnApply, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblDescrizione;
        private System.Windows.Forms.TextBox m_txtDescrizione;
    }
}
