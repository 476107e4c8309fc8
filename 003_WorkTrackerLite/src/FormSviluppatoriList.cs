using System.Collections.Generic;
using System.Windows.Forms;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data;

using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using WorkTrackerLite.Properties;

namespace WorkTrackerLite
{
    /// <summary>
    /// Lista degli sviluppatori (personale): cognome, nome e utente windows.
    /// </summary>
    public partial class FormSviluppatoriList : mivero.windows.forms.FormListViewEntityItems
    {
        #region constructors
        /// <summary>
        /// Costruttore della classe FormSviluppatoriList
        /// </summary>
        public FormSviluppatoriList()
        {
            // Il codice del designer aggiunge le colonne della lista e registra IdSviluppatore come
            // campo chiave dell'entità. Lista, aggiornamento e copia vengono da FormListViewEntityItems.
            InitializeComponent();
        }
        #endregion

        #region FormEntityItems overrides
        /// <summary>
        /// Uno sviluppatore collegato ad attività (AttivitaSviluppatori) non può essere eliminato:
        /// lo si segnala e l'eliminazione viene rifiutata.
        /// </summary>
        protected override bool DeleteEntity(BusinessEntity oEntity)
        {
            Sviluppatore oSviluppatore = oEntity as Sviluppatore;
            AttivitaSviluppatoriHandler oHandler = null;
            if (MiveRo.Framework.Data.EntityHandler.EntityHandlers.ContainsKey(typeof(AttivitaSviluppatore).FullName))
            {
                oHandler = MiveRo.Framework.Data.EntityHandler.EntityHandlers[typeof(AttivitaSviluppatore).FullName] as AttivitaSviluppatoriHandler;
            }

            if (oSviluppatore != null && oHandler != null)
            {
                List<AttivitaSviluppatore> aoCollegamenti = oHandler.GetSviluppatoreByAttivitaSviluppatori(new RecordKey("IdSviluppatore", oSviluppatore.IdSviluppatore));
                // Conto le attività distinte: uno sviluppatore può avere più righe per la stessa
                // attività (retribuzioni diverse).
                List<int> aiIdAttivita = new List<int>();
                foreach (AttivitaSviluppatore oAttivitaSviluppatore in aoCollegamenti)
                {
                    if (!aiIdAttivita.Contains(oAttivitaSviluppatore.IdAttivita))
                    {
                        aiIdAttivita.Add(oAttivitaSviluppatore.IdAttivita);
                    }
                }

                if (aiIdAttivita.Count > 0)
                {
                    MessageBox.Show(Resources.FormSviluppatoriList_Msg_Text_NoDelete.Replace("%STRING%", oSviluppatore.ToString()) + " " + aiIdAttivita.Count + " attività.",
                                    Resources.FormSviluppatoriList_Msg_Title_NoDelete,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return base.DeleteEntity(oEntity);
        }
        #endregion
    }
}
