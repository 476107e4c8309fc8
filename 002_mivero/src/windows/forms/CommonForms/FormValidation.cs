using System.Collections.Generic;
using System.Windows.Forms;
using MiveRo.Framework.Business.Logic;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// Form di segnalazione di un messaggio.
    /// </summary>
    public partial class FormValidation : Form
    {
        private List<ValidatingResult> m_aoResults = new List<ValidatingResult>();
        
        /// <summary>
        /// Liste di messaggi da visualizzare.
        /// </summary>
        public List<ValidatingResult> Results
        {
            get { return m_aoResults; }
            // A null value makes FillForm throw when the form loads.
            set { m_aoResults = value; }
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public FormValidation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Riempe il form con i risultati presenti nella collezione
        /// </summary>
        private void FillForm()
        {
            foreach (ValidatingResult roRes in m_aoResults)
            {
                if (roRes.ResultLevel == ValidatingResultLevel.Error)
                {
                    AddError(roRes.ResultMessage);
                }
                else if (roRes.ResultLevel == ValidatingResultLevel.Warning)
                {
                    AddWarning(roRes.ResultMessage);
                }
                else
                {
                    // Any level other than Error or Warning is listed as information.
                    AddInfo(roRes.ResultMessage);
                }
            }
        }

        /// <summary>
        /// Aggiunge un messaggio di tipo informazione.
        /// </summary>
        public void AddInfo(string sMessage)
        {
            // The first column stays empty and shows only the icon; the message goes in the second
            // column.
            ListViewItem roItem = new ListViewItem("");
            roItem.SubItems.Add(sMessage);
            // Image indexes follow the ImageList order: 0 about.png, 1 sign_warning.png, 2
            // error.png.
            roItem.ImageIndex = 0;
            // The key must match the name of a group loaded from the resources.
            roItem.Group = m_lvErrors.Groups["Informazioni"];
            m_lvErrors.Items.Add(roItem);
        }

        /// <summary>
        /// Aggiunge un messaggio di tipo avviso.
        /// </summary>
        public void AddWarning(string sMessage)
        {
            ListViewItem roItem = new ListViewItem("");
            roItem.SubItems.Add(sMessage);
            roItem.ImageIndex = 1;

            roItem.Group = m_lvErrors.Groups["Avvisi"];
            m_lvErrors.Items.Add(roItem);
        }

        /// <summary>
        /// Aggiunge un messaggio di tipo errore.
        /// </summary>
        public void AddError(string sMessage)
        {
            // Any single error disables Ignore, and nothing here turns it back on, so the user can
            // only cancel and the dialog can no longer return DialogResult.Ignore.
            m_btnIgnora.Enabled = false;
            ListViewItem roItem = new ListViewItem("");
            roItem.SubItems.Add(sMessage);
            // The image goes before the group, as in AddInfo and AddWarning: Mono repaints an item
            // that has a group but no list yet, and throws.
            roItem.ImageIndex = 2;
            roItem.Group = m_lvErrors.Groups["Errori"];
            m_lvErrors.Items.Add(roItem);
        }

        /// <summary>
        /// Caricamento nel form
        /// </summary>
        private void FormValidation_Load(object sender, System.EventArgs e)
        {
            // Results is read only here, so it must be assigned before the form is shown. Messages
            // added directly with AddInfo, AddWarning or AddError are listed as well.
            FillForm();
        }
    }
}
