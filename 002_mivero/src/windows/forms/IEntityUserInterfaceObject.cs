namespace mivero.windows.forms
{
    using System;
    using MiveRo.Framework.Business;
    using MiveRo.Framework.Business.EventArgs;
    using MiveRo.Framework.Data;
    using mivero.Logger;
    using mivero.undo;

    /// <summary>
    /// This interface defines the user interface for an entity.
    /// </summary>
    public interface IEntityUserInterfaceObject : IUserInterfaceObject
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the business class instance.
        /// </summary>
        BusinessEntity Entity
        {
            // The entity this form edits. The form also carries the Logger, UndoManager, MainForm
            // and CommandName members inherited from IUserInterfaceObject.
            get;
            set;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when an entity is saving its status.<br />
        /// The entity will be saved between the Saving and the Saved event.<br />
        /// Normally the EntityManager will receive an update message when the Saved event occurs.
        /// </summary>
        event EventHandler<BusinessEntityEventArgs> Saving;

        /// <summary>
        /// Occurs when an entity has been saved.<br />
        /// The entity will be saved between the Saving and the Saved event.<br />
        /// Normally the EntityManager will receive an update message when the Saved event occurs.
        /// </summary>
        event EventHandler<BusinessEntityEventArgs> Saved;

        #endregion
    }
}
