/*
 * Lists entities keyed by IdCommessa. When Program.SoftwareActivated is false, GetBusinessItems
 * trims the list built by the base class to one item and disables the new-item button.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using mivero.windows.forms;

using MiveRo.Framework.Business;
using WorkTrackerLite.BusinessLayer;
using MiveRo.Framework.Data;
using MiveRo;

namespace WorkTrackerLite
{
	public partial class FormCommesseList : FormListViewEntityItems
	{
		public FormCommesseList()
		{
			InitializeComponent();
		}

		protected override BusinessEntity NewObject()
		{
			return base.NewObject();
		}

		protected override List<BusinessItem> GetBusinessItems()
		{
			List<BusinessItem> aoItem = base.GetBusinessItems();

			// With five items, the loop removes from the end until only index 0 is left. An empty
			// list is returned unchanged and leaves the button enabled.
			if (!Program.SoftwareActivated && aoItem.Count >= 1)
			{
				while (aoItem.Count > 1)
					aoItem.RemoveAt(aoItem.Count - 1);

				m_btnNewItem.Enabled = false;
			}

			return aoItem;
		}
	}
}
