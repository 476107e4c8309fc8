namespace MiveRo.Framework.Windows.Controllers
{
    /// <summary>
    /// This interface represents a controller that is in charge to manage a little task.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// Activates the specified parameter.
        /// </summary>
        /// <param name="oParam">The parameter to use.</param>
        void Activate( object oParam );

        /// <summary>
        /// Deactivates this controller instance (del with unmanaged resources).
        /// </summary>
        void Deactivate();

        /// <summary>
        /// Gets a value indicating whether this <see cref="IController"/> is disposed.
        /// </summary>
        bool Disposed
        {
            // Reports whether the controller has already been disposed, so callers can avoid using
            // it afterwards.
            get;
        }

        /// <summary>
        /// Gets the contract ID.
        /// </summary>
        string Contract
        {
            // The contract ID is read-only here, so only the implementation decides its value.
            get;
        }
    }
}
