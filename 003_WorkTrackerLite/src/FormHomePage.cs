/*
 * A borderless, maximised home page with four link labels. Each one looks up a key in
 * UserInterfaceActivator.CommandBinders, activates that UI object if the key exists, and then
 * closes the page. Every link and the logo turn GradientActiveCaption on mouse enter and go back
 * to white on leave, which matches the white panel and form set in the designer. Double-clicking
 * the logo tries to open the product web address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using mivero.windows.forms;
using mivero.windows.forms.Activators;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite
{
    public partial class FormHomePage : FormChild
    {
        public FormHomePage()
        {
            InitializeComponent();
        }

        #region Home
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Because the key is checked first, a binder that isn't registered is simply skipped.
        /// Close still runs, so the home page goes away even when nothing was opened.
        /// </summary>
        private void m_llPersonale_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (UserInterfaceActivator.CommandBinders.ContainsKey("SviluppatoriList"))
            {
                UserInterfaceActivator.CommandBinders["SviluppatoriList"].ActivateUIObject();
            }
            this.Close();

        }

        /// <summary>
        /// This follows the same check, activate, close pattern as the other links, here with the
        /// key CommesseList.
        /// </summary>
        private void m_llCommesse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (UserInterfaceActivator.CommandBinders.ContainsKey("CommesseList"))
            {
                UserInterfaceActivator.CommandBinders["CommesseList"].ActivateUIObject();
            }
            this.Close();
        }
        private void m_llBilancioCommessa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (UserInterfaceActivator.CommandBinders.ContainsKey("AnalisiCommessa"))
            {
                UserInterfaceActivator.CommandBinders["AnalisiCommessa"].ActivateUIObject();
            }
            this.Close();
        }

        /// <summary>
        /// This uses the key GraficiSviluppatore and, like the other links, closes the page whether
        /// or not activation happened.
        /// </summary>
        private void m_llReportSviluppatore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (UserInterfaceActivator.CommandBinders.ContainsKey("GraficiSviluppatore"))
            {
                UserInterfaceActivator.CommandBinders["GraficiSviluppatore"].ActivateUIObject();
            }
            this.Close();
        }

        private void m_pbLogo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Process.Start hands the address to the shell's default handler. The empty catch swallows
        /// any failure, so a double-click that can't open anything just does nothing.
        /// </summary>
        private void m_pbLogo_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.product-site.example");
            }
            catch { }
        }

        private void m_pbLogo_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Enter and leave handlers come in pairs for each control, and each one changes only its
        /// own control's BackColor. A new link therefore needs both handlers wired in the designer.
        /// </summary>
        private void m_pbLogo_MouseEnter(object sender, System.EventArgs e)
        {
            m_pbLogo.BackColor = SystemColors.GradientActiveCaption;
        }

        private void m_pbLogo_MouseLeave(object sender, System.EventArgs e)
        {
            m_pbLogo.BackColor = Color.White;
        }

        private void m_llPersonale_MouseEnter(object sender, System.EventArgs e)
        {
            m_llPersonale.BackColor = SystemColors.GradientActiveCaption;
        }

        private void m_llPersonale_MouseLeave(object sender, System.EventArgs e)
        {
            m_llPersonale.BackColor = Color.White;
        }

        private void m_llCommesse_MouseEnter(object sender, System.EventArgs e)
        {
            m_llCommesse.BackColor = SystemColors.GradientActiveCaption;
        }

        private void m_llCommesse_MouseLeave(object sender, System.EventArgs e)
        {
            m_llCommesse.BackColor = Color.White;
        }

        private void m_llBilancioCommessa_MouseEnter(object sender, System.EventArgs e)
        {
            m_llBilancioCommessa.BackColor = SystemColors.GradientActiveCaption;
        }

        private void m_llBilancioCommessa_MouseLeave(object sender, System.EventArgs e)
        {
            m_llBilancioCommessa.BackColor = Color.White;
        }

        private void m_llReportSviluppatore_MouseEnter(object sender, System.EventArgs e)
        {
            m_llReportSviluppatore.BackColor = SystemColors.GradientActiveCaption;
        }

        private void m_llReportSviluppatore_MouseLeave(object sender, System.EventArgs e)
        {
            m_llReportSviluppatore.BackColor = Color.White;
        }




        #endregion //Home
    }
}
