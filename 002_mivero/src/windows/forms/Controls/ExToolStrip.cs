/*
 * ToolStrip subclass adding no behavior, only attaching ControlDesigner for design-time support.
 */
namespace mivero.windows.forms.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Security.Permissions;

	[Designer( typeof(ControlDesigner) )]
	public class ExToolStrip : ToolStrip
	{
		public ExToolStrip()
			: base()
		{
		}
	}
}
