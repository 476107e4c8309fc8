/*
 * Orders ListView rows by the text of one subitem column. It tries a numeric comparison, then a
 * date comparison, then a plain string comparison, and flips the sign for descending order. It
 * implements the non-generic IComparer so it can serve as a ListView item sorter. Changing
 * OrderingColumn or Ascending affects later sorts.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace mivero.windows.forms
{
    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Index into SubItems, where 0 is the item's own text; an index past a row's subitem count
        /// throws in Compare.
        /// </summary>
        private int m_iOrderingColumn;

        public int OrderingColumn
        {
            get { return m_iOrderingColumn; }
            set { m_iOrderingColumn = value; }
        }

        /// <summary>
        /// Defaults to ascending because neither constructor sets it.
        /// </summary>
        private bool bAscending = true;

        public bool Ascending
        {
            get { return bAscending; }
            set { bAscending = value; }
        }

        public ListViewItemComparer()
        {
            m_iOrderingColumn = 0;
        }

        public ListViewItemComparer(int iColumn)
        {
            m_iOrderingColumn = iColumn;
        }
        
        public virtual int Compare(object oFirstItem, object oSecondItem)
        {
            string sFirstValue  = ((ListViewItem)oFirstItem).SubItems[m_iOrderingColumn].Text;
            string sSecondValue = ((ListViewItem)oSecondItem).SubItems[m_iOrderingColumn].Text;

            // Culture-sensitive text comparison is the fallback, kept unless both values parse as
            // numbers or both as dates.
            int iCompareResult = string.Compare(((ListViewItem)oFirstItem).SubItems[m_iOrderingColumn].Text, ((ListViewItem)oSecondItem).SubItems[m_iOrderingColumn].Text);
            decimal dFirstValue;
            decimal dSecondValue;

            // For example, "10" and "9" compare as text with "10" first, but they parse to 10 and
            // 9, so the result becomes 1.
            if (decimal.TryParse(sFirstValue, out dFirstValue) && decimal.TryParse(sSecondValue, out dSecondValue))
            {
                if (dFirstValue > dSecondValue)
                {
                    iCompareResult = 1;
                }
                else
                {
                    if (dFirstValue == dSecondValue)
                    {
                        iCompareResult = 0;
                    }
                    else
                    {
                        iCompareResult = -1;
                    }
                }
            }       

            DateTime dtFirstValue;
            DateTime dtSecondValue;

            // When both values parse as dates but not both as numbers, this result replaces the text result.
            if (!(decimal.TryParse(sFirstValue, out dFirstValue) && decimal.TryParse(sSecondValue, out dSecondValue)) && DateTime.TryParse(sFirstValue, out dtFirstValue) && DateTime.TryParse(sSecondValue, out dtSecondValue))
            {
                if (dtFirstValue > dtSecondValue)
                {
                    iCompareResult = 1;
                }
                else
                {
                    if (dtFirstValue == dtSecondValue)
                    {
                        iCompareResult = 0;
                    }
                    else
                    {
                        iCompareResult = -1;
                    }
                }
            }       

            // Negating keeps zero as zero, so equal rows stay equal in either direction.
            if (!bAscending)
            {
                iCompareResult = -1 * iCompareResult;
            }

            return iCompareResult;
        }
    }
}
