/*
 * Marks a file dialog request as a save dialog, adding nothing to FileDialogMessage.
 */
using System.Windows.Forms;

namespace MiveRo.Framework.Windows.Messages
{
    public class SaveFileDialogMessage : FileDialogMessage
    {
        public SaveFileDialogMessage() : base()
        {
            
        }
    }
}
