namespace mivero.windows.forms
{
    using System;
    using MiveRo.Framework.Business;
    using MiveRo.Framework.Business.EventArgs;
    using MiveRo.Framework.Data;

    /// <summary>
    /// This interface defines the standard methods to interact with an EntityListView
    /// </summary>
    public interface IEntityGridView
    {
        /// <summary>
        /// Shows the view itself.
        /// </summary>
        void Show();

        /// <summary>
        /// Adds a column on this view.
        /// </summary>
        /// <param name="sName">Column name.</param>
        /// <param name="oType">The object type.</param>
        void AddColumn( string sName, Type oType );

        /// <summary>
        /// Sets which fields of the Model are the Key fields.<br />
        /// The index on each element indicates the order of each key.
        /// </summary>
        /// <param name="asKeyFields">The elements that are the keys.</param>
		void SetKeyFields( string[] asKeyFields );

        /// <summary>
        /// Sets the EntityList model. 
        /// </summary>
        /// <param name="oModel">The model.</param>
        void SetModel( EntityGridModel oModel );

        /// <summary>
        /// Updates the view.
        /// </summary>
        void UpdateView();

        /// <summary>
        /// Occcurs when columns have to be changed
        /// </summary>
        event EventHandler<ColumnsChangedEventArgs> ColumnsChanged;

        /// <summary>
        /// Occurs when filters have to be changed
        /// </summary>
        event EventHandler<FiltersChangedEventArgs> FiltersChanged;

        /// <summary>
        /// Occurs whenever a new entity is added.
        /// </summary>
        event EventHandler<BusinessEntityEventArgs> EntityAdded;

        /// <summary>
        /// Occurs whenever an Entity is modified.
        /// </summary>
        event EventHandler<BusinessEntityEventArgs> EntityModified;

        /// <summary>
        /// Occurs whenever an Entity in this View has to be deleted.
        /// </summary>
        event EventHandler<BusinessEntityEventArgs> EntityRemoved;
    }
}
