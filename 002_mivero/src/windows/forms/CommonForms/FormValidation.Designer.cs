using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace mivero.windows.forms.CommonForms
{
    public partial class FormValidation : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormValidation));
            this.m_lvErrors = new System.Windows.Forms.ListView();
            this.m_chIcon = new System.Windows.Forms.ColumnHeader();
            this.m_chDescription = new System.Windows.Forms.ColumnHeader();
            this.m_lblnfoText = new System.Windows.Forms.Label();
            this.m_tbnAnnulla = new System.Windows.Forms.Button();
            this.m_btnIgnora = new System.Windows.Forms.Button();
            this.m_ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_lvErrors
            // 
            resources.ApplyResources(this.m_lvErrors, "m_lvErrors");
            this.m_lvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_chIcon,
            this.m_chDescription});
            this.m_lvErrors.FullRowSelect = true;
            this.m_lvErrors.GridLines = true;
            this.m_lvErrors.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("m_lvErrors.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("m_lvErrors.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("m_lvErrors.Groups2")))});
            this.m_lvErrors.LargeImageList = this.m_ilIcons;
            this.m_lvErrors.Name = "m_lvErrors";
            this.m_lvErrors.SmallImageList = this.m_ilIcons;
            this.m_lvErrors.UseCompatibleStateImageBehavior = false;
            this.m_lvErrors.View = System.Windows.Forms.View.Details;
            // 
            // m_chIcon
            // 
            resources.ApplyResources(this.m_chIcon, "m_chIcon");
            // 
            // m_chDescription
            // 
            resources.ApplyResources(this.m_chDescription, "m_chDescription");
            // 
            // m_lblnfoText
            // 
            resources.ApplyResources(this.m_lblnfoText, "m_lblnfoText");
            this.m_lblnfoText.Name = "m_lblnfoText";
            // 
            // m_tbnAnnulla
            // 
            resources.ApplyResources(this.m_tbnAnnulla, "m_tbnAnnulla");
            this.m_tbnAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_tbnAnnulla.Name = "m_tbnAnnulla";
            this.m_tbnAnnulla.UseVisualStyleBackColor = true;
            // 
            // m_btnIgnora
            // 
            resources.ApplyResources(this.m_btnIgnora, "m_btnIgnora");
            this.m_btnIgnora.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.m_btnIgnora.Name = "m_btnIgnora";
            this.m_btnIgnora.UseVisualStyleBackColor = true;
            // 
            // m_ilIcons
            // 
            this.m_ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilIcons.ImageStream")));
            this.m_ilIcons.TransparentColor = System.Drawing.Color.White;
            this.m_ilIcons.Images.SetKeyName(0, "about.png");
            this.m_ilIcons.Images.SetKeyName(1, "sign_warning.png");
            this.m_ilIcons.Images.SetKeyName(2, "error.png");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_btnIgnora);
            this.Controls.Add(this.m_tbnAnnulla);
            this.Controls.Add(this.m_lblnfoText);
            this.Controls.Add(this.m_lvErrors);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormValidation";
            this.Load += new System.EventHandler(this.FormValidation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private IContainer components;
        private ListView m_lvErrors;
        private ColumnHeader m_chIcon;
        private ColumnHeader m_chDescription;
        private Label m_lblnfoText;
        private Button m_tbnAnnulla;
        private Button m_btnIgnora;
        private ImageList m_ilIcons;        
    }
}
