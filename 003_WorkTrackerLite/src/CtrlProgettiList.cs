/*
 * A project list control built on the framework's standard entity list, with code and description
 * columns. When Program.SoftwareActivated is false, loading cuts the list down to its first item
 * and disables the add button. Saving disables that button again once at least one item is listed.
 */
namespace WorkTrackerLite
{
	public class CtrlProgettiList : mivero.windows.forms.Controls.ControlEntityStandardList
	{  
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader m_lvchCodiceProgetto;
		private System.Windows.Forms.ColumnHeader m_lvchDescrizione;

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione Windows Form
		
		/// <summary> 
		/// Metodo richiesto per il supporto della finestra di progettazione-Non modificare 
		/// il contenuto del metodo con l'editor di codice. 
		/// </summary> 
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlProgettiList));
			this.m_lvchCodiceProgetto = new System.Windows.Forms.ColumnHeader();
			this.m_lvchDescrizione = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_btnDeleteEntity
			// 
			this.m_btnDeleteEntity.AccessibleDescription = null;
			this.m_btnDeleteEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnDeleteEntity, "m_btnDeleteEntity");
			this.m_btnDeleteEntity.BackgroundImage = null;
			this.m_btnDeleteEntity.Font = null;
			// 
			// m_btnSaveEntity
			// 
			this.m_btnSaveEntity.AccessibleDescription = null;
			this.m_btnSaveEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnSaveEntity, "m_btnSaveEntity");
			this.m_btnSaveEntity.BackgroundImage = null;
			this.m_btnSaveEntity.Font = null;
			// 
			// m_btnAddEntity
			// 
			this.m_btnAddEntity.AccessibleDescription = null;
			this.m_btnAddEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnAddEntity, "m_btnAddEntity");
			this.m_btnAddEntity.BackgroundImage = null;
			this.m_btnAddEntity.Font = null;
			// 
			// m_btnModifyEntity
			// 
			this.m_btnModifyEntity.AccessibleDescription = null;
			this.m_btnModifyEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnModifyEntity, "m_btnModifyEntity");
			this.m_btnModifyEntity.BackgroundImage = null;
			this.m_btnModifyEntity.Font = null;
			// 
			// m_lvEntitiesList
			// 
			this.m_lvEntitiesList.AccessibleDescription = null;
			this.m_lvEntitiesList.AccessibleName = null;
			resources.ApplyResources(this.m_lvEntitiesList, "m_lvEntitiesList");
			this.m_lvEntitiesList.BackgroundImage = null;
			this.m_lvEntitiesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchCodiceProgetto,
            this.m_lvchDescrizione});
			this.m_lvEntitiesList.Font = null;
			this.m_lvEntitiesList.TabStop = false;
			// 
			// m_lvchCodiceProgetto
			// 
			resources.ApplyResources(this.m_lvchCodiceProgetto, "m_lvchCodiceProgetto");
			// 
			// m_lvchDescrizione
			// 
			resources.ApplyResources(this.m_lvchDescrizione, "m_lvchDescrizione");
			// 
			// CtrlProgettiList
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.Name = "CtrlProgettiList";
			this.ShowModifyButton = true;
			this.ResumeLayout(false);
		}
		#endregion
		#region Costruttori...

		public CtrlProgettiList()
		{
			//
			// Necessario per il supporto di Progettazione Windows Form
			//
			InitializeComponent();
		}

		#endregion
		#region Public Methods...

		public override void OnSetReadOnly(bool bValue)
		{
			base.OnSetReadOnly (bValue);

			// A true value hides the delete, modify, new and save buttons, and false shows them
			// again, after the base read-only handling has run.
			this.ShowDeleteButton = !bValue;
			this.ShowModifyButton = !bValue;
			this.ShowNewButton = !bValue;
			this.ShowSaveButton = !bValue;
		}

		protected override void InitializeList()
		{
			base.InitializeList ();

			// The Count >= 1 test skips an empty list, so adding stays possible until the first
			// project exists.
			if (!Program.SoftwareActivated && this.m_lvEntitiesList.Items.Count >= 1)
			{
				// Removes items from the end, so with 3 items the last two go and only the first
				// remains.
				while (this.m_lvEntitiesList.Items.Count > 1)
				{
					this.m_lvEntitiesList.Items.RemoveAt (this.m_lvEntitiesList.Items.Count - 1);
				}

				this.m_btnAddEntity.Enabled = false;
			}
		}

		protected override void SaveEntity(MiveRo.Framework.Business.BusinessEntity oEntity)
		{
			base.SaveEntity (oEntity);

			// Runs after the base save, so it sees the list as the base left it.
			if (!Program.SoftwareActivated && this.m_lvEntitiesList.Items.Count >= 1)
			{
				this.m_btnAddEntity.Enabled = false;
			}
		}
		#endregion // Public Methods...
	}
}
