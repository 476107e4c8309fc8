/*
 * Shows a business entity collection in a DataGridView and keeps the two in step. Each grid row
 * carries its entity in Tag, and a dictionary built by reflection maps GridColumnAttribute names
 * to entity properties, so values are copied by each column's DataPropertyName. SetCollection
 * fills the rows, cell edits write converted values back into the tagged entity and re-validate
 * the row, and row additions and removals create or delete entities in the collection. A double
 * click opens an entity dialog through a named command binder, whose activating and closed events
 * are subscribed just before activation and detach themselves when they fire. EntityAdded,
 * EntityRemoved and EntityModified report these changes to listeners.
 */
namespace mivero.windows.forms
{
    using MiveRo.Framework.Business;
    using MiveRo.Framework.Business.Attributes;
    using MiveRo.Framework.Business.EventArgs;
    using System;
    using System.Collections; using System.Linq;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using mivero.windows.forms.Activators;
    using System.Reflection;

    /// <summary>
    /// Rows take part in editing only through their Tag: rows without a BusinessEntity tag are
    /// skipped by validation and refresh, and their cell edits are not written back, so code that
    /// adds rows directly must set the tag.
    /// </summary>
    public class BusinessEntitiesCollectionGrid: System.Windows.Forms.DataGridView
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The collection the rows mirror; while it is null, row additions and removals reach no
        /// collection.
        /// </summary>
        private BusinessEntityCollection m_oBusinessEntityCollection;
        /// <summary>
        /// Instantiated with Activator.CreateInstance for new rows and new dialog entities, so it
        /// needs a public parameterless constructor and must derive from BusinessEntity.
        /// </summary>
        private System.Type m_oEntityType;
        /// <summary>
        /// Key looked up in the main form's command binder dictionary; when null or empty a double
        /// click opens nothing.
        /// </summary>
        private string m_sCommandBindersName;
        private FormMain m_oMainForm;

        /// <summary>
        /// Stays null until EntityType is set or the column collection changes, and the copy and
        /// edit methods read it without a null check.
        /// </summary>
        private Dictionary<string, System.Reflection.PropertyInfo> m_oTypeProperties;

        #region Component Designer generated code

        /// <summary> 
        /// Dispose the form
        /// <param name="disposing">
        /// Release the system resources accesses by the class, if the form is being disposed
        /// </param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases the designer container; finalization skips
            // managed components.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            this.SuspendLayout();
            //
            // BusinessEntitiesCollectionGrid
            //
            this.CellMouseDoubleClick +=
                new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BusinessEntitiesCollectionGrid_CellMouseDoubleClick);
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Пропъртита и свойства

        /// <summary>
        /// Command rider for creating and attaching forms to the control
        /// </summary>
        public string CommandBindersName
        {
            get
            {
                return m_sCommandBindersName;
            }
            set
            {
                m_sCommandBindersName = value;
            }
        }
        /// <summary>
        /// the MDI form in the application that hosts the entity collection
        /// </summary>
        public FormMain MainForm
        {
            get
            {
                return m_oMainForm;
            }
            set
            {
                m_oMainForm = value;
            }
        }
        /// <summary>
        /// Type of the attached Business entity
        /// </summary>
        public System.Type EntityType
        {
            get
            {
                return m_oEntityType;
            }
            set
            {
            	m_oEntityType = value;
            	// Rebuilt on every assignment so the column mapping matches the current type;
            	// assigning null leaves an empty map.
            	BuildTypePropertiesDictionary();
            }
        }
        #endregion
        /// <summary>
        /// the constructor
        /// </summary>
        public BusinessEntitiesCollectionGrid()
        {
            InitializeComponent();
            // Any column added or removed rebuilds the property map, although the map depends only
            // on EntityType.
            Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(ColumnsCollectionChanged);
            // This handler turns grid row additions and removals into collection changes;
            // SetCollection unhooks it while filling rows.
            Rows.CollectionChanged	+= new System.ComponentModel.CollectionChangeEventHandler(RowsCollectionChanged);
            CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(BusinessEntitiesCollectionGrid_CellEndEdit);
            RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(BusinessEntitiesCollectionGrid_RowValidating);
            // The cell-level double click wired in InitializeComponent is routed to this same
            // handler, which returns at once for it, so each double click acts once.
            MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(BusinessEntitiesCollectionGrid_MouseDoubleClick);
        }
        /// <summary>
        /// Row index of the entity handed to the dialog, or -1 when the dialog got a newly created
        /// entity; the closed handler uses it to choose between refreshing that row and appending a
        /// new one.
        /// </summary>
        private int m_iEditingRowIndex = -1;
        /// <summary>
        /// When double clicking on an empty row, we add a new entity by loading the command binder.
        /// </summary>
        virtual public void BusinessEntitiesCollectionGrid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double click while a cell is being edited belongs to the editor, so no dialog is
            // opened.
            if (IsCurrentCellInEditMode)
            {
                return;
            }
            if (e is DataGridViewCellMouseEventArgs)
            {
                // The same double click also raises MouseDoubleClick, which handles it
                return;
            }
            // The main form's runtime type picks the binder source: the MDI form's own
            // CommandBinders, or the static UserInterfaceActivator.CommandBinders for the auto MDI
            // form; any other form type, or a name missing from the dictionary, opens nothing.
            if (!(string.IsNullOrEmpty(m_sCommandBindersName)))
            {
                //
                // If the main form is MDI, we use its command binders
                //
				if (MainForm is FormMainMDI)
				{
					FormMainMDI oMainForm = MainForm as FormMainMDI;
					if (oMainForm.CommandBinders.ContainsKey(m_sCommandBindersName))
					{
						// Both handlers are attached before ActivateUIObject so the activating
						// event, which supplies the entity, and the closed event are caught; each
						// handler detaches itself when it runs, making the subscriptions one-shot
						// per double click.
						oMainForm.CommandBinders[m_sCommandBindersName].UIObjectActivating += BusinessEntitiesCollectionGrid_UIObjectActivating;
						oMainForm.CommandBinders[m_sCommandBindersName].UIObjectClosed += BusinessEntitiesCollectionGrid_UIObjectClosed;
						oMainForm.CommandBinders[m_sCommandBindersName].ActivateUIObject();
					}
				}
				else
					if (MainForm is FormMainAutoMDI)
				{
                    if (UserInterfaceActivator.CommandBinders.ContainsKey(m_sCommandBindersName))
                    {
                        // Here UIObjectClosed is reached through a cast to FormActivator, so the
                        // binder registered under this name must be a FormActivator or the cast
                        // throws InvalidCastException.
                        UserInterfaceActivator.CommandBinders[m_sCommandBindersName].UIObjectActivating += BusinessEntitiesCollectionGrid_UIObjectActivating;
                        ((FormActivator)UserInterfaceActivator.CommandBinders[m_sCommandBindersName]).UIObjectClosed += BusinessEntitiesCollectionGrid_UIObjectClosed;
                        UserInterfaceActivator.CommandBinders[m_sCommandBindersName].ActivateUIObject();
                    }
				}
            }
        }
        /// <summary>
        /// Detach the UIObjectActivating event of the command binder
        /// </summary>
        private void DetachDialogOpenEvent()
        {
            // Repeats the lookup of the double-click handler so the handler is removed from the
            // same binder it was attached to, as long as CommandBindersName and MainForm have not
            // changed meanwhile.
            if (!(string.IsNullOrEmpty(m_sCommandBindersName)))
            {
				if (MainForm is FormMainMDI)
				{
					FormMainMDI oMainForm = MainForm as FormMainMDI;
					if (oMainForm.CommandBinders.ContainsKey(m_sCommandBindersName))
					{
						oMainForm.CommandBinders[m_sCommandBindersName].UIObjectActivating -= BusinessEntitiesCollectionGrid_UIObjectActivating;
						return;
					}
				}else
					if (MainForm is FormMainAutoMDI)
				{
                    if (UserInterfaceActivator.CommandBinders.ContainsKey(m_sCommandBindersName))
                    {
                        UserInterfaceActivator.CommandBinders[m_sCommandBindersName].UIObjectActivating -= BusinessEntitiesCollectionGrid_UIObjectActivating;
                    }
				}
            }
        }
        /// <summary>
        /// Detach the UIObjectClosed event of the command binder
        /// </summary>
        private void DetachDialogCloseEvent()
        {
            if (!(string.IsNullOrEmpty(m_sCommandBindersName)))
            {
				if (MainForm is FormMainMDI)
				{
					FormMainMDI oMainForm = MainForm as FormMainMDI;
					if (oMainForm.CommandBinders.ContainsKey(m_sCommandBindersName))
					{
						oMainForm.CommandBinders[m_sCommandBindersName].UIObjectClosed -= BusinessEntitiesCollectionGrid_UIObjectClosed;
						return;
					}
				}
				else if (MainForm is FormMainAutoMDI)
				{
					if (UserInterfaceActivator.CommandBinders.ContainsKey(m_sCommandBindersName))
					{
						((FormActivator)UserInterfaceActivator.CommandBinders[m_sCommandBindersName]).UIObjectClosed -= BusinessEntitiesCollectionGrid_UIObjectClosed;
					}
				}
            }
        }
        private void BusinessEntitiesCollectionGrid_UIObjectClosed(object sender, ActivatedEventArgs e)
        {
            // Detaching first keeps the next double click from stacking a second subscription on
            // this binder.
            DetachDialogCloseEvent();
            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog oDialog = e.UserInterfaceObject as FormEntityDialog;
                // Only an OK result changes the grid; on any other result m_iEditingRowIndex keeps
                // its value, which the next activation overwrites because every path there assigns
                // it.
                if (oDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    BusinessEntity oEntity = oDialog.Entity;
                    if (m_iEditingRowIndex >= 0)
                    {
                        // Refresh rebuilds the row from its Tag, the entity handed to the dialog
                        // at activation, not from oDialog.Entity.
                        Refresh(m_iEditingRowIndex);
                        OnEntityModified(oEntity);
                    }
                    else
                    {
                        object[] aRow = new object[Columns.Count];
                        EntityToRow(oEntity, aRow);
                        int iRow = Rows.Add(aRow);
                        Rows[iRow].Tag = oEntity;
                        OnEntityAdded(oEntity);
                        // A dialog entity is added to the collection here directly; as in
                        // RowsCollectionChanged, EntityAdded listeners see it before it is in the
                        // collection.
                        m_oBusinessEntityCollection.Add(oEntity);
                    }
                    m_iEditingRowIndex = -1;
                }
            }
        }

        private void BusinessEntitiesCollectionGrid_UIObjectActivating(object sender, ActivatingEventArgs e)
        {
            // Detached on first use so one activation binds one entity.
            DetachDialogOpenEvent();
            BusinessEntity oEntity = null;
            // A single fully selected row wins; otherwise the row of the first selected cell is
            // used. Example: a selected cell in row 4 tagged with an entity gives that entity and
            // m_iEditingRowIndex 4; with no selection, or an untagged row, a fresh entity is
            // created below.
            if (this.SelectedRows.Count == 1)
            {
                oEntity = SelectedRows[0].Tag as BusinessEntity;
                m_iEditingRowIndex = SelectedRows[0].Cells[0].RowIndex;
            } else
                if (SelectedCells.Count > 0)
            {
                    int iRowIndex = SelectedCells[0].RowIndex;
				    m_iEditingRowIndex = iRowIndex;
				    oEntity = Rows[iRowIndex].Tag as BusinessEntity;
			    }
            if (oEntity == null)
            {
                // Needs EntityType set; Activator.CreateInstance throws ArgumentNullException on a
                // null type.
                oEntity = (BusinessEntity) (Activator.CreateInstance(m_oEntityType));
                // Marked Added, and the -1 index makes the closed handler append it as a new row.
                oEntity.State = EntityState.Added;
                m_iEditingRowIndex = -1;
            }
            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog oDialog = e.UserInterfaceObject as FormEntityDialog;
                oDialog.Entity = oEntity;
                // The dialog opens with the grid's read-only state.
                oDialog.ReadOnly=this.ReadOnly;
            }
        }
        private void BuildTypePropertiesDictionary()
        {
            m_oTypeProperties = new Dictionary<string, System.Reflection.PropertyInfo>();
            if (m_oEntityType != null)
            {
                // FlattenHierarchy affects only static members, so this yields all public instance
                // properties, inherited ones included.
                foreach (PropertyInfo oProperty in m_oEntityType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
                {
                    // Inherited attributes count too; a property carrying several
                    // GridColumnAttribute entries is mapped under each name.
                    object[] oAttributes = oProperty.GetCustomAttributes(typeof(GridColumnAttribute), true);
                    if (oAttributes != null)
                    {
                        foreach (GridColumnAttribute oGridAttribute in oAttributes)
                        {
                            String sColumn = oGridAttribute.Name;
                            // Dictionary.Add throws ArgumentException when two properties declare
                            // the same column name, aborting the rebuild in EntityType's setter or
                            // on a column change.
                            m_oTypeProperties.Add(sColumn, oProperty);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// copies the values of an entity to a DataGridView row
        /// </summary>
        protected virtual void EntityToRow(BusinessEntity oEntity, object[] oRow)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                // Columns match attribute names by DataPropertyName, not by column Name, and oRow
                // needs one slot per column. Example: a column with DataPropertyName "Code"
                // receives the property tagged with the name "Code"; unmatched columns leave their
                // slot null.
                string sDataMember = Columns[i].DataPropertyName;
                if (m_oTypeProperties.ContainsKey(sDataMember))
                {
                    oRow[i] = m_oTypeProperties[sDataMember].GetValue(oEntity, null);
                }
            }
        }
        /// <summary>
        /// copies the values of a DataGridView to a entity member
        /// </summary>
        protected virtual void RowToEntity(BusinessEntity oEntity, object[] oRow)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                string sDataMember = Columns[i].DataPropertyName;
                // Read-only properties are skipped, and the converted value is written back into
                // oRow as well as the entity. Convert.ChangeType throws InvalidCastException for
                // Nullable targets and for null into value types, so such columns are left
                // unchanged.
                if (m_oTypeProperties.ContainsKey(sDataMember) && m_oTypeProperties[sDataMember].CanWrite)
                {
                    try
                    {
                        oRow[i] = Convert.ChangeType(oRow[i], m_oTypeProperties[sDataMember].PropertyType);
                        m_oTypeProperties[sDataMember].SetValue(oEntity, oRow[i], null);
                    }
                    catch (System.FormatException)
                    {
                        //Don't make any change and just continue
                    }
                    catch (System.InvalidCastException)
                    {
                        //Don't make any change and just continue
                    }
                }
            }
        }
        /// <summary>
        /// Attaches a business entity collection to the grid
        /// </summary>
        virtual public void SetCollection(BusinessEntityCollection oCollection)
        {
            m_oBusinessEntityCollection = oCollection;
            // Unhooked while filling, so neither Clear on the old rows nor the adds below create
            // entities or remove and Delete entities of any collection.
            Rows.CollectionChanged -= new System.ComponentModel.CollectionChangeEventHandler(RowsCollectionChanged);
            Rows.Clear();
            if (oCollection != null)
            {
                foreach (BusinessEntity oEntity in oCollection)
                {
                    object[] aRow = new object[Columns.Count];
                    EntityToRow(oEntity, aRow);
                    int iRow = Rows.Add(aRow);
                    // Tag set right after each add so every filled row carries its entity.
                    Rows[iRow].Tag = oEntity;
                }
            }
            // Reattached after filling; SetCollection(null) leaves an empty grid whose row changes
            // are then ignored.
            Rows.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(RowsCollectionChanged);
        }

        /// <summary>
        /// Events triggered when the content of a cell change
        /// </summary>
        private void BusinessEntitiesCollectionGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            BusinessEntity oEntity = (BusinessEntity)Rows[e.RowIndex].Tag;
            // Rows without an entity are not written back; the edit stays only in the cell.
            if (oEntity == null)
            {
                mivero.Logger.LogListener.DebugLog("Row Tag is null");
                return;
            }
            // EntityModified is raised before the new value is assigned, so listeners see the
            // entity as it was before this edit.
            OnEntityModified(oEntity);

            object oValue = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            string sDataMember = Columns[e.ColumnIndex].DataPropertyName;
            if (m_oTypeProperties.ContainsKey(sDataMember) && m_oTypeProperties[sDataMember].CanWrite)
            {
                try
                {
                    // Convert.ChangeType cannot target Nullable<T>, so for nullable properties the
                    // value is converted to T, and a null value skips conversion and is stored as
                    // null. Example: "12" in an int? column becomes 12.
                    System.Type oUnderlyingType = Nullable.GetUnderlyingType(m_oTypeProperties[sDataMember].PropertyType);
                    if (oUnderlyingType == null)
                    {
                        oValue = Convert.ChangeType(oValue, m_oTypeProperties[sDataMember].PropertyType);
                    }
                    else if (oValue != null)
                    {
                        oValue = Convert.ChangeType(oValue, oUnderlyingType);
                    }
                    m_oTypeProperties[sDataMember].SetValue(oEntity, oValue, null);
                    // Reading back shows what the property setter actually stored, which may
                    // differ from the edited value.
                    oValue= m_oTypeProperties[sDataMember].GetValue(oEntity, null);

                }
                catch (System.FormatException fx)
                {
                    // On a failed conversion the property keeps its old value and the message is
                    // shown on the cell.
                    Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = fx.Message;
                }
                catch (System.InvalidCastException cx)
                {
                    Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = cx.Message;
                }
            }
            // After success this is the read-back property value; after a failure, or for unmapped
            // or read-only columns, it is the original cell value.
            Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oValue;
            // Modify is called even when conversion failed or the column maps to no writable
            // property.
            oEntity.Modify();
            // Validating the whole entity refreshes the row's error text for every broken rule,
            // not just this column.
            VerifyRow(Rows[e.RowIndex]);
        }
        private void BusinessEntitiesCollectionGrid_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The row is never held back; validation only refreshes the displayed error text.
            e.Cancel = false;
            VerifyRow(Rows[e.RowIndex]);
        }
        /// <summary>
        /// Verifies the DataRow and fill its the row error text to redisplay the errors
        /// </summary>
        private void VerifyRow(DataGridViewRow oRow)
        {
            BusinessEntity oEntity = oRow.Tag as BusinessEntity;
            if (oEntity != null)
            {
                List<MiveRo.Framework.Business.Logic.ValidatingResult> oResults = new List<MiveRo.Framework.Business.Logic.ValidatingResult>();
                // Cleared first so fixed errors disappear; rows without an entity keep whatever
                // ErrorText they had.
                oRow.ErrorText = "";
                if (!(oEntity.Validate(oResults)))
                {
                    bool blFirst = true;
                    foreach (MiveRo.Framework.Business.Logic.ValidatingResult oResult in oResults)
                    {
                        if (!blFirst)
                        {
                            // Messages are joined by "\n\r", each padded with spaces. Example:
                            // messages A and B give " A \n\r B ".
                            oRow.ErrorText += "\n\r";
                        }else
                            blFirst = false;
                        oRow.ErrorText += " " + oResult.ResultMessage+ " ";
                    }
                }
            }
        }
        /// <summary>
        /// Returns the values within a DataGridViewRow as an array
        /// </summary>
        private object[] GetRowValues(DataGridViewRow oRow)
        {
            // One slot per column, read by position from the row's cells.
            object[] aValues = new object[Columns.Count];
            for (int i = 0; i < aValues.Length; i++)
            {
                aValues[i] = oRow.Cells[i].Value;
            }
            return aValues;
        }
        /// <summary>
        /// Set the values of a DataGridViewRow based on an array values
        /// Filters the values past the end of the row size
        /// </summary>
        private void SetRowValues(DataGridViewRow oRow, object[] aValues)
        {
            // Writes aValues.Length cells by position, so the array must not be longer than the
            // row's cell count, or the Cells indexer throws ArgumentOutOfRangeException.
            for (int i = 0; i < aValues.Length; i++)
            {
                oRow.Cells[i].Value = aValues[i];
            }
        }
        private void ColumnsCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // The map depends only on EntityType, so column changes before EntityType is set
            // produce an empty map.
            BuildTypePropertiesDictionary();        	
        }
        private void RowsCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // Without an attached collection, row changes stay purely visual.
            if (m_oBusinessEntityCollection == null)
            {
                return;
            }
            DataGridViewRow oRow = null;
            switch (e.Action)
            {
                case CollectionChangeAction.Add:
                    oRow = (DataGridViewRow)(e.Element);
                    // When the placeholder new row is added below another row, that row gets an
                    // entity if it has none. Example: rows 0 and 1 tagged, row 2 untagged,
                    // placeholder added at index 3 gives row 2 a new entity; index 0 has no row
                    // above, hence the check.
                    if (oRow.IsNewRow && oRow.Index > 0)
                    {
                        int iNewRowIndex = oRow.Index - 1;
                        if (Rows[iNewRowIndex].Tag == null && m_oEntityType != null)
                        {
                            BusinessEntity oEntity = (BusinessEntity)Activator.CreateInstance(m_oEntityType);
                            oEntity.State = EntityState.Added;
                            OnEntityAdded(oEntity);
                            m_oBusinessEntityCollection.Add(oEntity);
                            object[] aValues = new object[Columns.Count];
                            EntityToRow(oEntity, aValues);
                            // The row's cells are overwritten with the new entity's values, null
                            // in columns mapping to no property.
                            SetRowValues(Rows[iNewRowIndex], aValues);
                            Rows[iNewRowIndex].Tag = oEntity;
                        }
                    }
                    break;
                case CollectionChangeAction.Remove:
                    oRow = (DataGridViewRow)(e.Element);
                    BusinessEntity oRemovedEntity = oRow.Tag as BusinessEntity;
                    if (oRemovedEntity != null)
                    {
                        // The entity leaves the collection and has Delete called before
                        // EntityRemoved is raised; rows without an entity are ignored.
                        m_oBusinessEntityCollection.Remove(oRemovedEntity);
                        oRemovedEntity.Delete();
                        OnEntityRemoved(oRemovedEntity);
                    }
                    break;
            }
        }
        /// <summary>
        /// Refresh the display of the row
        /// </summary>
        public void Refresh(int iRowIndex)
        {
            // Only data rows are refreshed: the bound is the placeholder's index when there is
            // one, else Rows.Count. Example: three data rows with the placeholder at index 3
            // refresh indices 0 to 2 and ignore 3.
            if (iRowIndex < (NewRowIndex >= 0 ? NewRowIndex : Rows.Count))
            {
                BusinessEntity oEntity = Rows[iRowIndex].Tag as BusinessEntity;
                if (oEntity != null)
                {
                    object[] aValues = new object[Columns.Count];
                    EntityToRow(oEntity, aValues);
                    SetRowValues(Rows[iRowIndex], aValues);
                }
            }
        }
        #region Events

        /// <summary>
        /// The event is fired when an entity is added to (the end) of the collection
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> EntityAdded;
        /// <summary>
        /// Fires the EntityAdded event
        /// </summary>
        protected virtual void OnEntityAdded(BusinessEntity oEntity)
        {
            // Raised only when a handler is attached; in both add paths this comes before the
            // entity enters the collection.
            if (EntityAdded != null)
            {
                EntityAdded(this, new BusinessEntityEventArgs(oEntity));
            }
        }
        /// <summary>
        /// The event is fired when an entity is removed from the collection
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> EntityRemoved;
        /// <summary>
        /// Fires the EntityRemoved event
        /// </summary>
        protected virtual void OnEntityRemoved(BusinessEntity oEntity)
        {
            // Raised after the entity has left the collection and had Delete called.
            if (EntityRemoved != null)
            {
                EntityRemoved(this, new BusinessEntityEventArgs(oEntity));
            }
        }
        /// <summary>
        /// The event is fired when an entity is modified
        /// </summary>
        public event EventHandler<BusinessEntityEventArgs> EntityModified;
        /// <summary>
        /// Fires the EntityModified event
        /// </summary>
        protected virtual void OnEntityModified(BusinessEntity oEntity)
        {
            // Raised by cell edits before the value is written, and by the dialog's OK path after
            // the row is refreshed.
            if (EntityModified != null)
            {
                EntityModified(this, new BusinessEntityEventArgs(oEntity));
            }
        }
        #endregion
        #region private methods
        private void BusinessEntitiesCollectionGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The forwarded DataGridViewCellMouseEventArgs makes the handler return at once, so
            // dialog opening runs only from the MouseDoubleClick event.
            BusinessEntitiesCollectionGrid_MouseDoubleClick(sender, e);
        }
        #endregion
    }
}
