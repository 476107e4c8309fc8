/*
 * Dialog that hosts a single assignment editor and passes the entity straight through to it.
 * Setting the entity hands it to the inner control. Reading it takes the inner control's current
 * entity and fails when that is null; otherwise the base dialog completes the read. InitializeForm
 * must pass MainForm to the inner control before the base initialisation runs.
 */
using MiveRo.Framework.Business;
using mivero.windows.forms;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WorkTrackerLite
{
	public class FormAttivitaSviluppatoriControl : FormEntityDialog
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private WorkTrackerLite.CtrlAttivitaSviluppatoreControl m_ctrlAttivitaSviluppatoreControl;
		#endregion

		#region Init & Dispose

		public FormAttivitaSviluppatoriControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region FormDialog implementation

		protected override void InitializeForm()
		{
			m_ctrlAttivitaSviluppatoreControl.MainForm = base.MainForm;
			base.InitializeForm();
		}

		/// <summary>
		/// The dialog keeps no entity state of its own; the inner control holds the entity.
		/// </summary>
		protected override void OnSetEntity(ref MiveRo.Framework.Business.BusinessEntity oOldEntity, MiveRo.Framework.Business.BusinessEntity oNewEntity)
		{
			m_ctrlAttivitaSviluppatoreControl.Entity = oNewEntity;
		}

		/// <summary>
		/// The ref parameter is replaced with whatever the inner control now holds, so callers
		/// receive that instance and not the one they passed in.
		/// </summary>
		protected override bool OnGetEntity(ref MiveRo.Framework.Business.BusinessEntity oEntity)
		{
			oEntity = m_ctrlAttivitaSviluppatoreControl.Entity;
			if (oEntity == null)
			{
				return false;
			}

			return base.OnGetEntity (ref oEntity);
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAttivitaSviluppatoriControl));
			this.m_ctrlAttivitaSviluppatoreControl = new WorkTrackerLite.CtrlAttivitaSviluppatoreControl();
			this.SuspendLayout();
			// 
			// FormDialog.m_btnApply
			// 
			this.m_btnApply.AccessibleDescription = null;
			this.m_btnApply.AccessibleName = null;
			resources.ApplyResources(this.m_btnApply, "m_btnApply");
			this.m_btnApply.BackgroundImage = null;
			this.m_btnApply.Font = null;
			// 
			// FormDialog.m_btnOk
			// 
			this.m_btnOk.AccessibleDescription = null;
			this.m_btnOk.AccessibleName = null;
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.BackgroundImage = null;
			this.m_btnOk.Font = null;
			// 
			// FormDialog.m_btnCancel
			// 
			this.m_btnCancel.AccessibleDescription = null;
			this.m_btnCancel.AccessibleName = null;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackgroundImage = null;
			this.m_btnCancel.Font = null;
			// 
			// m_ctrlAttivitaSviluppatoreControl
			// 
			this.m_ctrlAttivitaSviluppatoreControl.AccessibleDescription = null;
			this.m_ctrlAttivitaSviluppatoreControl.AccessibleName = null;
			resources.ApplyResources(this.m_ctrlAttivitaSviluppatoreControl, "m_ctrlAttivitaSviluppatoreControl");
			this.m_ctrlAttivitaSviluppatoreControl.BackgroundImage = null;
			this.m_ctrlAttivitaSviluppatoreControl.CommandName = null;
			this.m_ctrlAttivitaSviluppatoreControl.Entity = null;
			this.m_ctrlAttivitaSviluppatoreControl.Font = null;
			this.m_ctrlAttivitaSviluppatoreControl.Logger = null;
			this.m_ctrlAttivitaSviluppatoreControl.MainForm = null;
			this.m_ctrlAttivitaSviluppatoreControl.Name = "m_ctrlAttivitaSviluppatoreControl";
			this.m_ctrlAttivitaSviluppatoreControl.ReadOnly = false;
			this.m_ctrlAttivitaSviluppatoreControl.UndoManager = null;
			// 
			// FormAttivitaSviluppatoriControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.m_ctrlAttivitaSviluppatoreControl);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = null;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Name = "FormAttivitaSviluppatoriControl";
			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.Controls.SetChildIndex(this.m_btnOk, 0);
			this.Controls.SetChildIndex(this.m_btnApply, 0);
			this.Controls.SetChildIndex(this.m_ctrlAttivitaSviluppatoreControl, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
