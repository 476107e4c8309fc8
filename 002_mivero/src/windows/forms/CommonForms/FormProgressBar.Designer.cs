namespace mivero.windows.forms.CommonForms
{
    partial class FormProgressBar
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
            this.components = new System.ComponentModel.Container();
            this.m_prbProgress = new System.Windows.Forms.ProgressBar();
            this.m_timCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.m_lblWorking = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_prbProgress
            // 
            this.m_prbProgress.Location = new System.Drawing.Point(10, 25);
            this.m_prbProgress.MarqueeAnimationSpeed = 50;
            this.m_prbProgress.Name = "m_prbProgress";
            this.m_prbProgress.Size = new System.Drawing.Size(193, 23);
            this.m_prbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_prbProgress.TabIndex = 2;
            // 
            // m_timCloseTimer
            // 
            this.m_timCloseTimer.Tick += new System.EventHandler(this.m_timCloseTimer_Tick);
            // 
            // m_lblWorking
            // 
            this.m_lblWorking.AutoSize = true;
            this.m_lblWorking.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_lblWorking.Location = new System.Drawing.Point(78, 7);
            this.m_lblWorking.Name = "m_lblWorking";
            this.m_lblWorking.Size = new System.Drawing.Size(56, 13);
            this.m_lblWorking.TabIndex = 1;
            this.m_lblWorking.Text = "Working...";
            // 
            // FormProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(212, 55);
            this.Controls.Add(this.m_prbProgress);
            this.Controls.Add(this.m_lblWorking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormProgressBar";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Working...";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ProgressBar m_prbProgress;
        private System.Windows.Forms.Timer m_timCloseTimer;
        public System.Windows.Forms.Label m_lblWorking;
    }
}
