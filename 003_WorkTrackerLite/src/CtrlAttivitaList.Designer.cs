namespace WorkTrackerLite
{
    partial class CtrlAttivitaList
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAttivitaList));
            this.m_lvchDescrizione = new System.Windows.Forms.ColumnHeader();
            this.m_lvchMinutiPrevisti = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_btnDeleteEntity
            // 
            resources.ApplyResources(this.m_btnDeleteEntity, "m_btnDeleteEntity");
            this.m_btnDeleteEntity.Click += new System.EventHandler(this.m_btnDeleteEntity_Click_1);
            // 
            // m_btnSaveEntity
            // 
            resources.ApplyResources(this.m_btnSaveEntity, "m_btnSaveEntity");
            // 
            // m_btnAddEntity
            // 
            resources.ApplyResources(this.m_btnAddEntity, "m_btnAddEntity");
            // 
            // m_btnModifyEntity
            // 
            resources.ApplyResources(this.m_btnModifyEntity, "m_btnModifyEntity");
            // 
            // m_lvEntitiesList
            // 
            this.m_lvEntitiesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchDescrizione,
            this.m_lvchMinutiPrevisti});
            this.m_lvEntitiesList.MultiSelect = false;
            resources.ApplyResources(this.m_lvEntitiesList, "m_lvEntitiesList");
            // 
            // m_lvchDescrizione
            // 
            resources.ApplyResources(this.m_lvchDescrizione, "m_lvchDescrizione");
            // 
            // m_lvchMinutiPrevisti
            // 
            resources.ApplyResources(this.m_lvchMinutiPrevisti, "m_lvchMinutiPrevisti");
            // 
            // CtrlAttivitaList
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CtrlAttivitaList";
            this.ShowSaveButton = false;
            this.Load += new System.EventHandler(this.CtrlAttivitaList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ColumnHeader m_lvchDescrizione;
        private System.Windows.Forms.ColumnHeader m_lvchMinutiPrevisti;
    }
}
