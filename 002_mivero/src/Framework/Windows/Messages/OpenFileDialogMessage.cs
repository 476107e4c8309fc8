namespace MiveRo.Framework.Windows.Messages
{
    /// <summary>
    /// Richiede all'ApplicationController il dialog di apertura file
    /// </summary>
    public class OpenFileDialogMessage : FileDialogMessage
    {
    }
}
