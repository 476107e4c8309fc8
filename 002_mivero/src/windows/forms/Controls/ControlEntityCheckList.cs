using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Data.SQL;

namespace mivero.windows.forms.Controls
{
    /// <summary>
    /// UserControl generico che visualizza una lista di elementi in una checked list
    /// </summary>
    public class ControlEntityCheckList : ControlBase
    {
        /// <summary>
        /// required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// attributo che visualizza il listview
        /// </summary>
        protected ListView m_lvListItems;

        #region EVENTS

        /// <summary>
        /// evento che avverte le form che il contenuto della lista è stato modificato
        /// </summary>
        private EventHandler ControlContentChangedDelegate;

        /// <summary>
        /// evento che viene generato quando è necessario andare ad inizializzare la lista
        /// </summary>
        private EventHandler<BusinessEntityListEventArgs> ListElementRequestDelegate;

        
        /// <summary>
        /// evento che serve a convertire l'entità in una elemento per la checkedlist
        /// </summary>
        private EntityToListViewItem EntityToListViewItemDelegate;

        /// <summary>
        /// evento che avverte le form che il contenuto della lista è stato modificato
        /// </summary>
        public event EventHandler ControlContentChanged
        {
            add { ControlContentChangedDelegate += value; }
            remove { ControlContentChangedDelegate -= value; }
        }

        /// <summary>
        /// evento che viene generato quando è necessario andare ad inizializzare la lista
        /// </summary>
        public event EventHandler<BusinessEntityListEventArgs> OnListElementRequest
        {
            add { ListElementRequestDelegate += value; }
            remove { ListElementRequestDelegate -= value; }
        }

        
        /// <summary>
        /// evento che serve a convertire l'entità in una elemento per la checkedlist
        /// </summary>
        public event EntityToListViewItem OnEntityToListViewItem
        {
            add { EntityToListViewItemDelegate += value; }
            remove { EntityToListViewItemDelegate -= value; }
        }
        #endregion

        /// <summary>
        /// entityCollection in cui vengono memorizzate le entity;
        /// </summary>
        protected BusinessEntityCollection m_aoEntityCollection;

        /// <summary>
        /// property per assegnare l'entitycollection
        /// </summary>
        public virtual BusinessEntityCollection EntityCollection
        {
            get
            {
                return this.m_aoEntityCollection;
            }

            set
            {
                // m_bSet tells the ItemChecked handler to ignore changes while the checks are
                // rebuilt from the new collection.
                this.m_bSet = true;
                // UncheckAllList sets m_bSet back to false when it finishes, so from here on only
                // the detach below keeps the handler quiet.
                this.UncheckAllList();
                // A null value keeps the previous collection, so the checks are rebuilt from the
                // old set.
                if (value != null)
                    this.m_aoEntityCollection = value;
                // The handler is detached so that setting Checked below does not add entities to,
                // or remove them from, the collection being assigned.
                this.m_lvListItems.ItemChecked -= new ItemCheckedEventHandler(this.m_lvListItems_ItemChecked);
                if (m_lvListItems.Items.Count != 0)
                {
                    // An item ends up checked only if its Tag equals some entity in the
                    // collection. With an empty collection the inner loop never runs and every
                    // item stays unchecked from UncheckAllList. With a null collection and a
                    // non-empty list, the foreach throws.
                    for (int i = 0; i < m_lvListItems.Items.Count; i++)
                    {
                        foreach (BusinessEntity oTemp in this.m_aoEntityCollection)
                        {
                            // Matching goes through the Tag's Equals method.
                            if (m_lvListItems.Items[i].Tag.Equals(oTemp))
                            {
                                m_lvListItems.Items[i].Checked = true;
                                break;
                            }
                            else
                            {
                                m_lvListItems.Items[i].Checked = false;
                            }
                        }
                    }
                }
                // The handler is reattached before m_bSet is cleared, so user clicks are tracked
                // again once the setter returns.
                this.m_lvListItems.ItemChecked += new ItemCheckedEventHandler(this.m_lvListItems_ItemChecked);
                this.m_bSet = false;
            }
        }

        /// <summary>
        /// attributo che mantiene l'informazione se la lista è in inizializzazione
        /// </summary>
        protected bool m_bInizializeList;

        /// <summary>
        /// attributo che mantiene l'informazione se sta settando la lista con binding
        /// </summary>
        public bool m_bSet;

        /// <summary>
        /// costruttore
        /// </summary>
        public ControlEntityCheckList()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// gestore dell'evento load del controllo
        /// </summary>
        /// <param name="sender">chi ha generato l'evento</param>
        /// <param name="e">parametri d'evento</param>
        private void ControlEntityCheckList_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This must be called explicitly, because the Load handler is empty. In design mode it
        /// does nothing.
        /// </summary>
        public void ControlCheckListLoad()
        {
            if (!DesignMode)
            {
                this.InitializeControlCheckList();
                // A subscriber to OnListElementRequest is required, because it is the only way the
                // collection gets filled before the items are built.
                if (this.ListElementRequestDelegate == null)
                    throw new ArgumentNullException("OnListElementRequest", "ControlEntityCheckList.ControlEntityCheckList_Load: non è stata impostato l'evento per caricare la business entity collection");
                // Handlers receive the current m_aoEntityCollection through the event arguments.
                ListElementRequestDelegate(this, new BusinessEntityListEventArgs(this.m_aoEntityCollection));
                // The handler is detached while items are added. Items are appended to any already
                // in the list, so a second call duplicates them unless ClearList runs first.
                this.m_lvListItems.ItemChecked -= new ItemCheckedEventHandler(this.m_lvListItems_ItemChecked);
                this.InitializeListView(m_aoEntityCollection);
                this.m_lvListItems.ItemChecked += new ItemCheckedEventHandler(this.m_lvListItems_ItemChecked);
            }
        }

        /// <summary>
        /// metodo per inizializzare l'aspetto grafico del controllo
        /// </summary>
        protected virtual void InitializeControlCheckList()
        {

        }

        /// <summary>
        /// metodo che popola la checkoedlist con la entitycollection dalla query di selezione
        /// </summary>
        public virtual void InitializeListView(BusinessEntityCollection oCollection)
        {
            // While this flag is true, the ItemChecked handler ignores check changes made during
            // population.
            this.m_bInizializeList = true;
            if (oCollection != null)
            {
                ListViewItem item;
                foreach (BusinessEntity oEntity in oCollection)
                {
                    item = new ListViewItem();
                    // The converter is checked once per entity, so a null or empty collection
                    // never throws even when no converter is subscribed.
                    if (this.EntityToListViewItemDelegate == null)
                        throw new ArgumentNullException("OnEntityToListViewItem", "ControlEntityCheckList.PopulateListView: l'evento per convertire l'entità in ListViewItem è null");
                    this.EntityToListViewItemDelegate(oEntity, item);
                    // Tag is set after the converter runs, so whatever the converter put in Tag is
                    // overwritten. The ItemChecked handler and the EntityCollection setter read
                    // the entity back from Tag.
                    item.Tag = oEntity;
                    m_lvListItems.Items.Add(item);
                }
            }
            this.m_bInizializeList = false;
        }

        /// <summary>
        /// metodo che imposta nella entitycollection la business entity inserita nella checklist
        /// </summary>
        protected virtual void m_lvListItems_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Only user-driven changes reach the collection. Population and programmatic
            // assignment are filtered out by the two flags.
            if (!this.m_bInizializeList && !this.m_bSet)
            {
                BusinessEntity oEntity;
                oEntity = e.Item.Tag as BusinessEntity;
                if (e.Item.Checked)
                {
                    // A checked entity is marked ToInsert before it is added, so the collection
                    // records it as a new association.
                    oEntity.State = EntityState.ToInsert;
                    this.m_aoEntityCollection.Add(oEntity);
                }
                else
                {
                    // Unchecking removes the entity without changing its state.
                    this.m_aoEntityCollection.Remove(oEntity);
                }
                this.OnControlContentChanged();
            }
        }

        /// <summary>
        /// metodo che genera l'evento per avvertire che il contenuto della lista è cambiato
        /// </summary>
        protected virtual void OnControlContentChanged()
        {
            if (this.ControlContentChangedDelegate != null)
                this.ControlContentChangedDelegate(this, new EventArgs());
        }

        /// <summary>
        /// metodo per svuotare la lista
        /// </summary>
        public virtual void ClearList()
        {
            // Only the visible items are removed. m_aoEntityCollection is left untouched.
            this.m_lvListItems.Items.Clear();
        }

        /// <summary>
        /// metodo per deselezionare tutte le voci della lista
        /// </summary>
        public virtual void UncheckAllList()
        {
            // m_bSet suppresses the ItemChecked handler, so unchecking clears the view without
            // emptying the collection.
            this.m_bSet = true;
            for (int i = 0; i < m_lvListItems.Items.Count; i++)
            {
                m_lvListItems.Items[i].Checked = false;
            }
            // This resets m_bSet to false even when the caller had set it to true.
            this.m_bSet = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.m_lvListItems = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // m_lvListItems
            // 
            this.m_lvListItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lvListItems.CheckBoxes = true;
            this.m_lvListItems.GridLines = true;
            this.m_lvListItems.Location = new System.Drawing.Point(3, 3);
            this.m_lvListItems.Name = "m_lvListItems";
            this.m_lvListItems.Size = new System.Drawing.Size(167, 144);
            this.m_lvListItems.TabIndex = 0;
            this.m_lvListItems.UseCompatibleStateImageBehavior = false;
            this.m_lvListItems.View = System.Windows.Forms.View.Details;
            this.m_lvListItems.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.m_lvListItems_ItemChecked);
            // 
            // ControlEntityCheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lvListItems);
            this.Name = "ControlEntityCheckList";
            this.Size = new System.Drawing.Size(176, 150);
            this.Load += new System.EventHandler(this.ControlEntityCheckList_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
