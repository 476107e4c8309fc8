namespace MiveRo.Framework.Windows.ViewModels
{
    using System;

    /// <summary>
    /// <pre>
    /// This interface is an event source for the view models.
    /// 
    /// It can be hard to maintain the global state in a collection for all the items inside.
    /// In this case working with the Event handling will help understand the changes to a certain
    /// object. It will be hard however to catch the changes to all the "below" objects at the same time.
    /// </pre>
    /// </summary>
    public interface INotifyStateChanged
    {
        /// <summary>
        /// Gets the state of a View Model.
        /// </summary>
        ViewModelState State
        {
            // The current state. StateChanged is raised when this value changes for the source as
            // a whole, not for one of its inner items.
            get;
        }

        /// <summary>
        /// An event that occurs when the state of this source is changed (globally not locally)
        /// </summary>
        event EventHandler<StateChangedEventArgs> StateChanged;
    }
}
