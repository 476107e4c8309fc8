/*
 * A list control built on the framework's standard entity list that shows developer activities
 * with a single developer-id column and no save button. After the base list loads its rows, it
 * drops repeated rows so each developer id appears once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MiveRo.Framework.Data;

using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite
{
    public class CtrlAttivitaSviluppatoreList : mivero.windows.forms.Controls.ControlEntityStandardList
    {
        /// <summary>
        /// Releases the designer container only on managed disposal and when it exists, then lets
        /// the base list release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAttivitaSviluppatoreList));
            this.m_lvchIdSviluppatore = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_btnDeleteEntity
            // 
            resources.ApplyResources(this.m_btnDeleteEntity, "m_btnDeleteEntity");
            // 
            // m_btnSaveEntity
            // 
            resources.ApplyResources(this.m_btnSaveEntity, "m_btnSaveEntity");
            // 
            // m_btnAddEntity
            // 
            resources.ApplyResources(this.m_btnAddEntity, "m_btnAddEntity");
            this.m_btnAddEntity.Click += new System.EventHandler(this.m_btnAddEntity_Click_1);
            // 
            // m_btnModifyEntity
            // 
            resources.ApplyResources(this.m_btnModifyEntity, "m_btnModifyEntity");
            // 
            // m_lvEntitiesList
            // 
            this.m_lvEntitiesList.Columns.AddRange(new ColumnHeader[] {
            this.m_lvchIdSviluppatore});
            resources.ApplyResources(this.m_lvEntitiesList, "m_lvEntitiesList");
            // 
            // m_lvchIdSviluppatore
            // 
            resources.ApplyResources(this.m_lvchIdSviluppatore, "m_lvchIdSviluppatore");
            // 
            // CtrlAttivitaSviluppatoreList
            // 
            resources.ApplyResources(this, "$this");
            this.DetailsForm = "AttivitaSviluppatoriControl";
            this.Name = "CtrlAttivitaSviluppatoreList";
            this.ShowSaveButton = false;
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ColumnHeader m_lvchIdSviluppatore;



        public CtrlAttivitaSviluppatoreList()
        {
            InitializeComponent();
        }

        private void m_btnAddEntity_Click_1(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps the first row for each developer id. For ids 3, 5, 3, the third row is removed.
        /// </summary>
        protected override void InitializeList()
        {
            base.InitializeList();
            // rendo unici gli elementi nella lista.....
            List<int> Items = new List<int>();
            // Removal waits for a second pass so the item collection is not changed while it is
            // being enumerated.
            List<ListViewItem> ItemsToRemove = new List<ListViewItem>();
            foreach (ListViewItem lvi in m_lvEntitiesList.Items)
            {
                AttivitaSviluppatore a = (AttivitaSviluppatore)lvi.Tag;
                if (Items.Contains(a.IdSviluppatore))
                {
                    ItemsToRemove.Add(lvi);
                }
                else
                {
                    Items.Add(a.IdSviluppatore);
                }
            }

            foreach (ListViewItem lvi in ItemsToRemove)
            {
                m_lvEntitiesList.Items.Remove(lvi);
            }

        }
    }
}
