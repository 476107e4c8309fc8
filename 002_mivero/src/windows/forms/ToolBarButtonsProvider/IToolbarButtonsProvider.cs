namespace mivero.windows.forms.ToolBarButtonsProvider
{
    using System.Collections.Generic;
    using System.Windows.Forms;

	/// <summary>
	/// This class is a toolbar buttons provider.<br />
    /// This class provides the necessary instances to fill in the relative toolbar.
	/// </summary>
    public interface IToolbarButtonsProvider
	{
        /// <summary>
        /// Gets the tool bar buttons.
        /// </summary>
        List<ToolStripItem> GetToolBarButtons();
	}
}
