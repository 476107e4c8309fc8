/*
 * Connects an entity grid view to its EntityGridModel as a FormActivator. On activation, it builds
 * the view's columns from the model and the database schema, connects view events to model updates
 * and model list changes to view refreshes, and then hands the model to the view. Model must be
 * assigned before a grid view is activated, because activation uses it without a null check. While
 * the form is open, idle time runs any pending model work, and closing the UI object clears the
 * model.
 */
using System;
using MiveRo.Framework.Data;
using mivero.windows.forms.Activators;
using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Data.Metadata;
using System.ComponentModel;
using MiveRo.Framework.Business;
using mivero.windows.forms;

namespace mivero.windows.forms {
    public class EntityGridController : FormActivator {
        private bool m_bLoadIncomplete;
        private EntityGridModel m_oModel;

        public EntityGridModel Model {
            get { return m_oModel; }
            set { m_oModel = value; }
        }

        public EntityGridController(FormMain frmMain) : base(frmMain) {
            UIObjectClosed += new EventHandler<ActivatedEventArgs>(EntityGridController_UIObjectClosed);
        }

        protected override void InternalActivateUIObject(IUserInterfaceObject oUIObject) {
            IEntityGridView oView = oUIObject as IEntityGridView;

            if (null != oView) {
                m_oModel.InitializeColumns();

                // Removing the handler before adding it keeps exactly one ListChanged subscription
                // when the same controller is activated more than once, so each list change
                // refreshes the view only once.
                m_oModel.ListChanged -= new ListChangedEventHandler(m_oModel_ListChanged);
                m_oModel.ListChanged += new ListChangedEventHandler(m_oModel_ListChanged);

                // Each active column gets the type of its schema column when the table defines
                // that column. A name the table does not define is added with type object.
                foreach (string sColumn in m_oModel.ActiveColumns) {
                    // Only the column is checked with ContainsKey. SchemaName and TableName must
                    // name an existing schema and table, or the indexers throw.
                    if (DatabaseSchema.Schemas[m_oModel.SchemaName].Tables[m_oModel.TableName].Columns.ContainsKey(sColumn)) {
                        Column oColumn = DatabaseSchema.Schemas[m_oModel.SchemaName].Tables[m_oModel.TableName].Columns[sColumn];
                        oView.AddColumn(sColumn, oColumn.ColumnType);
                    } else {
                        oView.AddColumn(sColumn, typeof(object));
                    }
                }

                oView.ColumnsChanged += new EventHandler<ColumnsChangedEventArgs>(ColumnsChangedHandler);
                oView.FiltersChanged += new EventHandler<FiltersChangedEventArgs>(FiltersChangedHandler);
                oView.EntityAdded += new EventHandler<BusinessEntityEventArgs>(ViewEntityAddedHandler);
                oView.EntityModified += new EventHandler<BusinessEntityEventArgs>(ViewEntityModifiedHandler);
                oView.EntityRemoved += new EventHandler<BusinessEntityEventArgs>(ViewEntityRemovedHandler);

                oView.SetKeyFields(m_oModel.GetPrimaryKeyFields());

                oView.SetModel(m_oModel);
            }

            base.InternalActivateUIObject(oUIObject);

            // From here on, Application_Idle runs each time the WinForms message loop goes idle.
            System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Closing clears the loaded data from the model, but the model object itself stays
        /// assigned to the controller.
        /// </summary>
        void EntityGridController_UIObjectClosed(object sender, ActivatedEventArgs e) {
            if (null != m_oModel) {
                m_oModel.Clear();
            }
        }

        private void m_oModel_ListChanged(object sender, ListChangedEventArgs e) {
            // The view is refreshed only while a UI object is attached. The cast assumes that
            // object is an IEntityGridView.
            if (null != m_oUIObject) {
                ((IEntityGridView)m_oUIObject).UpdateView();
            }
        }

        /// <summary>
        /// Handles the Application Idle Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Idle(object sender, EventArgs e) {
            if (null == m_oModel) {
                return;
            }

            // IdleActionRequired is checked first, so the cursor changes only when there is work
            // to do.
            if (!m_oModel.IdleActionRequired()) {
                return;
            }

            // The first open form's cursor is saved and replaced by the wait cursor, and the
            // finally block restores it even if IdleAction throws. With no open forms, the cursor
            // is not touched.
            System.Windows.Forms.Cursor oCursor = System.Windows.Forms.Cursors.Default;
            if (System.Windows.Forms.Application.OpenForms.Count > 0) {
                oCursor = System.Windows.Forms.Application.OpenForms[0].Cursor;
            }
            try {
                if (System.Windows.Forms.Application.OpenForms.Count > 0) {
                    System.Windows.Forms.Application.OpenForms[0].Cursor = System.Windows.Forms.Cursors.WaitCursor;
                }

                if (null != m_oModel) {
                    m_oModel.IdleAction();
                }
            } finally {
                if (System.Windows.Forms.Application.OpenForms.Count > 0) {
                    System.Windows.Forms.Application.OpenForms[0].Cursor = oCursor;
                }
            }
        }

        /// <summary>
        /// The view must raise these events with BusinessEntityDynamic instances; any other entity
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        private void ViewEntityAddedHandler(object sender, BusinessEntityEventArgs e) {
            m_oModel.AddEntity((BusinessEntityDynamic)e.Entity);
        }

        private void ViewEntityModifiedHandler(object sender, BusinessEntityEventArgs e) {
            m_oModel.ModifyEntity((BusinessEntityDynamic)e.Entity);
        }

        private void ViewEntityRemovedHandler(object sender, BusinessEntityEventArgs e) {
            m_oModel.RemoveEntity((BusinessEntityDynamic)e.Entity);
        }

        /// <summary>
        /// After the model receives the new column set or filters, the view is refreshed
        /// immediately.
        /// </summary>
        private void ColumnsChangedHandler(object sender, ColumnsChangedEventArgs e) {
            m_oModel.SetActiveColumns(e.Columns);
            ((IEntityGridView)m_oUIObject).UpdateView();
        }

        private void FiltersChangedHandler(object sender, FiltersChangedEventArgs e) {
            m_oModel.SetFilters(e.Filters);
            ((IEntityGridView)m_oUIObject).UpdateView();
        }
    }
}
