namespace MiveRo.Framework.Windows.Messages
{
    /// <summary>
    /// Base dei messaggi che richiedono un dialog di scelta file
    /// </summary>
    public class FileDialogMessage : ApplicationMessage
    {
        public FileDialogMessage() : base()
        {
        }
    }
}
