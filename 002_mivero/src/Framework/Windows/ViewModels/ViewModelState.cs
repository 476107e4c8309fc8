namespace MiveRo.Framework.Windows.ViewModels
{
    /// <summary>
    /// An enumeration of all the possible states for a ViewModel
    /// </summary>
    public enum ViewModelState
    {
        /// <summary>
        /// This viewmodel is empty
        /// </summary>
        Empty,

        /// <summary>
        /// This viewmodel is unchanged
        /// </summary>
        Unchanged,

        /// <summary>
        /// This viewmodel has been modified
        /// </summary>
        Modified,

        /// <summary>
        /// This viewmodel has been deleted
        /// </summary>
        Deleted
    }
}
