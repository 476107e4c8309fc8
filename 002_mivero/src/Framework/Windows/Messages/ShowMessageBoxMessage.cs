namespace MiveRo.Framework.Windows.Messages
{
    /// <summary>
    /// Richiede all'ApplicationController di mostrare un message box
    /// </summary>
    public class ShowMessageBoxMessage : ApplicationMessage
    {
    }
}
