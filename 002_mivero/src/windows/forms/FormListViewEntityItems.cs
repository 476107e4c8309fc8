using mivero.Logger;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mivero.windows.forms.CommonForms;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Interfaces;

namespace mivero.windows.forms
{
    /// <summary>
    /// a form to show a list of items in a listview
    /// </summary>
    public class FormListViewEntityItems : FormEntityItems
    {
        /// <summary>
        /// true if contextMenuStrip associated to listview for "right click menu"
        /// </summary>
        private bool m_bShowContexMenu = false;

        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bNewItemPreModalVisible;
        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bModifyItemPreModalVisible;
        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bDeleteItemPreModalVisible;
        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bSelectAllPreModalVisible;
        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bClosePreModalVisible;
        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bReportPreModalVisible;
        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bClonePreModalVisible;
        /// <summary>
        /// true if item is visible before modal mode
        /// </summary>
        protected bool m_bCopyPreModalVisible;

        /// <summary>
        /// true if show context menu for listview
        /// </summary>
        public bool ShowContexMenu
        {
            // The backing field starts as false, but the designer attaches the menu, so the getter
            // can report false while the menu is in fact shown.
            get
            {
                return m_bShowContexMenu;
            }
            set
            {
                m_bShowContexMenu = value;

                // Turning this off only detaches the menu from the list view. The menu handlers
                // stay wired.
                if (m_bShowContexMenu)
                    m_lvItems.ContextMenuStrip = m_mnuListMenu;
                else
                    m_lvItems.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// init form
        /// </summary>
        public FormListViewEntityItems()
        {
            InitializeComponent();
        }

        /// <summary>
        /// populate items in list
        /// </summary>
        protected override void PopulateItems()
        {
            //If in Designer mode don't return anything
            if (DesignMode)
                return;

            //disable sorting (problematiche di performance)
            IComparer oSort = m_lvItems.ListViewItemSorter;
            // The sorter is detached so that each Add below does not re-sort the whole list. It is
            // put back once the list is full, which sorts the list one time with the last column
            // and direction the user picked.
            m_lvItems.ListViewItemSorter = null;

            //It will clear all the listview items
            m_lvItems.Items.Clear();

            if (m_oEntityHandler != null)
            {
                List<BusinessItem> oBItems = GetBusinessItems();
                // This null check is for overrides of GetBusinessItems. The version in this class
                // always returns a list, which may be empty.
                if (oBItems != null)
                {
                    // Each element must be an IdBusinessItem, because the foreach casts it. An
                    // element of any other BusinessItem type throws InvalidCastException here.
                    foreach (IdBusinessItem oIdBItem in oBItems)
                    {
                        m_lvItems.Items.Add(BusinessItem2ListViewItem(oIdBItem));
                    }
                }
                else
                    SafeLog("FormEntityList.PopulateListView: Lista di BusinessItems non impostata", LogLevels.logWARN);
            }
            else
                SafeLog("FormEntityList.PopulateListView: DataHandler non disponibile; impossibile importare i BusinessItems", LogLevels.logWARN);

            //riabilita sorting
            m_lvItems.ListViewItemSorter = oSort;

            //Enter the count of items in the status bar like (2 items)  
            SetStatusCount(m_lvItems.Items.Count);
        }

        /// <summary>
        /// converte IdbusinessItem in ListviewItem
        /// </summary>
        /// <param name="oItem"></param>
        /// <returns></returns>
        /// 
        protected virtual ListViewItem BusinessItem2ListViewItem(BusinessItem oItem)
        {
            // The default row is built from the item's keys only. Override this to show other
            // columns, but keep the Tag rule that GetSelectedValues relies on.
            return ListViewItemConverter.KeysBusinessItem2ListViewItem(oItem);
        }

        /// <summary>
        /// Get the items in db
        /// </summary>
        /// <returns></returns>
        protected override List<BusinessItem> GetBusinessItems()
        {
            List<BusinessItem> result = new List<BusinessItem>();
            // If the handler is not an IDataEntityHandler, the result is an empty list rather than
            // null. PopulateItems then shows zero items and logs nothing.
            if (m_oEntityHandler is IDataEntityHandler)
            {
                //read the filters in entity
                BusinessEntity oFilters = ReadFilters();

                //get the data entityhandle
                IDataEntityHandler oDH = m_oEntityHandler as IDataEntityHandler;
                List<IdBusinessItem> oIBItems = new List<IdBusinessItem>();
                //if filters are not set get all list items
                if (oFilters == null)
                    oIBItems = oDH.GetBusinessItems();
                else //get the filtered list
                    oIBItems = oDH.GetBusinessItems(oFilters);

                foreach (IdBusinessItem item in oIBItems)
                {
                    result.Add(item as BusinessItem);
                }
            }

            return result;
        }

        /// <summary>
        /// Override this method for read the filters used for filter the get_all method
        /// example:
        /// return the filters
        /// SalesPerson oSalesperson = new SalesPerson();
        /// oSalesperson.CurrentUser = userName.Text;
        /// return oSalesperson;
        /// </summary>
        /// <returns></returns>
        protected virtual BusinessEntity ReadFilters()
        {
            // A null return means no filter is applied and every item is loaded.
            return null;
        }

        /// <summary>
        /// get selected items from listview
        /// </summary>
        /// <returns></returns>
        protected override List<object[]> GetSelectedValues()
        {
            List<object[]> result = new List<object[]>();
            foreach (ListViewItem item in m_lvItems.SelectedItems)
            {
                // Every row's Tag must hold an object[], because the cast throws otherwise. The
                // Tag is set by BusinessItem2ListViewItem, so an override of that method must keep
                // this rule.
                result.Add((object[])item.Tag);
            }
            return result;
        }

        /// <summary>
        /// get count of item selected
        /// </summary>
        /// <returns></returns>
        protected override int GetSelectedItemsCount()
        {
            return m_lvItems.SelectedItems.Count;
        }

        #region EventHandlers

        /// <summary>
        /// When the Load of this Form happens this method is called
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormListViewEntityItems_Load(object sender, EventArgs e)
        {
            //Instantiate a new instance of ListViewItemComparer.
            ListViewItemComparer oLi = new ListViewItemComparer(0);
            // Set the ListViewItemSorter property to a new ListViewItemComparer object.
            m_lvItems.ListViewItemSorter = oLi;
        }

        /// <summary>
        /// fire "edit" if a user double clicked on a list item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lvItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double click opens the editor.
            if (e.Button != MouseButtons.Left)
                return;

            Edit();
        }

        /// <summary>
        /// disabilita "delete" "modify" e "print" button/menu se nessun elemento della lista è selezionato è abilita "delete" e "print" se 1 elemento selezionato (altrimenti NO "modify" che è solo per 1 elemento alla volta)
        /// abilito comunque la funzione di delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is allowed for one or more selected items. Edit is allowed only for exactly
            // one. The buttons and the matching menu items are kept in step.
            if (m_lvItems.SelectedItems.Count == 0)
            {
                m_btnDeleteItem.Enabled = false;
                m_btnModifyItem.Enabled = false;

                m_miDelete.Enabled = false;
                m_miEdit.Enabled = false;
            }
            else if (m_lvItems.SelectedItems.Count == 1)
            {
                m_btnDeleteItem.Enabled = true;
                m_btnModifyItem.Enabled = true;

                m_miDelete.Enabled = true;
                m_miEdit.Enabled = true;
            }
            else
            {
                m_btnDeleteItem.Enabled = true;
                m_btnModifyItem.Enabled = false;

                m_miDelete.Enabled = true;
                m_miEdit.Enabled = false;
            }
        }

        /// <summary>
        /// ordena la lista rispetto alla colonna selezionata e inverte l'ordinamento se lo stesso viene richiesto consecutivamente per la stessa colonna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lvItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column sorting works only while the sorter is a ListViewItemComparer. Load installs
            // one ordered on column 0. If a subclass replaces the sorter, header clicks do
            // nothing.
            if (m_lvItems.ListViewItemSorter is ListViewItemComparer)
            {
                ListViewItemComparer lic = m_lvItems.ListViewItemSorter as ListViewItemComparer;
                // Determine if clicked column is already the column that is being sorted.
                if (e.Column == lic.OrderingColumn)
                {
                    // Reverse the current sort direction for this column.
                    lic.Ascending = !lic.Ascending;
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    lic.OrderingColumn = e.Column;
                }

                // Perform the sort with these new sort options.
                m_lvItems.Sort();
            }
        }

        /// <summary>
        /// fire new item dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnNewItem_Click(object sender, EventArgs e)
        {
            New();
        }

        /// <summary>
        /// fire edit item dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnModifyItem_Click(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// fire delete 1 or more items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnDeleteItem_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// select all item in listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelectAll_Click(object sender, EventArgs e)
        {
            // Selecting each item on its own raises SelectedIndexChanged once per item, so the
            // button states are updated as the selection grows.
            foreach (ListViewItem item in m_lvItems.Items)
            {
                item.Selected = true;
            }
        }

        /// <summary>
        /// get item from db and populate the listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            PopulateItems();
        }

        /// <summary>
        /// fire clone item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClone_Click(object sender, EventArgs e)
        {
            Clone();
        }

        /// <summary>
        /// report button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnReport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// fire close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// copy all or selected items in clipboard
        /// </summary>
        protected override void CopyItemsToClipboard()
        {
            // The progress bar is shown for the whole copy, because building the text is done one
            // string concatenation per cell and can be slow on long lists.
            FormProgressBar.ShowProgress();
            CopyListViewToClipboard(m_lvItems);
            FormProgressBar.HideProgress();
        }

        /// <summary>
        /// copy all or selected items in clipboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnCopy_Click(object sender, EventArgs e)
        {
            CopyItemsToClipboard();
        }

        /// <summary>
        /// The current visibility of each button is saved before it is hidden, and
        /// SetModalLayoutOff puts those values back. Saving after hiding would store false for
        /// every button. Calls to On and Off are expected to come in pairs.
        /// </summary>
        public override void SetModalLayoutOn()
        {
            base.SetModalLayoutOn();
            //salvo lo stato iniziale
            m_bNewItemPreModalVisible = m_btnNewItem.Visible;
            m_bModifyItemPreModalVisible = m_btnModifyItem.Visible;
            m_bDeleteItemPreModalVisible = m_btnDeleteItem.Visible;
            m_bSelectAllPreModalVisible = m_btnSelectAll.Visible;
            m_bClosePreModalVisible = m_btnClose.Visible;
            m_bReportPreModalVisible = m_btnReport.Visible;
            m_bClonePreModalVisible = m_btnClone.Visible;
            m_bCopyPreModalVisible = m_btnCopy.Visible;

            //nuovo layout
            m_btnNewItem.Visible = false;
            m_btnModifyItem.Visible = false;
            m_btnDeleteItem.Visible = false;
            m_btnSelectAll.Visible = false;
            m_btnClose.Visible = false;
            m_btnReport.Visible = false;
            m_btnClone.Visible = false;
            m_btnCopy.Visible = false;
            // In modal mode only one row can be chosen, which is why m_btnOK_Click reads only the
            // first selected key.
            m_lvItems.MultiSelect = false;

            m_btnCancel.Visible = true;
            m_btnOK.Visible = true;

            //cambio comportamento doppio click
            m_lvItems.MouseDoubleClick -= new MouseEventHandler(m_lvItems_MouseDoubleClick);
            m_lvItems.MouseDoubleClick += new MouseEventHandler(m_lvItems_MouseDoubleClickModal);
        }

        public override void SetModalLayoutOff()
        {
            base.SetModalLayoutOff();
            //ripristino
            m_btnNewItem.Visible = m_bNewItemPreModalVisible;
            m_btnModifyItem.Visible = m_bModifyItemPreModalVisible;
            m_btnDeleteItem.Visible = m_bDeleteItemPreModalVisible;
            m_btnSelectAll.Visible = m_bSelectAllPreModalVisible;
            m_btnClose.Visible = m_bClosePreModalVisible;
            m_btnReport.Visible = m_bReportPreModalVisible;
            m_btnClone.Visible = m_bClonePreModalVisible;
            m_btnCopy.Visible = m_bCopyPreModalVisible;

            //nuovo layout
            m_lvItems.MultiSelect = true;
            m_btnCancel.Visible = false;
            m_btnOK.Visible = false;

            //cambio comportamento doppio click
            m_lvItems.MouseDoubleClick += new MouseEventHandler(m_lvItems_MouseDoubleClick);
            m_lvItems.MouseDoubleClick -= new MouseEventHandler(m_lvItems_MouseDoubleClickModal);
        }

        protected virtual void m_lvItems_MouseDoubleClickModal(object sender, MouseEventArgs e)
        {
            // Unlike the normal handler, this one does not check which mouse button was used. A
            // double click with any button confirms the selection.
            m_btnOK_Click(sender, e);
        }

        protected virtual void m_btnOK_Click(object sender, EventArgs e)
        {
            // With no selection the dialog still closes with OK, and m_oSelectedEntity is null.
            // Callers must check for null even when the result is OK.
            if (GetSelectedKeys().Count > 0)
            {
                // Only the first selected key is read. GetSelectedKeys is called twice here.
                m_oSelectedEntity = m_oEntityHandler.Read(GetSelectedKeys()[0]);
            }
            else
            {
                m_oSelectedEntity = null;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Methods to handle items from liskview

        /// <summary>
        /// copy listview items to clipboard
        /// </summary>
        /// <param name="lvList"></param>
        public static void CopyListViewToClipboard(ListView lvList)
        {
            // A null list is logged at debug level and nothing is copied. The clipboard keeps its
            // previous content.
            if (lvList == null)
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Layer_Presentation_WindowsForms, SeverityLevels.DEBUG, "CopyListViewToClipboard: la lista in input è null", null, "Impossibile copiare la lista, controllare da dove è arrivata");
                return;
            }

            //Initialize a string which will hold the copied data
            string copyContent = "";
            //initialize the coloumn header text
            for (int i = 0; i < lvList.Columns.Count; i++)
            {
                copyContent = copyContent + lvList.Columns[i].Text + "\t";
            }
            //enter a new line
            copyContent = copyContent + "\n";

            //check the subitems in ListView starts here.
            if (lvList.Groups.Count == 0)
            {
                //loop through all items (in all groups)
                foreach (ListViewItem listItem in lvList.Items)
                {
                    // Each row is built as its cells joined by tabs and ended with "\n". For
                    // example, cells "A1" and "Bob" give "A1\tBob\n".
                    for (int j = 0; j < listItem.SubItems.Count; j++)
                    {
                        //add text to the copycontent variable along with "\t" and remove "\t" ; "\n" or "\r" FIX: when a "\t" is received from a string in the subitem
                        copyContent = copyContent + listItem.SubItems[j].Text.Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' ');
                        //PostCondition
                        if (j != listItem.SubItems.Count - 1)
                        {
                            //set the text in string.
                            copyContent = copyContent + "\t";
                        }
                        else
                        { copyContent = copyContent + "\n"; }

                    }
                }
            }
            else
            {
                foreach (ListViewGroup lg in lvList.Groups)
                {
                    foreach (ListViewItem listItem in lg.Items)
                    {
                        for (int j = 0; j < listItem.SubItems.Count; j++)
                        {
                            //add text
                            copyContent = copyContent + listItem.SubItems[j].Text.Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' ');
                            //PostCondition
                            if (j != listItem.SubItems.Count - 1)
                            {
                                //set the text in string.
                                copyContent = copyContent + "\t";
                            }
                            else
                            { copyContent = copyContent + "\n"; }
                        }
                    }
                }
            }
            //postCondition
            if (!String.IsNullOrEmpty(copyContent))
                Clipboard.SetText(copyContent);
        }
        #endregion

        /// <summary>
        /// scorciatoia "new" da tastiera - eseguo la stessa azione se l'evento proviene dal MenuItem di lista o dal ContextMenu di lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_miNew_Click(object sender, EventArgs e)
        {
            // Each menu handler runs the button action only while that button is visible and
            // enabled. This way the context menu follows the button state, including the buttons
            // hidden in modal mode and the Edit and Delete rules based on the selection.
            if (m_btnNewItem.Enabled && m_btnNewItem.Visible)
                m_btnNewItem_Click(sender, e);
        }

        /// <summary>
        /// scorciatoia "edit" da tastiera - eseguo la stessa azione se l'evento proviene dal MenuItem di lista o dal ContextMenu di lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_miEdit_Click(object sender, EventArgs e)
        {
            if (m_btnModifyItem.Enabled && m_btnModifyItem.Visible)
                m_btnModifyItem_Click(sender, e);
        }

        /// <summary>
        /// scorciatoia "delete" da tastiera - eseguo la stessa azione se l'evento proviene dal MenuItem di lista o dal ContextMenu di lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_miDelete_Click(object sender, EventArgs e)
        {
            if (m_btnDeleteItem.Enabled && m_btnDeleteItem.Visible)
                m_btnDeleteItem_Click(sender, e);
        }

        /// <summary>
        /// scorciatoia "SelectAll" da tastiera - eseguo la stessa azione se l'evento proviene dal MenuItem di lista o dal ContextMenu di lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_miSelAll_Click(object sender, EventArgs e)
        {
            if (m_btnSelectAll.Enabled && m_btnSelectAll.Visible)
                m_btnSelectAll_Click(sender, e);
        }

        /// <summary>
        /// scorciatoia "Print" da tastiera - eseguo la stessa azione se l'evento proviene dal MenuItem di lista o dal ContextMenu di lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_miPrint_Click(object sender, EventArgs e)
        {
            // This leads to m_btnReport_Click, whose body is empty, so Print from the menu has no
            // effect.
            if (m_btnReport.Enabled && m_btnReport.Visible)
                m_btnReport_Click(sender, e);
        }

        /// <summary>
        /// scorciatoia "Refresh" da tastiera - eseguo la stessa azione se l'evento proviene dal MenuItem di lista o dal ContextMenu di lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_miRefresh_Click(object sender, EventArgs e)
        {
            if (m_btnRefresh.Visible && m_btnRefresh.Enabled)
                m_btnRefresh_Click(sender, e);
        }

        /// <summary>
        /// scorciatoia "Copy" da tastiera - eseguo la stessa azione se l'evento proviene dal MenuItem di lista o dal ContextMenu di lista
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_miCopy_Click(object sender, EventArgs e)
        {
            if (m_btnCopy.Visible && m_btnCopy.Enabled)
                m_btnCopy_Click(sender, e);
        }

        #region Generated Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Button m_btnClone;
        protected System.Windows.Forms.Button m_btnRefresh;
        protected System.Windows.Forms.Button m_btnReport;
        protected System.Windows.Forms.Button m_btnOK;
        protected System.Windows.Forms.Button m_btnCancel;
        protected System.Windows.Forms.Button m_btnSelectAll;
        protected System.Windows.Forms.Button m_btnClose;
        protected System.Windows.Forms.Button m_btnModifyItem;
        protected System.Windows.Forms.Button m_btnDeleteItem;
        protected System.Windows.Forms.Button m_btnNewItem;
        protected System.Windows.Forms.ListView m_lvItems;
        protected System.Windows.Forms.Button m_btnCopy;
        private System.Windows.Forms.ContextMenuStrip m_mnuListMenu;
        private System.Windows.Forms.ToolStripMenuItem m_miNew;
        private System.Windows.Forms.ToolStripMenuItem m_miEdit;
        private System.Windows.Forms.ToolStripMenuItem m_miDelete;
        private System.Windows.Forms.ToolStripMenuItem m_miSelAll;
        private System.Windows.Forms.ToolStripMenuItem m_miPrint;
        private System.Windows.Forms.ToolStripMenuItem m_miRefresh;
        private System.Windows.Forms.ToolStripMenuItem m_miCopy;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The context menu is registered in it,
            // so it is disposed with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormListViewEntityItems));
            this.m_btnClone = new System.Windows.Forms.Button();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.m_btnReport = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnSelectAll = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_btnModifyItem = new System.Windows.Forms.Button();
            this.m_btnDeleteItem = new System.Windows.Forms.Button();
            this.m_btnNewItem = new System.Windows.Forms.Button();
            this.m_lvItems = new System.Windows.Forms.ListView();
            this.m_mnuListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_miNew = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miSelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.m_miCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnCopy = new System.Windows.Forms.Button();
            this.m_mnuListMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnClone
            // 
            this.m_btnClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnClone.Location = new System.Drawing.Point(612, 187);
            this.m_btnClone.Name = "m_btnClone";
            this.m_btnClone.Size = new System.Drawing.Size(75, 23);
            this.m_btnClone.TabIndex = 28;
            this.m_btnClone.Text = "Clone";
            this.m_btnClone.UseVisualStyleBackColor = true;
            this.m_btnClone.Visible = false;
            this.m_btnClone.Click += new System.EventHandler(this.m_btnClone_Click);
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnRefresh.Location = new System.Drawing.Point(612, 158);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.m_btnRefresh.TabIndex = 27;
            this.m_btnRefresh.Text = "Refresh";
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Visible = false;
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // m_btnReport
            // 
            this.m_btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnReport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnReport.Location = new System.Drawing.Point(611, 128);
            this.m_btnReport.Name = "m_btnReport";
            this.m_btnReport.Size = new System.Drawing.Size(75, 23);
            this.m_btnReport.TabIndex = 26;
            this.m_btnReport.Text = "Print";
            this.m_btnReport.UseVisualStyleBackColor = true;
            this.m_btnReport.Click += new System.EventHandler(this.m_btnReport_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnOK.Location = new System.Drawing.Point(531, 319);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 25;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Visible = false;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnCancel.Location = new System.Drawing.Point(450, 319);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 24;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnSelectAll
            // 
            this.m_btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSelectAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnSelectAll.Location = new System.Drawing.Point(611, 99);
            this.m_btnSelectAll.Name = "m_btnSelectAll";
            this.m_btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_btnSelectAll.TabIndex = 23;
            this.m_btnSelectAll.Text = "Sel. All";
            this.m_btnSelectAll.UseVisualStyleBackColor = true;
            this.m_btnSelectAll.Click += new System.EventHandler(this.m_btnSelectAll_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnClose.Location = new System.Drawing.Point(612, 319);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(75, 23);
            this.m_btnClose.TabIndex = 22;
            this.m_btnClose.Text = "Close";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // m_btnModifyItem
            // 
            this.m_btnModifyItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnModifyItem.Enabled = false;
            this.m_btnModifyItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnModifyItem.Location = new System.Drawing.Point(611, 41);
            this.m_btnModifyItem.Name = "m_btnModifyItem";
            this.m_btnModifyItem.Size = new System.Drawing.Size(75, 23);
            this.m_btnModifyItem.TabIndex = 21;
            this.m_btnModifyItem.Text = "Edit";
            this.m_btnModifyItem.UseVisualStyleBackColor = true;
            this.m_btnModifyItem.Click += new System.EventHandler(this.m_btnModifyItem_Click);
            // 
            // m_btnDeleteItem
            // 
            this.m_btnDeleteItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnDeleteItem.Enabled = false;
            this.m_btnDeleteItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnDeleteItem.Location = new System.Drawing.Point(611, 70);
            this.m_btnDeleteItem.Name = "m_btnDeleteItem";
            this.m_btnDeleteItem.Size = new System.Drawing.Size(75, 23);
            this.m_btnDeleteItem.TabIndex = 20;
            this.m_btnDeleteItem.Text = "Delete";
            this.m_btnDeleteItem.UseVisualStyleBackColor = true;
            this.m_btnDeleteItem.Click += new System.EventHandler(this.m_btnDeleteItem_Click);
            // 
            // m_btnNewItem
            // 
            this.m_btnNewItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnNewItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnNewItem.Location = new System.Drawing.Point(611, 12);
            this.m_btnNewItem.Name = "m_btnNewItem";
            this.m_btnNewItem.Size = new System.Drawing.Size(75, 23);
            this.m_btnNewItem.TabIndex = 19;
            this.m_btnNewItem.Text = "New";
            this.m_btnNewItem.UseVisualStyleBackColor = true;
            this.m_btnNewItem.Click += new System.EventHandler(this.m_btnNewItem_Click);
            // 
            // m_lvItems
            // 
            this.m_lvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lvItems.ContextMenuStrip = this.m_mnuListMenu;
            this.m_lvItems.FullRowSelect = true;
            this.m_lvItems.GridLines = true;
            this.m_lvItems.HideSelection = false;
            this.m_lvItems.Location = new System.Drawing.Point(12, 12);
            this.m_lvItems.Name = "m_lvItems";
            this.m_lvItems.Size = new System.Drawing.Size(593, 301);
            this.m_lvItems.TabIndex = 18;
            this.m_lvItems.UseCompatibleStateImageBehavior = false;
            this.m_lvItems.View = System.Windows.Forms.View.Details;
            this.m_lvItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvItems_MouseDoubleClick);
            this.m_lvItems.SelectedIndexChanged += new System.EventHandler(this.m_lvItems_SelectedIndexChanged);
            this.m_lvItems.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvItems_ColumnClick);
            // 
            // m_mnuListMenu
            // 
            this.m_mnuListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_miNew,
            this.m_miEdit,
            this.m_miDelete,
            this.m_miSelAll,
            this.m_miPrint,
            this.m_miRefresh,
            this.m_miCopy});
            this.m_mnuListMenu.Name = "m_mnuListMenu";
            this.m_mnuListMenu.Size = new System.Drawing.Size(124, 158);
            // 
            // m_miNew
            // 
            this.m_miNew.Image = ((System.Drawing.Image)(resources.GetObject("m_miNew.Image")));
            this.m_miNew.Name = "m_miNew";
            this.m_miNew.Size = new System.Drawing.Size(123, 22);
            this.m_miNew.Text = "New";
            this.m_miNew.Click += new System.EventHandler(this.m_miNew_Click);
            // 
            // m_miEdit
            // 
            this.m_miEdit.Enabled = false;
            this.m_miEdit.Image = ((System.Drawing.Image)(resources.GetObject("m_miEdit.Image")));
            this.m_miEdit.Name = "m_miEdit";
            this.m_miEdit.Size = new System.Drawing.Size(123, 22);
            this.m_miEdit.Text = "Edit";
            this.m_miEdit.Click += new System.EventHandler(this.m_miEdit_Click);
            // 
            // m_miDelete
            // 
            this.m_miDelete.Enabled = false;
            this.m_miDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_miDelete.Image")));
            this.m_miDelete.Name = "m_miDelete";
            this.m_miDelete.Size = new System.Drawing.Size(123, 22);
            this.m_miDelete.Text = "Delete";
            this.m_miDelete.Click += new System.EventHandler(this.m_miDelete_Click);
            // 
            // m_miSelAll
            // 
            this.m_miSelAll.Image = ((System.Drawing.Image)(resources.GetObject("m_miSelAll.Image")));
            this.m_miSelAll.Name = "m_miSelAll";
            this.m_miSelAll.Size = new System.Drawing.Size(123, 22);
            this.m_miSelAll.Text = "Sel. All";
            this.m_miSelAll.Click += new System.EventHandler(this.m_miSelAll_Click);
            // 
            // m_miPrint
            // 
            this.m_miPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_miPrint.Image")));
            this.m_miPrint.Name = "m_miPrint";
            this.m_miPrint.Size = new System.Drawing.Size(123, 22);
            this.m_miPrint.Text = "Print";
            this.m_miPrint.Click += new System.EventHandler(this.m_miPrint_Click);
            // 
            // m_miRefresh
            // 
            this.m_miRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_miRefresh.Image")));
            this.m_miRefresh.Name = "m_miRefresh";
            this.m_miRefresh.Size = new System.Drawing.Size(123, 22);
            this.m_miRefresh.Text = "Refresh";
            this.m_miRefresh.Click += new System.EventHandler(this.m_miRefresh_Click);
            // 
            // m_miCopy
            // 
            this.m_miCopy.Image = ((System.Drawing.Image)(resources.GetObject("m_miCopy.Image")));
            this.m_miCopy.Name = "m_miCopy";
            this.m_miCopy.Size = new System.Drawing.Size(123, 22);
            this.m_miCopy.Text = "Copy";
            this.m_miCopy.Click += new System.EventHandler(this.m_miCopy_Click);
            // 
            // m_btnCopy
            // 
            this.m_btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCopy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btnCopy.Location = new System.Drawing.Point(611, 216);
            this.m_btnCopy.Name = "m_btnCopy";
            this.m_btnCopy.Size = new System.Drawing.Size(75, 23);
            this.m_btnCopy.TabIndex = 29;
            this.m_btnCopy.Text = "Copy";
            this.m_btnCopy.UseVisualStyleBackColor = true;
            this.m_btnCopy.Visible = false;
            this.m_btnCopy.Click += new System.EventHandler(this.m_btnCopy_Click);
            // 
            // FormListViewEntityItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 367);
            this.Controls.Add(this.m_btnCopy);
            this.Controls.Add(this.m_btnClone);
            this.Controls.Add(this.m_btnRefresh);
            this.Controls.Add(this.m_btnReport);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnSelectAll);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_btnModifyItem);
            this.Controls.Add(this.m_btnDeleteItem);
            this.Controls.Add(this.m_btnNewItem);
            this.Controls.Add(this.m_lvItems);
            this.Name = "FormListViewEntityItems";
            this.Text = "FormListViewEntityItems";
            this.Load += new System.EventHandler(this.FormListViewEntityItems_Load);
            this.Controls.SetChildIndex(this.m_lvItems, 0);
            this.Controls.SetChildIndex(this.m_btnNewItem, 0);
            this.Controls.SetChildIndex(this.m_btnDeleteItem, 0);
            this.Controls.SetChildIndex(this.m_btnModifyItem, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_btnSelectAll, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnOK, 0);
            this.Controls.SetChildIndex(this.m_btnReport, 0);
            this.Controls.SetChildIndex(this.m_btnRefresh, 0);
            this.Controls.SetChildIndex(this.m_btnClone, 0);
            this.Controls.SetChildIndex(this.m_btnCopy, 0);
            this.m_mnuListMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
