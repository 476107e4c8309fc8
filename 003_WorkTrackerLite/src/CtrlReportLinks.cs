/*
 * Shows five borderless link labels, each opening a report or chart view by looking up a command
 * binder by name in UserInterfaceActivator and calling ActivateUIObject on it. InitializeComponent
 * creates the links and attaches these click handlers, so the constructor has to call it first.
 */
using System.Windows.Forms;
using mivero.windows.forms.Activators;

namespace WorkTrackerLite
{
    public partial class CtrlReportLinks : UserControl
    {
        public CtrlReportLinks()
        {
            InitializeComponent();
        }

        private void m_llJobReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each handler differs only in the key string, which must equal the name under which
            // the binder was stored in CommandBinders.
            UserInterfaceActivator.CommandBinders["ReportCommessa"].ActivateUIObject();
        }

        private void m_llProjectAnalysis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["GraficiProgetto"].ActivateUIObject();
        }

        private void m_llJobAnalysis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["AnalisiCommessa"].ActivateUIObject();
        }

        private void m_llWorkDayReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["ReportGiornate"].ActivateUIObject();
        }

        private void m_llEmployeeReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["GraficiSviluppatore"].ActivateUIObject();
        }
    }
}
