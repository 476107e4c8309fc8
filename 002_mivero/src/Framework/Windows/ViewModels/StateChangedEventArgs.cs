using System;

namespace MiveRo.Framework.Windows.ViewModels
{
    /// <summary>
    /// Argomenti dell'evento StateChanged.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Proprietà OldState.
        /// </summary>
        public ViewModelState OldState { get; set; }

        /// <summary>
        /// Proprietà NewState.
        /// </summary>
        public ViewModelState NewState { get; set; }

        /// <summary>
        /// Crea un'instanza della classe <see cref="StateChangedEventArgs" />.
        /// </summary>
        public StateChangedEventArgs()
        {
        }
    }
}
