namespace WorkTrackerLite
{
	partial class FormCommesseList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ColumnHeader m_lvchCodiceCommessa;
		private System.Windows.Forms.ColumnHeader m_lvchCliente;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommesseList));
			this.m_lvchCodiceCommessa = new System.Windows.Forms.ColumnHeader();
			this.m_lvchCliente = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_btnClone
			// 
			resources.ApplyResources(this.m_btnClone, "m_btnClone");
			// 
			// m_btnRefresh
			// 
			resources.ApplyResources(this.m_btnRefresh, "m_btnRefresh");
			// 
			// m_btnReport
			// 
			resources.ApplyResources(this.m_btnReport, "m_btnReport");
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			// 
			// m_btnSelectAll
			// 
			resources.ApplyResources(this.m_btnSelectAll, "m_btnSelectAll");
			// 
			// m_btnClose
			// 
			resources.ApplyResources(this.m_btnClose, "m_btnClose");
			// 
			// m_btnModifyItem
			// 
			resources.ApplyResources(this.m_btnModifyItem, "m_btnModifyItem");
			// 
			// m_btnDeleteItem
			// 
			resources.ApplyResources(this.m_btnDeleteItem, "m_btnDeleteItem");
			// 
			// m_btnNewItem
			// 
			resources.ApplyResources(this.m_btnNewItem, "m_btnNewItem");
			// 
			// m_lvItems
			// 
			this.m_lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchCodiceCommessa,
            this.m_lvchCliente});
			resources.ApplyResources(this.m_lvItems, "m_lvItems");
			// 
			// m_btnCopy
			// 
			resources.ApplyResources(this.m_btnCopy, "m_btnCopy");
			// 
			// m_lvchCodiceCommessa
			// 
			this.m_lvchCodiceCommessa.Tag = "";
			resources.ApplyResources(this.m_lvchCodiceCommessa, "m_lvchCodiceCommessa");
			// 
			// m_lvchCliente
			// 
			resources.ApplyResources(this.m_lvchCliente, "m_lvchCliente");
			// 
			// FormCommesseList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.EntityKeyFields.Add("IdCommessa");
			this.Name = "FormCommesseList";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
