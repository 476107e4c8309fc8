namespace WorkTrackerLite
{
    partial class FormClientiList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader m_lvchRagioneSociale;
        private System.Windows.Forms.ColumnHeader m_lvchTelefono;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lvchRagioneSociale = new System.Windows.Forms.ColumnHeader();
            this.m_lvchTelefono = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_btnClone
            // 
            this.m_btnClone.Text = "Clona";
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Text = "Aggiorna";
            this.m_btnRefresh.Visible = true;
            // 
            // m_btnReport
            // 
            this.m_btnReport.Text = "Stampa";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Text = "OK";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Text = "Annulla";
            // 
            // m_btnSelectAll
            // 
            this.m_btnSelectAll.Text = "Sel. tutto";
            // 
            // m_btnClose
            // 
            this.m_btnClose.Text = "Chiudi";
            // 
            // m_btnModifyItem
            // 
            this.m_btnModifyItem.Text = "Modifica";
            // 
            // m_btnDeleteItem
            // 
            this.m_btnDeleteItem.Text = "Elimina";
            // 
            // m_btnNewItem
            // 
            this.m_btnNewItem.Text = "Nuovo";
            // 
            // m_lvItems
            // 
            this.m_lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchRagioneSociale,
            this.m_lvchTelefono});
            // 
            // m_btnCopy
            // 
            this.m_btnCopy.Text = "Copia";
            this.m_btnCopy.Visible = true;
            // 
            // m_lvchRagioneSociale
            // 
            this.m_lvchRagioneSociale.Text = "Ragione sociale";
            this.m_lvchRagioneSociale.Width = 350;
            // 
            // m_lvchTelefono
            // 
            this.m_lvchTelefono.Text = "Telefono";
            this.m_lvchTelefono.Width = 200;
            // 
            // FormClientiList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.EntityKeyFields.Add("IdCliente");
            this.Name = "FormClientiList";
            this.Text = "Clienti";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
