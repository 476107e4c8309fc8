namespace MiveRo.Framework.Windows
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    /// <summary>
    /// This class represents the windows in which the user is really interested to use.<br />
    /// In general it is the window that needs to be shown at a certain point in time.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Gets or sets the DataContext to connect to this View.
        /// </summary>
        /// <value>The DataContext defines where this View gets data from.</value>
        object DataContext { get; set; }

        /// <summary>
        /// Gets or sets the dialog result.
        /// </summary>
        Nullable<Boolean> DialogResult { get; set; }

        /// <summary>
        /// Closes the view.
        /// </summary>
        void Close();
    }
}
