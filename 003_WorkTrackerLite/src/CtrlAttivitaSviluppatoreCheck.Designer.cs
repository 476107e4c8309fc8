namespace WorkTrackerLite
{
    partial class CtrlAttivitaSviluppatoreCheck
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
            this.m_lvchSviluppatore = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_lvListItems
            // 
            this.m_lvListItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchSviluppatore});
            this.m_lvListItems.FullRowSelect = true;
            this.m_lvListItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            // 
            // m_lvchSviluppatore
            // 
            this.m_lvchSviluppatore.Text = "Sviluppatore";
            this.m_lvchSviluppatore.Width = 300;
            // 
            // CtrlAttivitaSviluppatoreCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlAttivitaSviluppatoreCheck";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColumnHeader m_lvchSviluppatore;
    }
}
