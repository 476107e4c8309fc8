namespace mivero.windows.forms
{
    using System;
	using System.Windows.Forms;
    using MiveRo.Framework.Business;

	/// <summary>
	/// This class helps to create ListView items from Business entities and business item.
    /// <br/><br/>
    /// Questa classe aiuta a creare elementi per List View da entità business e business item.
	/// </summary>
	public class ListViewItemConverter
	{
		/// <summary>
        /// Converts a BusinessItem into a ListView.ListViewItem object.
        /// <br/><br/>
        /// Converte un BusinessItem in un oggetto ListView.ListViewItem.
		/// </summary>
		/// <param name="oItem">
        /// The entity to be converted.
        /// <br/><br/>
        /// L'entità da convertire.
        /// </param>
		/// <exception cref="ArgumentNullException">oItem has a null or empty value</exception>
		/// <exception cref="ArgumentOutOfRangeException">oItem has no sub elements</exception>
		public static ListViewItem BusinessItem2ListViewItem( IdBusinessItem oItem )
		{
			// A null item fails here, before Items is read.
			if( oItem == null )
			{
				throw new ArgumentNullException( "oItem", "Has a null or empty value" );
			}
			// At least one value is required because Items[0] becomes the row text.
			if( oItem.Items.Count == 0 )
			{
				throw new ArgumentOutOfRangeException( "oItem", "FormEntityList.BusinessItem2ListViewItem: l'Item non ha elementi" );
			}

			ListViewItem oItemListViewItem = new ListViewItem();
			// The Tag holds the id, so a selected row can be traced back to its business item.
			oItemListViewItem.Tag = oItem.ItemId;
			oItemListViewItem.Text = oItem.Items[0];

			string sItemValue;
            // Values from index 1 onward become sub-items in order. For example, an item with
            // three values gives the row text plus two sub-items.
            for ( int x = 1; x < oItem.Items.Count; x++ )
            {
                sItemValue = oItem.Items[x];
                oItemListViewItem.SubItems.Add( sItemValue );
            }

            return oItemListViewItem;
		}

        /// <summary>
        /// Converts a BusinessItem into a ListView.ListViewItem object.
        /// <br/><br/>
        /// Converte un BusinessItem in un oggetto ListView.ListViewItem.
        /// </summary>
        /// <param name="oItem">
        /// The entity to be converted.
        /// <br/><br/>
        /// L'entità da convertire.
        /// </param>
        /// <exception cref="ArgumentNullException">oItem has a null or empty value</exception>
        /// <exception cref="ArgumentOutOfRangeException">oItem has no sub elements</exception>
        public static ListViewItem KeysBusinessItem2ListViewItem( BusinessItem oItem )
        {
            // Same checks as BusinessItem2ListViewItem, but the Tag holds the key values instead
            // of a single id.
            if ( oItem == null )
            {
                throw new ArgumentNullException( "oItem", "Has a null or empty value" );
            }
            if ( oItem.Items.Count == 0 )
            {
                throw new ArgumentOutOfRangeException( "oItem", "FormEntityList.BusinessItem2ListViewItem: l'Item non ha elementi" );
            }

            ListViewItem oItemListViewItem = new ListViewItem();
			// Code that reads the Tag can cast it to object[] to get the key values.
			oItemListViewItem.Tag = (object[])oItem.ItemKeys;
            oItemListViewItem.Text = oItem.Items[0];

            string sItemValue;
            for ( int x = 1; x < oItem.Items.Count; x++ )
            {
                sItemValue = oItem.Items[x];
                oItemListViewItem.SubItems.Add( sItemValue );
            }

            return oItemListViewItem;
        }
	}
}
