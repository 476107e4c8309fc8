namespace MiveRo.Framework.Windows.Messages
{
    using MiveRo.Framework.Windows.ViewModels;

    /// <summary>
    /// Richiede all'ApplicationController di aprire una view con il suo ViewModel
    /// </summary>
    public class ShowViewMessage : ApplicationMessage
    {
        /// <summary>
        /// Modalità di apertura della view
        /// </summary>
        public enum Modes
        {
            Normal,
            Child,
            Dialog
        }

        public Modes Mode { get; set; }

        public BaseViewModel ViewModel { get; set; }

        public IView View { get; set; }
    }
}
