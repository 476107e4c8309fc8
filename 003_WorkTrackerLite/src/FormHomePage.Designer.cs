namespace WorkTrackerLite
{
    partial class FormHomePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHomePage));
            this.m_pnlStart = new System.Windows.Forms.TableLayoutPanel();
            this.m_llPersonale = new System.Windows.Forms.LinkLabel();
            this.m_pnlImage = new System.Windows.Forms.Panel();
            this.m_pbLogo = new System.Windows.Forms.PictureBox();
            this.m_llBilancioCommessa = new System.Windows.Forms.LinkLabel();
            this.m_llCommesse = new System.Windows.Forms.LinkLabel();
            this.m_llReportSviluppatore = new System.Windows.Forms.LinkLabel();
            this.m_pnlStart.SuspendLayout();
            this.m_pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlStart
            // 
            this.m_pnlStart.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_pnlStart, "m_pnlStart");
            this.m_pnlStart.Controls.Add(this.m_llPersonale, 1, 1);
            this.m_pnlStart.Controls.Add(this.m_pnlImage, 0, 0);
            this.m_pnlStart.Controls.Add(this.m_llBilancioCommessa, 1, 2);
            this.m_pnlStart.Controls.Add(this.m_llCommesse, 3, 1);
            this.m_pnlStart.Controls.Add(this.m_llReportSviluppatore, 3, 2);
            this.m_pnlStart.Name = "m_pnlStart";
            this.m_pnlStart.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // m_llPersonale
            // 
            resources.ApplyResources(this.m_llPersonale, "m_llPersonale");
            this.m_llPersonale.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llPersonale.Name = "m_llPersonale";
            this.m_llPersonale.TabStop = true;
            this.m_llPersonale.MouseLeave += new System.EventHandler(this.m_llPersonale_MouseLeave);
            this.m_llPersonale.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llPersonale_LinkClicked);
            this.m_llPersonale.MouseEnter += new System.EventHandler(this.m_llPersonale_MouseEnter);
            // 
            // m_pnlImage
            // 
            this.m_pnlStart.SetColumnSpan(this.m_pnlImage, 6);
            this.m_pnlImage.Controls.Add(this.m_pbLogo);
            resources.ApplyResources(this.m_pnlImage, "m_pnlImage");
            this.m_pnlImage.Name = "m_pnlImage";
            // 
            // m_pbLogo
            // 
            resources.ApplyResources(this.m_pbLogo, "m_pbLogo");
            this.m_pbLogo.Name = "m_pbLogo";
            this.m_pbLogo.TabStop = false;
            this.m_pbLogo.DoubleClick += new System.EventHandler(this.m_pbLogo_DoubleClick);
            this.m_pbLogo.MouseLeave += new System.EventHandler(this.m_pbLogo_MouseLeave);
            this.m_pbLogo.Click += new System.EventHandler(this.m_pbLogo_Click);
            this.m_pbLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pbLogo_MouseDown);
            this.m_pbLogo.MouseEnter += new System.EventHandler(this.m_pbLogo_MouseEnter);
            // 
            // m_llBilancioCommessa
            // 
            resources.ApplyResources(this.m_llBilancioCommessa, "m_llBilancioCommessa");
            this.m_llBilancioCommessa.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llBilancioCommessa.Name = "m_llBilancioCommessa";
            this.m_llBilancioCommessa.TabStop = true;
            this.m_llBilancioCommessa.MouseLeave += new System.EventHandler(this.m_llBilancioCommessa_MouseLeave);
            this.m_llBilancioCommessa.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llBilancioCommessa_LinkClicked);
            this.m_llBilancioCommessa.MouseEnter += new System.EventHandler(this.m_llBilancioCommessa_MouseEnter);
            // 
            // m_llCommesse
            // 
            resources.ApplyResources(this.m_llCommesse, "m_llCommesse");
            this.m_llCommesse.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llCommesse.Name = "m_llCommesse";
            this.m_llCommesse.TabStop = true;
            this.m_llCommesse.MouseLeave += new System.EventHandler(this.m_llCommesse_MouseLeave);
            this.m_llCommesse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llCommesse_LinkClicked);
            this.m_llCommesse.MouseEnter += new System.EventHandler(this.m_llCommesse_MouseEnter);
            // 
            // m_llReportSviluppatore
            // 
            resources.ApplyResources(this.m_llReportSviluppatore, "m_llReportSviluppatore");
            this.m_llReportSviluppatore.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llReportSviluppatore.Name = "m_llReportSviluppatore";
            this.m_llReportSviluppatore.TabStop = true;
            this.m_llReportSviluppatore.MouseLeave += new System.EventHandler(this.m_llReportSviluppatore_MouseLeave);
            this.m_llReportSviluppatore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llReportSviluppatore_LinkClicked);
            this.m_llReportSviluppatore.MouseEnter += new System.EventHandler(this.m_llReportSviluppatore_MouseEnter);
            // 
            // FormHomePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_pnlStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormHomePage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.m_pnlStart.ResumeLayout(false);
            this.m_pnlImage.ResumeLayout(false);
            this.m_pnlImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel m_pnlStart;
        private System.Windows.Forms.LinkLabel m_llBilancioCommessa;
        private System.Windows.Forms.LinkLabel m_llReportSviluppatore;
        private System.Windows.Forms.LinkLabel m_llCommesse;
        private System.Windows.Forms.LinkLabel m_llPersonale;
        private System.Windows.Forms.Panel m_pnlImage;
        private System.Windows.Forms.PictureBox m_pbLogo;
    }
}
