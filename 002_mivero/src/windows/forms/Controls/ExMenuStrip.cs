/*
 * A plain MenuStrip that uses ControlDesigner at design time.
 */
namespace mivero.windows.forms.Controls
{
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    [System.ComponentModel.Designer(typeof(ControlDesigner))]
    public class ExMenuStrip : MenuStrip
    {
    }
}
