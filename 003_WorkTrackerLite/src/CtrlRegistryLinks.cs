using System.Windows.Forms;
using mivero.windows.forms.Activators;

namespace WorkTrackerLite
{
    /// <summary>
    /// Pannello "Anagrafiche" della barra di navigazione: collegamenti alle liste anagrafiche.
    /// </summary>
    public partial class CtrlRegistryLinks : UserControl
    {
        public CtrlRegistryLinks()
        {
            // Testi e posizioni dei collegamenti sono impostati direttamente nel codice del
            // designer (nessun file di risorse).
            InitializeComponent();
        }

        private void m_llEmployees_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ogni handler apre la propria lista tramite il nome del comando registrato nei
            // CommandBinders (FormsMap).
            UserInterfaceActivator.CommandBinders["SviluppatoriList"].ActivateUIObject();
        }

        private void m_llCustomers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["ClientiList"].ActivateUIObject();
        }

        private void m_llGroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["GruppiList"].ActivateUIObject();
        }

        private void m_llJobOrders_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["CommesseList"].ActivateUIObject();
        }

        private void m_llProjects_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserInterfaceActivator.CommandBinders["ProgettiList"].ActivateUIObject();
        }
    }
}
