namespace mivero.windows.forms.Controls
{
    using System.Windows.Forms;
    using MiveRo.Framework.Business;

	/// <summary>
	/// This method is necessary to hold the methodology that is used to convert an entity into a listview item item.
	/// <br/><br/>
	/// Questa delega aiuta a mantenere la metodologia che viene usata per convertire una entita in un oggetto listview item.
	/// </summary>
	/// <param name="oEntity">The entity to use to build the listview item.</param>
	/// <param name="lviItem">The listview item that has to be populated.</param>
    public delegate void EntityToListViewItem( BusinessEntity oEntity, ListViewItem lviItem );
}
