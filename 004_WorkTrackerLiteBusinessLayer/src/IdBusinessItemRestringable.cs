/*
 * Wraps an IdBusinessItem so that its text shows the chosen entries of a multi-choice list, driven
 * by a bool array set from outside.
 */
using System.Collections.Generic;
using MiveRo.Framework.Business;

namespace WorkTrackerLite.BusinessLayer
{
    /// <summary>
    /// Questa classe permette di mostrare il contenuto di una combo in cui si sceglie piú di un elemento con degli elementi checkbox
    /// </summary>
    public class IdBusinessItemRestringable : IdBusinessItem
    {
        public bool[] m_abVector;
        string m_sMyString = "";

        public int ToStringIndex;
        public List<string> Items;
        public object[] ItemKeys;
        public int ItemId;

        /// <summary>
        /// The Items list and ItemKeys array are assigned by reference, so they are shared with
        /// oItem, not copied.
        /// </summary>
        public IdBusinessItemRestringable(IdBusinessItem oItem)
        {
            this.ItemId = oItem.ItemId;
            this.ToStringIndex = oItem.ToStringIndex;
            this.Items = oItem.Items;
            this.ItemKeys = oItem.ItemKeys;
        }

        /// <summary>
        /// Joins Items at each index whose flag is true with " - ", so flags true, false, true over
        /// A, B, C give "A - C"; a null array gives "".
        /// </summary>
        public override string ToString()
        {
            m_sMyString = "";
            bool bInserted = true;

            if (m_abVector != null)
            {
                for (int i = 0; i < m_abVector.Length; i++)
                {
                    if (m_abVector[i])
                    {
                        if (bInserted)
                        {
                            m_sMyString += this.Items[i];
                            bInserted = false;
                        }
                        else
                            m_sMyString += " - " + this.Items[i];
                    }
                }
            }
            return m_sMyString;
        }
    }
}
