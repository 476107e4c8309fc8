namespace WorkTrackerLite
{
	partial class FormProgettiDetails
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgettiDetails));
			this.m_cmbCommessa = new System.Windows.Forms.ComboBox();
			this.m_lblCommessa = new System.Windows.Forms.Label();
			this.m_lblCodiceProgetto = new System.Windows.Forms.Label();
			this.m_lblDescrizione = new System.Windows.Forms.Label();
			this.m_txtCodiceProgetto = new System.Windows.Forms.TextBox();
			this.m_rtbDescrizione = new System.Windows.Forms.RichTextBox();
			this.m_lblAttivita = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.m_ctrlAttivitaList = new WorkTrackerLite.CtrlAttivitaList();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_btnApply
			// 
			this.m_btnApply.AccessibleDescription = null;
			this.m_btnApply.AccessibleName = null;
			resources.ApplyResources(this.m_btnApply, "m_btnApply");
			this.m_btnApply.BackgroundImage = null;
			this.m_btnApply.Font = null;
			// 
			// m_btnOk
			// 
			this.m_btnOk.AccessibleDescription = null;
			this.m_btnOk.AccessibleName = null;
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.BackgroundImage = null;
			this.m_btnOk.Font = null;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.AccessibleDescription = null;
			this.m_btnCancel.AccessibleName = null;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.BackgroundImage = null;
			this.m_btnCancel.Font = null;
			// 
			// m_cmbCommessa
			// 
			this.m_cmbCommessa.AccessibleDescription = null;
			this.m_cmbCommessa.AccessibleName = null;
			resources.ApplyResources(this.m_cmbCommessa, "m_cmbCommessa");
			this.m_cmbCommessa.BackgroundImage = null;
			this.m_cmbCommessa.Font = null;
			this.m_cmbCommessa.FormattingEnabled = true;
			this.m_cmbCommessa.Name = "m_cmbCommessa";
			this.m_cmbCommessa.SelectedIndexChanged += new System.EventHandler(this.m_cmbCommessa_SelectedIndexChanged);
			// 
			// m_lblCommessa
			// 
			this.m_lblCommessa.AccessibleDescription = null;
			this.m_lblCommessa.AccessibleName = null;
			resources.ApplyResources(this.m_lblCommessa, "m_lblCommessa");
			this.m_lblCommessa.Font = null;
			this.m_lblCommessa.Name = "m_lblCommessa";
			// 
			// m_lblCodiceProgetto
			// 
			this.m_lblCodiceProgetto.AccessibleDescription = null;
			this.m_lblCodiceProgetto.AccessibleName = null;
			resources.ApplyResources(this.m_lblCodiceProgetto, "m_lblCodiceProgetto");
			this.m_lblCodiceProgetto.Font = null;
			this.m_lblCodiceProgetto.Name = "m_lblCodiceProgetto";
			// 
			// m_lblDescrizione
			// 
			this.m_lblDescrizione.AccessibleDescription = null;
			this.m_lblDescrizione.AccessibleName = null;
			resources.ApplyResources(this.m_lblDescrizione, "m_lblDescrizione");
			this.m_lblDescrizione.Font = null;
			this.m_lblDescrizione.Name = "m_lblDescrizione";
			// 
			// m_txtCodiceProgetto
			// 
			this.m_txtCodiceProgetto.AccessibleDescription = null;
			this.m_txtCodiceProgetto.AccessibleName = null;
			resources.ApplyResources(this.m_txtCodiceProgetto, "m_txtCodiceProgetto");
			this.m_txtCodiceProgetto.BackgroundImage = null;
			this.m_txtCodiceProgetto.Font = null;
			this.m_txtCodiceProgetto.Name = "m_txtCodiceProgetto";
			this.m_txtCodiceProgetto.TextChanged += new System.EventHandler(this.m_txtCodiceProgetto_TextChanged);
			// 
			// m_rtbDescrizione
			// 
			this.m_rtbDescrizione.AccessibleDescription = null;
			this.m_rtbDescrizione.AccessibleName = null;
			resources.ApplyResources(this.m_rtbDescrizione, "m_rtbDescrizione");
			this.m_rtbDescrizione.BackgroundImage = null;
			this.m_rtbDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_rtbDescrizione.Font = null;
			this.m_rtbDescrizione.Name = "m_rtbDescrizione";
			this.m_rtbDescrizione.TextChanged += new System.EventHandler(this.m_rtbDescrizione_TextChanged);
			// 
			// m_lblAttivita
			// 
			this.m_lblAttivita.AccessibleDescription = null;
			this.m_lblAttivita.AccessibleName = null;
			resources.ApplyResources(this.m_lblAttivita, "m_lblAttivita");
			this.m_lblAttivita.Name = "m_lblAttivita";
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// m_ctrlAttivitaList
			// 
			this.m_ctrlAttivitaList.AccessibleDescription = null;
			this.m_ctrlAttivitaList.AccessibleName = null;
			resources.ApplyResources(this.m_ctrlAttivitaList, "m_ctrlAttivitaList");
			this.m_ctrlAttivitaList.BackgroundImage = null;
			this.m_ctrlAttivitaList.CommandName = null;
			this.m_ctrlAttivitaList.ConfirmForDelete = true;
			this.m_ctrlAttivitaList.ConfirmForNew = false;
			this.m_ctrlAttivitaList.ConfirmForUpdate = false;
			this.m_ctrlAttivitaList.DetailsForm = "AttivitaDetails";
			this.m_ctrlAttivitaList.EntityCollection = null;
			this.m_ctrlAttivitaList.EntityControl = null;
			this.m_ctrlAttivitaList.Font = null;
			this.m_ctrlAttivitaList.Logger = null;
			this.m_ctrlAttivitaList.MainForm = null;
			this.m_ctrlAttivitaList.Name = "m_ctrlAttivitaList";
			this.m_ctrlAttivitaList.ReadOnly = false;
			this.m_ctrlAttivitaList.ShowDeleteButton = true;
			this.m_ctrlAttivitaList.ShowModifyButton = false;
			this.m_ctrlAttivitaList.ShowNewButton = true;
			this.m_ctrlAttivitaList.ShowSaveButton = false;
			this.m_ctrlAttivitaList.UndoManager = null;
			this.m_ctrlAttivitaList.ControlContentChanged += new System.EventHandler(this.m_ctrlAttivitaList_ControlContentChanged);
			// 
			// FormProgettiDetails
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.m_lblAttivita);
			this.Controls.Add(this.m_rtbDescrizione);
			this.Controls.Add(this.m_txtCodiceProgetto);
			this.Controls.Add(this.m_lblDescrizione);
			this.Controls.Add(this.m_lblCodiceProgetto);
			this.Controls.Add(this.m_lblCommessa);
			this.Controls.Add(this.m_ctrlAttivitaList);
			this.Controls.Add(this.m_cmbCommessa);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = null;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Name = "FormProgettiDetails";
			this.Controls.SetChildIndex(this.m_cmbCommessa, 0);
			this.Controls.SetChildIndex(this.m_ctrlAttivitaList, 0);
			this.Controls.SetChildIndex(this.m_lblCommessa, 0);
			this.Controls.SetChildIndex(this.m_lblCodiceProgetto, 0);
			this.Controls.SetChildIndex(this.m_btnOk, 0);
			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.Controls.SetChildIndex(this.m_btnApply, 0);
			this.Controls.SetChildIndex(this.m_lblDescrizione, 0);
			this.Controls.SetChildIndex(this.m_txtCodiceProgetto, 0);
			this.Controls.SetChildIndex(this.m_rtbDescrizione, 0);
			this.Controls.SetChildIndex(this.m_lblAttivita, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private CtrlAttivitaList m_ctrlAttivitaList;
		private System.Windows.Forms.ComboBox m_cmbCommessa;
		private System.Windows.Forms.Label m_lblCommessa;
		private System.Windows.Forms.Label m_lblCodiceProgetto;
		private System.Windows.Forms.Label m_lblDescrizione;
		private System.Windows.Forms.TextBox m_txtCodiceProgetto;
		private System.Windows.Forms.RichTextBox m_rtbDescrizione;
		private System.Windows.Forms.Label m_lblAttivita;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
