namespace WorkTrackerLite
{
    partial class FormAttivitaDetails : mivero.windows.forms.FormEntityDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private WorkTrackerLite.CtrlAttivitaControl m_ctrlAttivitaControl;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAttivitaDetails));
            this.m_ctrlAttivitaControl = new WorkTrackerLite.CtrlAttivitaControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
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
            // m_ctrlAttivitaControl
            // 
            this.m_ctrlAttivitaControl.AccessibleDescription = null;
            this.m_ctrlAttivitaControl.AccessibleName = null;
            resources.ApplyResources(this.m_ctrlAttivitaControl, "m_ctrlAttivitaControl");
            this.m_ctrlAttivitaControl.BackgroundImage = null;
            this.m_ctrlAttivitaControl.CommandName = null;
            this.m_ctrlAttivitaControl.Entity = null;
            this.m_ctrlAttivitaControl.Font = null;
            this.m_ctrlAttivitaControl.Logger = null;
            this.m_ctrlAttivitaControl.MainForm = null;
            this.m_ctrlAttivitaControl.Name = "m_ctrlAttivitaControl";
            this.m_ctrlAttivitaControl.ReadOnly = false;
            this.m_ctrlAttivitaControl.UndoManager = null;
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
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_ctrlAttivitaControl);
            this.Controls.Add(this.pictureBox1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = null;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FormAttivitaDetails";
            this.Load += new System.EventHandler(this.FormAttivitaDetails_Load);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.m_ctrlAttivitaControl, 0);
            this.Controls.SetChildIndex(this.m_btnApply, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
