/*
 * An entity list form on top of FormListViewEntityItems: it adds two list view columns and applies
 * localized resources to the inherited buttons. When Program.SoftwareActivated is false, it cuts
 * the items loaded by the base class down to one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Xceed.Chart.Standard.Docking;
using Xceed.Chart.Standard;
using Xceed.Chart.Core;
using WorkTrackerLite.BusinessLayer;
using mivero.windows.forms;
using MiveRo.Framework.Business;
using MiveRo.Framework;
using MT.WindowsUI;

namespace WorkTrackerLite
{
    public class FormProgettiList
      : FormListViewEntityItems
    {
        #region Fields (3)
        
        private System.ComponentModel.IContainer components;
        private ColumnHeader m_lvchCodiceProgetto;
        private ColumnHeader m_lvchDescrizione;
        #endregion Fields

        #region Constructors (1)

        public FormProgettiList ()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (2)

        // Protected Methods (2) 

        protected override List<BusinessItem> GetBusinessItems ()
        {
            List<BusinessItem> _items = base.GetBusinessItems();
            // When not activated, only the first item is kept. For example, 3 loaded items become
            // 1. An empty list is returned unchanged and the new-item button stays enabled.
            if (!Program.SoftwareActivated)
            {
                // Out of licence version !!
                // Limit the amount of created projects...
                if (_items.Count >= 1)
                {
                    while (_items.Count > 1)
                        _items.RemoveAt(_items.Count - 1);
                    // The new-item button is disabled only when at least one item already exists.
                    m_btnNewItem.Enabled = false;
                }
            }
            return _items;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // components stays null unless something assigns it, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        /// <summary>
        /// Sets "IdProgetto" as the entity key field for the base form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgettiList));
            this.m_lvchCodiceProgetto = new System.Windows.Forms.ColumnHeader();
            this.m_lvchDescrizione = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_btnClone
            // 
            resources.ApplyResources(this.m_btnClone, "m_btnClone");
            // 
            // m_btnRefresh
            // 
            resources.ApplyResources(this.m_btnRefresh, "m_btnRefresh");
            // 
            // m_btnReport
            // 
            resources.ApplyResources(this.m_btnReport, "m_btnReport");
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // m_btnSelectAll
            // 
            resources.ApplyResources(this.m_btnSelectAll, "m_btnSelectAll");
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            // 
            // m_btnModifyItem
            // 
            resources.ApplyResources(this.m_btnModifyItem, "m_btnModifyItem");
            // 
            // m_btnDeleteItem
            // 
            resources.ApplyResources(this.m_btnDeleteItem, "m_btnDeleteItem");
            // 
            // m_btnNewItem
            // 
            resources.ApplyResources(this.m_btnNewItem, "m_btnNewItem");
            // 
            // m_lvItems
            // 
            this.m_lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchCodiceProgetto,
            this.m_lvchDescrizione});
            resources.ApplyResources(this.m_lvItems, "m_lvItems");
            // 
            // m_btnCopy
            // 
            resources.ApplyResources(this.m_btnCopy, "m_btnCopy");
            // 
            // m_lvchCodiceProgetto
            // 
            resources.ApplyResources(this.m_lvchCodiceProgetto, "m_lvchCodiceProgetto");
            // 
            // m_lvchDescrizione
            // 
            resources.ApplyResources(this.m_lvchDescrizione, "m_lvchDescrizione");
            // 
            // FormProgettiList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.EntityKeyFields.Add("IdProgetto");
            this.Name = "FormProgettiList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
