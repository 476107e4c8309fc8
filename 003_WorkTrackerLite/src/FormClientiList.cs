namespace WorkTrackerLite
{
    /// <summary>
    /// Lista dei clienti: ragione sociale e telefono.
    /// </summary>
    public partial class FormClientiList : mivero.windows.forms.FormListViewEntityItems
    {
        #region constructors
        /// <summary>
        /// Costruttore della classe FormClientiList
        /// </summary>
        public FormClientiList()
        {
            // Il codice del designer aggiunge le colonne della lista e registra IdCliente come
            // campo chiave dell'entità. Lista, aggiornamento e copia vengono da FormListViewEntityItems.
            InitializeComponent();
        }
        #endregion
    }
}
