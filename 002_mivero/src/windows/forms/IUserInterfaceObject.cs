namespace mivero.windows.forms
{
    using System.Windows.Forms;
    using mivero.Logger;
    using mivero.undo;

    /// <summary>
    /// This class is the base interface for all the objects inside MiveRo.Framework that refers to the Form
    /// interaction with the user.
    /// </summary>
    public interface IUserInterfaceObject
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the logger instance instance for this instance.
        /// </summary>
        ILogger Logger
        {
            // Settable, so the owner can supply the logger after the form is created.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the UndoManager instance for this instance.
        /// </summary>
        UndoManager UndoManager
        {
            // Each form holds its own reference to the UndoManager it records changes with.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the parent form (the MainForm), it will be used for reporting exceptions
        /// </summary>
        FormMain MainForm
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the command that has to be used to open this form. 
        /// </summary>
        /// <value>The name of the command name.</value>
        string CommandName
        {
            // The command name links this form to the command that opens it.
            get;
            set;
        }
        #endregion
    }
}
