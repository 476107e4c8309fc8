/*
 * Lists the pay records of a developer in the inherited standard entity list. The designer code
 * adds four columns to the inherited list view: hourly pay, start date, end date and whether the
 * record is the current one. It also applies localised resources to the inherited add, modify,
 * save and delete buttons. Nothing here fills the rows.
 */
using MiveRo.Framework.Business;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WorkTrackerLite
{
	public class CtrlRetribuzioniList : mivero.windows.forms.Controls.ControlEntityStandardList
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The order in which these column headers are added in InitializeComponent fixes their
		/// position in the list view.
		/// </summary>
		private System.Windows.Forms.ColumnHeader m_lvchRetribuzioneOraria;
		private System.Windows.Forms.ColumnHeader m_lvchDataInizio;
		private System.Windows.Forms.ColumnHeader m_lvchDataFine;
		private System.Windows.Forms.ColumnHeader m_lvchIsCurrentRetribuzione;
		#endregion

		#region Resource pulizia

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Codice generato dal codice

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlRetribuzioniList));
			this.m_lvchRetribuzioneOraria = new System.Windows.Forms.ColumnHeader();
			this.m_lvchDataInizio = new System.Windows.Forms.ColumnHeader();
			this.m_lvchDataFine = new System.Windows.Forms.ColumnHeader();
			this.m_lvchIsCurrentRetribuzione = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// ControlEntityStandardList.m_btnDeleteEntity
			// 
			this.m_btnDeleteEntity.AccessibleDescription = null;
			this.m_btnDeleteEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnDeleteEntity, "m_btnDeleteEntity");
			this.m_btnDeleteEntity.BackgroundImage = null;
			this.m_btnDeleteEntity.Font = null;
			// 
			// ControlEntityStandardList.m_btnSaveEntity
			// 
			this.m_btnSaveEntity.AccessibleDescription = null;
			this.m_btnSaveEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnSaveEntity, "m_btnSaveEntity");
			this.m_btnSaveEntity.BackgroundImage = null;
			this.m_btnSaveEntity.Font = null;
			// 
			// ControlEntityStandardList.m_btnAddEntity
			// 
			this.m_btnAddEntity.AccessibleDescription = null;
			this.m_btnAddEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnAddEntity, "m_btnAddEntity");
			this.m_btnAddEntity.BackgroundImage = null;
			this.m_btnAddEntity.Font = null;
			// 
			// ControlEntityStandardList.m_btnModifyEntity
			// 
			this.m_btnModifyEntity.AccessibleDescription = null;
			this.m_btnModifyEntity.AccessibleName = null;
			resources.ApplyResources(this.m_btnModifyEntity, "m_btnModifyEntity");
			this.m_btnModifyEntity.BackgroundImage = null;
			this.m_btnModifyEntity.Font = null;
			// 
			// ControlEntityStandardList.m_lvEntitiesList
			// 
			this.m_lvEntitiesList.AccessibleDescription = null;
			this.m_lvEntitiesList.AccessibleName = null;
			resources.ApplyResources(this.m_lvEntitiesList, "m_lvEntitiesList");
			this.m_lvEntitiesList.BackgroundImage = null;
			this.m_lvEntitiesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchRetribuzioneOraria,
            this.m_lvchDataInizio,
            this.m_lvchDataFine,
						this.m_lvchIsCurrentRetribuzione});
			this.m_lvEntitiesList.Font = null;
			// 
			// m_lvchRetribuzioneOraria
			// 
			resources.ApplyResources(this.m_lvchRetribuzioneOraria, "m_lvchRetribuzioneOraria");
			// 
			// m_lvchDataInizio
			// 
			resources.ApplyResources(this.m_lvchDataInizio, "m_lvchDataInizio");
			// 
			// m_lvchDataFine
			// 
			resources.ApplyResources(this.m_lvchDataFine, "m_lvchDataFine");
			// 
			// m_lvchIsCurrentRetribuzione
			// 
			resources.ApplyResources(this.m_lvchIsCurrentRetribuzione, "m_lvchIsCurrentRetribuzione");
			// 
			// CtrlRetribuzioniList
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.Name = "CtrlRetribuzioniList";
			this.ResumeLayout(false);

		}
		#endregion

		#region Init & Dispose

		public CtrlRetribuzioniList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion
	}
}
