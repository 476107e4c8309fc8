namespace WorkTrackerLite
{
    partial class FormSviluppatoriList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader m_lvchCognome;
        private System.Windows.Forms.ColumnHeader m_lvchNome;
        private System.Windows.Forms.ColumnHeader m_lvchUtenteWindows;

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
            this.m_lvchCognome = new System.Windows.Forms.ColumnHeader();
            this.m_lvchNome = new System.Windows.Forms.ColumnHeader();
            this.m_lvchUtenteWindows = new System.Windows.Forms.ColumnHeader();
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
            this.m_lvchCognome,
            this.m_lvchNome,
            this.m_lvchUtenteWindows});
            // 
            // m_btnCopy
            // 
            this.m_btnCopy.Text = "Copia";
            this.m_btnCopy.Visible = true;
            // 
            // m_lvchCognome
            // 
            this.m_lvchCognome.Text = "Cognome";
            this.m_lvchCognome.Width = 180;
            // 
            // m_lvchNome
            // 
            this.m_lvchNome.Text = "Nome";
            this.m_lvchNome.Width = 180;
            // 
            // m_lvchUtenteWindows
            // 
            this.m_lvchUtenteWindows.Text = "Utente windows";
            this.m_lvchUtenteWindows.Width = 200;
            // 
            // FormSviluppatoriList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.EntityKeyFields.Add("IdSviluppatore");
            this.Name = "FormSviluppatoriList";
            this.Text = "Sviluppatori";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
