namespace WorkTrackerLite
{
    partial class FormClienteDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClienteDetails));
            this.m_lblRagioneSociale = new System.Windows.Forms.Label();
            this.m_txtRagioneSociale = new System.Windows.Forms.TextBox();
            this.m_lblNumeroTelefono = new System.Windows.Forms.Label();
            this.m_txtNumeroTelefonico = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_btnApply
            // 
            resources.ApplyResources(this.m_btnApply, "m_btnApply");
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // m_lblRagioneSociale
            // 
            resources.ApplyResources(this.m_lblRagioneSociale, "m_lblRagioneSociale");
            this.m_lblRagioneSociale.Name = "m_lblRagioneSociale";
            // 
            // m_txtRagioneSociale
            // 
            resources.ApplyResources(this.m_txtRagioneSociale, "m_txtRagioneSociale");
            this.m_txtRagioneSociale.Name = "m_txtRagioneSociale";
            this.m_txtRagioneSociale.TextChanged += new System.EventHandler(this.m_txtRagioneSociale_TextChanged);
            // 
            // m_lblNumeroTelefono
            // 
            resources.ApplyResources(this.m_lblNumeroTelefono, "m_lblNumeroTelefono");
            this.m_lblNumeroTelefono.Name = "m_lblNumeroTelefono";
            // 
            // m_txtNumeroTelefonico
            // 
            resources.ApplyResources(this.m_txtNumeroTelefonico, "m_txtNumeroTelefonico");
            this.m_txtNumeroTelefonico.Name = "m_txtNumeroTelefonico";
            this.m_txtNumeroTelefonico.TextChanged += new System.EventHandler(this.m_txtNumeroTelefonico_TextChanged);
            // 
            // FormClienteDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtNumeroTelefonico);
            this.Controls.Add(this.m_lblNumeroTelefono);
            this.Controls.Add(this.m_lblRagioneSociale);
            this.Controls.Add(this.m_txtRagioneSociale);
            this.Name = "FormClienteDetails";
            this.Controls.SetChildIndex(this.m_txtRagioneSociale, 0);
            this.Controls.SetChildIndex(this.m_lblRagioneSociale, 0);
            this.Controls.SetChildIndex(this.m_lblNumeroTelefono, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnApply, 0);
            this.Controls.SetChildIndex(this.m_txtNumeroTelefonico, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblRagioneSociale;
        private System.Windows.Forms.TextBox m_txtRagioneSociale;
        private System.Windows.Forms.Label m_lblNumeroTelefono;
        private System.Windows.Forms.TextBox m_txtNumeroTelefonico;
    }
}
