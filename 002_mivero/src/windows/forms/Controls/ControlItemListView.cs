/*
 * A ListView that displays a list of business items. It rebuilds its rows whenever BusinessItems
 * is assigned, turning each non-null item into a row with ListViewItemConverter. The sorter is
 * detached during the rebuild and restored afterwards when sorting is enabled.
 */
namespace mivero.windows.forms.Controls
{
    using MiveRo.Framework.Business;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ControlItemListView : ListView
    {
        private IContainer components;
        private List<IdBusinessItem> m_oBusinessItems;

        public ControlItemListView()
        {
            this.InitializeComponent();
            // A comparer on column 0 is installed only when sorting is already enabled at
            // construction.
            if (base.Sorting != SortOrder.None)
            {
                ListViewItemComparer comparer = new ListViewItemComparer(0);
                base.ListViewItemSorter = comparer;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Name = "ControlItemList";
            base.Size = new Size(0x1d5, 0xef);
            base.ResumeLayout(false);
        }

        private void PopulateListView()
        {
            // Skipped in the designer so no conversion runs at design time. Because the setter
            // stores the list reference itself, later changes to that list appear only after it is
            // assigned again.
            if (!base.DesignMode)
            {
                // The sorter is detached so the view does not re-sort on each Add. It is restored
                // only when Sorting is not None; otherwise the saved comparer is dropped.
                System.Collections.IComparer listViewItemSorter = base.ListViewItemSorter;
                base.ListViewItemSorter = null;
                base.Items.Clear();
                // A null list leaves the view empty, and null entries are skipped.
                if (this.m_oBusinessItems != null)
                {
                    foreach (IdBusinessItem item in this.m_oBusinessItems)
                    {
                        if (item != null)
                        {
                            base.Items.Add(mivero.windows.forms.ListViewItemConverter.BusinessItem2ListViewItem(item));
                        }
                    }
                }
                if (base.Sorting != SortOrder.None)
                {
                    base.ListViewItemSorter = listViewItemSorter;
                }
            }
        }

        public List<IdBusinessItem> BusinessItems
        {
            get
            {
                return this.m_oBusinessItems;
            }
            set
            {
                this.m_oBusinessItems = value;
                this.PopulateListView();
            }
        }
    }
}
