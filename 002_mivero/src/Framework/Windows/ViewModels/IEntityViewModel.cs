namespace MiveRo.Framework.Windows.ViewModels
{
    using System.Management.Instrumentation;
    using System.Windows.Input;
    using MiveRo.Framework.Business;

    /// <summary>
    /// This interface represents a View Model of an Entity.
    /// </summary>
    public interface IEntityViewModel
    {
        /// <summary>
        /// Gets the state of this ViewModel
        /// </summary>
        ViewModelState State
        {
            // Callers of this interface cannot set the state directly. It always holds one of the
            // ViewModelState values.
            get;
        }

        /// <summary>
        /// Gets or sets the model representing the business entity managed by this ViewModel.
        /// </summary>
        BusinessEntity Model
        {
            // The business entity whose fields this view model exposes and edits.
            get;
            set;
        }

        /// <summary>
        /// Gets an Entity from this ViewModel
        /// </summary>
        void GetEntity();

        /// <summary>
        /// Sets an Entity in this ViewModel.
        /// </summary>
        void SetEntity();

        /// <summary>
        /// Resets all the data from the entity to this ViewModel.
        /// </summary>
        void ResetEntity();

        /// <summary>
        /// Clears the <see cref="ViewModel"/>
        /// </summary>
        void ClearViewModel();

        /// <summary>
        /// Sets the viewmodel in the deletion state
        /// </summary>
        void DeleteViewModel();

        /// <summary>
        /// Gets/Sets the field specified by the sKey element.
        /// </summary>
        /// <param name="sKey">
        /// The field that have to be gotten or set.
        /// <br/>
        /// Gets the value for the field specified in the parameter.
        /// </param>
        /// <returns>
        /// The value that corresponds to the field in the sKey parameter.
        /// </returns>
        object this[string sKey]
        {
            // The key names a field of the entity. Values are passed as object, so callers cast a
            // value to the field's type.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this Entity is valid.
        /// </summary>
        bool IsValid
        {
            // Read-only; reports whether the current field values make a valid entity.
            get;
        }

        /// <summary>
        /// Gets the command that is invoked when this ViewModel accepts its changes.
        /// </summary>
        ICommand Accept
        {
            // Accept and Cancel are exposed as ICommand, so a view can check CanExecute before it
            // runs either one.
            get;
        }

        /// <summary>
        /// Gets the command that is invoked to discard the changes made to this ViewModel.
        /// </summary>
        ICommand Cancel
        {
            get;
        }
    }
}
