namespace WorkTrackerLite
{
    partial class CtrlReportLinks
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlReportLinks));
            this.m_llJobReport = new System.Windows.Forms.LinkLabel();
            this.m_llProjectAnalysis = new System.Windows.Forms.LinkLabel();
            this.m_llJobAnalysis = new System.Windows.Forms.LinkLabel();
            this.m_llWorkDayReport = new System.Windows.Forms.LinkLabel();
            this.m_llEmployeeReport = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // m_llJobReport
            // 
            this.m_llJobReport.AccessibleDescription = null;
            this.m_llJobReport.AccessibleName = null;
            resources.ApplyResources(this.m_llJobReport, "m_llJobReport");
            this.m_llJobReport.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llJobReport.Name = "m_llJobReport";
            this.m_llJobReport.TabStop = true;
            this.m_llJobReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llJobReport_LinkClicked);
            // 
            // m_llProjectAnalysis
            // 
            this.m_llProjectAnalysis.AccessibleDescription = null;
            this.m_llProjectAnalysis.AccessibleName = null;
            resources.ApplyResources(this.m_llProjectAnalysis, "m_llProjectAnalysis");
            this.m_llProjectAnalysis.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llProjectAnalysis.Name = "m_llProjectAnalysis";
            this.m_llProjectAnalysis.TabStop = true;
            this.m_llProjectAnalysis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llProjectAnalysis_LinkClicked);
            // 
            // m_llJobAnalysis
            // 
            this.m_llJobAnalysis.AccessibleDescription = null;
            this.m_llJobAnalysis.AccessibleName = null;
            resources.ApplyResources(this.m_llJobAnalysis, "m_llJobAnalysis");
            this.m_llJobAnalysis.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llJobAnalysis.Name = "m_llJobAnalysis";
            this.m_llJobAnalysis.TabStop = true;
            this.m_llJobAnalysis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llJobAnalysis_LinkClicked);
            // 
            // m_llWorkDayReport
            // 
            this.m_llWorkDayReport.AccessibleDescription = null;
            this.m_llWorkDayReport.AccessibleName = null;
            resources.ApplyResources(this.m_llWorkDayReport, "m_llWorkDayReport");
            this.m_llWorkDayReport.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llWorkDayReport.Name = "m_llWorkDayReport";
            this.m_llWorkDayReport.TabStop = true;
            this.m_llWorkDayReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llWorkDayReport_LinkClicked);
            // 
            // m_llEmployeeReport
            // 
            this.m_llEmployeeReport.AccessibleDescription = null;
            this.m_llEmployeeReport.AccessibleName = null;
            resources.ApplyResources(this.m_llEmployeeReport, "m_llEmployeeReport");
            this.m_llEmployeeReport.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llEmployeeReport.Name = "m_llEmployeeReport";
            this.m_llEmployeeReport.TabStop = true;
            this.m_llEmployeeReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llEmployeeReport_LinkClicked);
            // 
            // CtrlReportLinks
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_llEmployeeReport);
            this.Controls.Add(this.m_llWorkDayReport);
            this.Controls.Add(this.m_llJobAnalysis);
            this.Controls.Add(this.m_llProjectAnalysis);
            this.Controls.Add(this.m_llJobReport);
            this.Font = null;
            this.Name = "CtrlReportLinks";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel m_llJobReport;
        private System.Windows.Forms.LinkLabel m_llProjectAnalysis;
        private System.Windows.Forms.LinkLabel m_llJobAnalysis;
        private System.Windows.Forms.LinkLabel m_llWorkDayReport;
        private System.Windows.Forms.LinkLabel m_llEmployeeReport;
       
    }
}
