namespace WorkTrackerLite
{
    partial class FormWTLAbout
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWTLAbout));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tpLicenza = new System.Windows.Forms.TabPage();
            this.m_rtbLicense = new System.Windows.Forms.RichTextBox();
            this.m_tabAbout.SuspendLayout();
            this.m_tpAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.m_tpLicenza.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabAbout
            // 
            this.m_tabAbout.AccessibleDescription = null;
            this.m_tabAbout.AccessibleName = null;
            resources.ApplyResources(this.m_tabAbout, "m_tabAbout");
            this.m_tabAbout.BackgroundImage = null;
            this.m_tabAbout.Controls.Add(this.m_tpLicenza);
            this.m_tabAbout.Font = null;
            this.m_tabAbout.Controls.SetChildIndex(this.m_tpLicenza, 0);
            this.m_tabAbout.Controls.SetChildIndex(this.m_tpAbout, 0);
            // 
            // m_tpAbout
            // 
            this.m_tpAbout.AccessibleDescription = null;
            this.m_tpAbout.AccessibleName = null;
            resources.ApplyResources(this.m_tpAbout, "m_tpAbout");
            this.m_tpAbout.BackgroundImage = null;
            this.m_tpAbout.Controls.Add(this.label1);
            this.m_tpAbout.Controls.Add(this.pictureBox1);
            this.m_tpAbout.Font = null;
            this.m_tpAbout.Controls.SetChildIndex(this.pictureBox1, 0);
            this.m_tpAbout.Controls.SetChildIndex(this.label1, 0);
            // 
            // m_lvchName
            // 
            resources.ApplyResources(this.m_lvchName, "m_lvchName");
            // 
            // m_lvVersion
            // 
            resources.ApplyResources(this.m_lvVersion, "m_lvVersion");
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
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::WorkTrackerLite.Properties.Resources.fologo;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // m_tpLicenza
            // 
            this.m_tpLicenza.AccessibleDescription = null;
            this.m_tpLicenza.AccessibleName = null;
            resources.ApplyResources(this.m_tpLicenza, "m_tpLicenza");
            this.m_tpLicenza.BackgroundImage = null;
            this.m_tpLicenza.Controls.Add(this.m_rtbLicense);
            this.m_tpLicenza.Font = null;
            this.m_tpLicenza.Name = "m_tpLicenza";
            this.m_tpLicenza.UseVisualStyleBackColor = true;
            // 
            // m_rtbLicense
            // 
            this.m_rtbLicense.AccessibleDescription = null;
            this.m_rtbLicense.AccessibleName = null;
            resources.ApplyResources(this.m_rtbLicense, "m_rtbLicense");
            this.m_rtbLicense.BackgroundImage = null;
            this.m_rtbLicense.Font = null;
            this.m_rtbLicense.Name = "m_rtbLicense";
            this.m_rtbLicense.ReadOnly = true;
            // 
            // FormWTLAbout
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Icon = null;
            this.Name = "FormWTLAbout";
            this.Load += new System.EventHandler(this.FormWTLAbout_Load);
            this.m_tabAbout.ResumeLayout(false);
            this.m_tpAbout.ResumeLayout(false);
            this.m_tpAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.m_tpLicenza.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage m_tpLicenza;
        private System.Windows.Forms.RichTextBox m_rtbLicense;
    }
}
