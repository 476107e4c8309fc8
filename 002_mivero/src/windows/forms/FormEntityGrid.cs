using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Data.SQL;

namespace mivero.windows.forms
{
    /// <summary>
    /// classe base per le form che visualizzano l'elenco di un'entità (lista o tabella)
    /// </summary>
    public class FormEntityGrid : FormChild, IEntityGridView
    {
        #region EVENTS
        /// <summary>
        /// evento che viene generato quando il controllo ha bisogno di dati in più, 
        /// non ancora presenti nella cache
        /// </summary>
        private EventHandler<DataRequestEventArgs> DataRequestDelegate;

        /// <summary>
        /// evento che viene generato quando un'entità viene aggiunta
        /// </summary>
        private EventHandler<BusinessEntityEventArgs> EntityAddedDelegate;

        /// <summary>
        /// evento che viene generato quando un'entità viene modificata
        /// </summary>
        private EventHandler<BusinessEntityEventArgs> EntityModifiedDelegate;

        /// <summary>
        /// evento che viene generato quando un'entità viene rimossa
        /// </summary>
        private EventHandler<BusinessEntityEventArgs> EntityRemovedDelegate;

        /// <summary>
        /// evento che viene generato quando cambiano le colonne da visualizzare
        /// </summary>
        private EventHandler<ColumnsChangedEventArgs> ColumnsChangedDelegate;

        /// <summary>
        /// evento che viene generato quando cambiano i parametri dei filtri
        /// </summary>
        private EventHandler<FiltersChangedEventArgs> FiltersChangedDelegate;

        /// <summary>
        /// evento che viene generato quando il controllo ha bisogno di dati in più, 
        /// non ancora presenti nella cache
        /// </summary>
        public event EventHandler<DataRequestEventArgs> DataRequest
        {
            // Explicit accessors over private delegate fields let the On* methods below invoke
            // each event directly.
            add { DataRequestDelegate += value; }
            remove { DataRequestDelegate -= value; }
        }

        /// <summary>
        /// evento che viene generato quando un'entità viene aggiunta
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> EntityAdded
        {
            add { EntityAddedDelegate += value; }
            remove { EntityAddedDelegate -= value; }
        }

        /// <summary>
        /// evento che viene generato quando un'entità viene modificata
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> EntityModified
        {
            add { EntityModifiedDelegate += value; }
            remove { EntityModifiedDelegate -= value; }
        }

        /// <summary>
        /// evento che viene generato quando un'entità viene rimossa
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> EntityRemoved
        {
            add { EntityRemovedDelegate += value; }
            remove { EntityRemovedDelegate -= value; }
        }

        /// <summary>
        /// evento che viene generato quando cambiano le colonne da visualizzare
        /// </summary>
        public event EventHandler<ColumnsChangedEventArgs> ColumnsChanged
        {
            add { ColumnsChangedDelegate += value; }
            remove { ColumnsChangedDelegate -= value; }
        }

        /// <summary>
        /// evento che viene generato quando cambiano i parametri dei filtri
        /// </summary>
        public event EventHandler<FiltersChangedEventArgs> FiltersChanged
        {
            add { FiltersChangedDelegate += value; }
            remove { FiltersChangedDelegate -= value; }
        }

        #endregion

        /// <summary>
        /// required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// costruttore
        /// </summary>
        public FormEntityGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// mostra la form per la modifica/visualizzazione
        /// </summary>
        public new void Show()
        {
            // Show hides the base method with new rather than overriding it. A call through a
            // FormChild or Form reference skips this MdiParent assignment.
            this.MdiParent = MainForm;
            base.Show();
        }

        /// <summary>
        /// aggiunge un colonna alla grid
        /// </summary>
        /// <param name="sName">nome della colonna</param>
        /// <param name="oType">tipo della colonna</param>
        public virtual void AddColumn(string sName, Type oType)
        {
        }

        /// <summary>
        /// imposta il modello dati da usare nella griglia
        /// </summary>
        /// <param name="oModel">Modello dati</param>
        public virtual void SetModel(EntityGridModel oModel)
        {
        }

        /// <summary>
        /// attualizza la view se le sue propietà sono cambiate dopo l'inserimento dei
        /// dati iniziali
        /// </summary>
        public virtual void UpdateView()
        {
        }

        /// <summary>
        /// Manda un evento per richiedere una pagina
        /// </summary>
        /// <param name="iStartIndex">Indice iniziale della pagina richiesta</param>
        /// <param name="iEndIndex">Indice finale della pagina richiesta</param>
        protected virtual void OnDataRequest(int iStartIndex, int iEndIndex)
        {
            // The null check makes raising the event a no-op when nothing is subscribed. The
            // indices are passed on without any range check.
            if (DataRequestDelegate != null)
                DataRequestDelegate(this, new DataRequestEventArgs(iStartIndex, iEndIndex));
        }

        /// <summary>
        /// These raisers are public, so code outside the form can announce entity changes on its
        /// behalf.
        /// </summary>
        public virtual void OnEntityAdded(BusinessEntity oEntity)
        {
            if (EntityAddedDelegate != null)
                EntityAddedDelegate(this, new BusinessEntityEventArgs(oEntity));
        }

        public virtual void OnEntityModified(BusinessEntity oEntity)
        {
            if (EntityModifiedDelegate != null)
                EntityModifiedDelegate(this, new BusinessEntityEventArgs(oEntity));
        }

        public virtual void OnEntityEntityRemoved(BusinessEntity oEntity)
        {
            if (EntityRemovedDelegate != null)
                EntityRemovedDelegate(this, new BusinessEntityEventArgs(oEntity));
        }

        /// <summary>
        /// Manda un evento per attualizzare i nomi delle colonne usate per
        /// la visualizzazione
        /// </summary>
        /// <param name="oColumns">Array con i nuovi nomi delle colonne</param>
        public virtual void OnColumnsChanged(List<string> oColumns)
        {
            // The list reference is handed to the event arguments as received.
            if (ColumnsChangedDelegate != null)
                ColumnsChangedDelegate(this, new ColumnsChangedEventArgs(oColumns));
        }

        /// <summary>
        /// manda l'evento per attualizzare i filtri in uso
        /// </summary>
        /// <param name="oFilters">filtri</param>
        public virtual void OnFiltersChanged(IQueryCondition oFilters)
        {
            // A null filter is passed through to subscribers unchanged.
            if (FiltersChangedDelegate != null)
                FiltersChangedDelegate(this, new FiltersChangedEventArgs(oFilters));
        }

        /// <summary>
        /// Set caption of key fields
        /// </summary>
        /// <param name="asKeyFields">string array of key fields for this entitygrid</param>
        public virtual void SetKeyFields(string[] asKeyFields)
        {
        }

        /// <summary>
        /// Get caption of key fields
        /// </summary>
        public virtual string[] GetKeyFields()
        {
            // The base implementation returns an empty array, never null, so callers can iterate
            // the result without a null check.
            return new string[0];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is normally non-null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Modulo generato automaticamente dal Progettista di codice

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto di questo metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormEntityGrid";
        }
        #endregion
    }
}
