using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MiveRo.Framework.Business;
using MiveRo.Framework.Business.EventArgs;

using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;

namespace WorkTrackerLite
{
    /// <summary>
    /// Lista con check box di tutti gli sviluppatori: sono spuntati quelli assegnati all'attività.
    /// Gli elementi della lista sono Sviluppatore, le assegnazioni dell'attività sono
    /// AttivitaSviluppatore: il confronto avviene per IdSviluppatore e non tramite Tag.Equals
    /// come nella classe base, e la collection della classe base non viene mai modificata.
    /// </summary>
    public partial class CtrlAttivitaSviluppatoreCheck : mivero.windows.forms.Controls.ControlEntityCheckList
    {
        #region Fields

        /// <summary>
        /// Id degli sviluppatori assegnati all'attività (quelli da spuntare)
        /// </summary>
        private List<int> m_aiIdSviluppatoriSelezionati = new List<int>();

        #endregion

        #region Init

        public CtrlAttivitaSviluppatoreCheck()
        {
            InitializeComponent();

            // La classe base richiede entrambi gli eventi in ControlCheckListLoad e InitializeListView.
            this.OnListElementRequest += new EventHandler<BusinessEntityListEventArgs>(CtrlAttivitaSviluppatoreCheck_OnListElementRequest);
            this.OnEntityToListViewItem += new mivero.windows.forms.Controls.EntityToListViewItem(CtrlAttivitaSviluppatoreCheck_OnEntityToListViewItem);
        }

        private void CtrlAttivitaSviluppatoreCheck_OnListElementRequest(object sender, BusinessEntityListEventArgs e)
        {
            // Gli sviluppatori sono letti dall'handler in InitializeListView: qui non serve altro.
        }

        private void CtrlAttivitaSviluppatoreCheck_OnEntityToListViewItem(BusinessEntity oEntity, ListViewItem lviItem)
        {
            Sviluppatore oSviluppatore = oEntity as Sviluppatore;
            if (oSviluppatore != null)
            {
                lviItem.Text = oSviluppatore.Cognome + " " + oSviluppatore.Nome;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Ricarica l'elenco degli sviluppatori e spunta quelli che hanno un'assegnazione
        /// nella collection di AttivitaSviluppatore passata.
        /// </summary>
        public void SetSviluppatoriSelezionati(BusinessEntityCollection aoAttivitaSviluppatori)
        {
            m_aiIdSviluppatoriSelezionati.Clear();
            if (aoAttivitaSviluppatori != null)
            {
                foreach (BusinessEntity oEntity in aoAttivitaSviluppatori)
                {
                    AttivitaSviluppatore oAttivitaSviluppatore = oEntity as AttivitaSviluppatore;
                    if (oAttivitaSviluppatore != null && !m_aiIdSviluppatoriSelezionati.Contains(oAttivitaSviluppatore.IdSviluppatore))
                    {
                        m_aiIdSviluppatoriSelezionati.Add(oAttivitaSviluppatore.IdSviluppatore);
                    }
                }
            }

            // L'elenco viene riletto ogni volta, così compaiono anche gli sviluppatori aggiunti
            // nel frattempo; le spunte sono impostate senza generare eventi di modifica.
            InitializeListView(null);
        }

        /// <summary>
        /// Restituisce gli sviluppatori attualmente spuntati.
        /// </summary>
        public List<Sviluppatore> GetSviluppatoriSelezionati()
        {
            List<Sviluppatore> aoSviluppatori = new List<Sviluppatore>();
            foreach (ListViewItem lviItem in m_lvListItems.Items)
            {
                if (lviItem.Checked && lviItem.Tag is Sviluppatore)
                {
                    aoSviluppatori.Add((Sviluppatore)lviItem.Tag);
                }
            }
            return aoSviluppatori;
        }

        #endregion

        #region ControlEntityCheckList overrides

        /// <summary>
        /// La collection passata è ignorata: la lista contiene sempre tutti gli sviluppatori
        /// letti da SviluppatoriHandler.GetSviluppatoriList, spuntati secondo le assegnazioni
        /// impostate con SetSviluppatoriSelezionati.
        /// </summary>
        public override void InitializeListView(BusinessEntityCollection oCollection)
        {
            if (DesignMode)
                return;

            SviluppatoriHandler oSviluppatoriHandler = (SviluppatoriHandler)MiveRo.Framework.Data.EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName];
            BusinessEntityCollection aoSviluppatori = new BusinessEntityCollection();
            foreach (Sviluppatore oSviluppatore in oSviluppatoriHandler.GetSviluppatoriList())
            {
                aoSviluppatori.Add(oSviluppatore);
            }

            // Svuoto la lista: la base aggiunge gli elementi a quelli già presenti.
            ClearList();
            base.InitializeListView(aoSviluppatori);

            // Il flag evita che le spunte impostate da codice segnalino una modifica.
            this.m_bInizializeList = true;
            foreach (ListViewItem lviItem in m_lvListItems.Items)
            {
                Sviluppatore oSviluppatore = (Sviluppatore)lviItem.Tag;
                lviItem.Checked = m_aiIdSviluppatoriSelezionati.Contains(oSviluppatore.IdSviluppatore);
            }
            this.m_bInizializeList = false;
        }

        /// <summary>
        /// Le assegnazioni si impostano per IdSviluppatore (vedi SetSviluppatoriSelezionati).
        /// </summary>
        public override BusinessEntityCollection EntityCollection
        {
            get
            {
                return this.m_aoEntityCollection;
            }
            set
            {
                SetSviluppatoriSelezionati(value);
            }
        }

        /// <summary>
        /// Una spunta dell'utente segnala solo la modifica del contenuto: le assegnazioni sono
        /// aggiornate da CtrlAttivitaControl.OnGetEntity tramite GetSviluppatoriSelezionati.
        /// </summary>
        protected override void m_lvListItems_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!this.m_bInizializeList && !this.m_bSet)
            {
                this.OnControlContentChanged();
            }
        }

        #endregion
    }
}
