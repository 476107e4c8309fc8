namespace WorkTrackerLite
{
    partial class CtrlRegistryLinks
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
            this.m_llEmployees = new System.Windows.Forms.LinkLabel();
            this.m_llCustomers = new System.Windows.Forms.LinkLabel();
            this.m_llGroups = new System.Windows.Forms.LinkLabel();
            this.m_llJobOrders = new System.Windows.Forms.LinkLabel();
            this.m_llProjects = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // m_llEmployees
            // 
            this.m_llEmployees.AutoSize = true;
            this.m_llEmployees.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llEmployees.Location = new System.Drawing.Point(12, 12);
            this.m_llEmployees.Name = "m_llEmployees";
            this.m_llEmployees.TabIndex = 0;
            this.m_llEmployees.TabStop = true;
            this.m_llEmployees.Text = "Personale";
            this.m_llEmployees.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llEmployees_LinkClicked);
            // 
            // m_llCustomers
            // 
            this.m_llCustomers.AutoSize = true;
            this.m_llCustomers.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llCustomers.Location = new System.Drawing.Point(12, 40);
            this.m_llCustomers.Name = "m_llCustomers";
            this.m_llCustomers.TabIndex = 1;
            this.m_llCustomers.TabStop = true;
            this.m_llCustomers.Text = "Clienti";
            this.m_llCustomers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llCustomers_LinkClicked);
            // 
            // m_llGroups
            // 
            this.m_llGroups.AutoSize = true;
            this.m_llGroups.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llGroups.Location = new System.Drawing.Point(12, 68);
            this.m_llGroups.Name = "m_llGroups";
            this.m_llGroups.TabIndex = 2;
            this.m_llGroups.TabStop = true;
            this.m_llGroups.Text = "Gruppi";
            this.m_llGroups.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llGroups_LinkClicked);
            // 
            // m_llJobOrders
            // 
            this.m_llJobOrders.AutoSize = true;
            this.m_llJobOrders.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llJobOrders.Location = new System.Drawing.Point(12, 96);
            this.m_llJobOrders.Name = "m_llJobOrders";
            this.m_llJobOrders.TabIndex = 3;
            this.m_llJobOrders.TabStop = true;
            this.m_llJobOrders.Text = "Commesse";
            this.m_llJobOrders.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llJobOrders_LinkClicked);
            // 
            // m_llProjects
            // 
            this.m_llProjects.AutoSize = true;
            this.m_llProjects.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.m_llProjects.Location = new System.Drawing.Point(12, 124);
            this.m_llProjects.Name = "m_llProjects";
            this.m_llProjects.TabIndex = 4;
            this.m_llProjects.TabStop = true;
            this.m_llProjects.Text = "Progetti";
            this.m_llProjects.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llProjects_LinkClicked);
            // 
            // CtrlRegistryLinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Controls.Add(this.m_llProjects);
            this.Controls.Add(this.m_llJobOrders);
            this.Controls.Add(this.m_llGroups);
            this.Controls.Add(this.m_llCustomers);
            this.Controls.Add(this.m_llEmployees);
            this.Name = "CtrlRegistryLinks";
            this.Size = new System.Drawing.Size(230, 160);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel m_llEmployees;
        private System.Windows.Forms.LinkLabel m_llCustomers;
        private System.Windows.Forms.LinkLabel m_llGroups;
        private System.Windows.Forms.LinkLabel m_llJobOrders;
        private System.Windows.Forms.LinkLabel m_llProjects;
    }
}
