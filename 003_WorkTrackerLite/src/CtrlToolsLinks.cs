using System.Windows.Forms;
using mivero.windows.forms.Activators;

namespace WorkTrackerLite
{
    /// <summary>
    /// Pannello "Strumenti" della barra di navigazione: collegamento all'inserimento manuale
    /// delle ore.
    /// </summary>
    public partial class CtrlToolsLinks : UserControl
    {
        public CtrlToolsLinks()
        {
            // Testo e posizione del collegamento sono impostati direttamente nel codice del
            // designer (nessun file di risorse).
            InitializeComponent();
        }

        private void m_llManualInput_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Il nome deve corrispondere al comando registrato nei CommandBinders (FormsMap).
            UserInterfaceActivator.CommandBinders["InserimentoManuale"].ActivateUIObject();
        }
    }
}
