/*
 * Drives the create, edit, clone and delete workflow for business entities from a list-style
 * screen. It opens a details form through a command binder looked up by DetailsForm, on either the
 * MDI main form or the auto-MDI activator. A pair of one-shot handlers is attached to each
 * activation: the Activating handler hands the form its entity and shared services, and the Closed
 * handler saves the result if the dialog ended with OK. Record keys are kept in a field between
 * Edit or Clone and their handlers, and also serve to re-read the entity after a concurrency
 * conflict. Every save and delete goes through the optional validator, then the entity handler,
 * and then raises the matching event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using mivero.Logger;
using mivero.undo;
using mivero.windows.forms.Activators;
using mivero.windows.forms.CommonForms;

using MiveRo.Framework.Business;
using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Windows.Properties;

namespace mivero.windows.forms.Forms
{
    /// <summary>
    /// A designer-friendly component that a list form hosts to perform entity operations; MainForm,
    /// EntityHandler and DetailsForm must be set before any operation is started.
    /// </summary>
    public class ComponentHandler : Component
    {
        /// <summary>
        /// Designer container for child components, disposed together with this component.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Data access used for Read, NewObject, Create, Update and Delete; when it is null, the
        /// public operations log an error and do nothing.
        /// </summary>
        protected IEntityHandler m_oEntityHandler;
        /// <summary>
        /// Optional; when null, inserts, updates and deletes run with no validation step.
        /// </summary>
        protected EntityValidator m_oEntityValidator;
        /// <summary>
        /// Defaults to true, so Delete asks the user before removing anything unless this is
        /// switched off.
        /// </summary>
        protected bool m_bDeleteConfirm = true;
        private FormMain m_oMainForm;
        private ILogger m_oLogger;
        [Browsable(false)]
        private UndoManager m_oUndoManager;
        /// <summary>
        /// Key into the CommandBinders dictionaries that selects which details form to open.
        /// </summary>
        protected string m_sDetailsForm;

        /// <summary>
        /// Keys of the record being edited or cloned; Edit and Clone store them before activation
        /// so that EditActivating and CloneActivating can read them later, and UpdateEntity uses
        /// them to re-read after a concurrency conflict.
        /// </summary>
        private RecordKey[] m_aoEntityRecordKeys;

        #region Construction and Destruction
        public ComponentHandler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container ties this component's disposal to the container's.
        /// </summary>
        public ComponentHandler(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Hidden from the designer property grid because it is assigned at run time.
        /// </summary>
        [Browsable(false)]
        public IEntityHandler EntityHandler
        {
            get
            {
                return m_oEntityHandler;
            }
            set
            {
                m_oEntityHandler = value;
            }
        }

        [Browsable(false)]
        public EntityValidator EntityValidator
        {
            get
            {
                return m_oEntityValidator;
            }
            set
            {
                m_oEntityValidator = value;
            }
        }

        [Browsable(false)]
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

        [Browsable(false)]
        public ILogger Logger
        {
            get
            {
                return m_oLogger;
            }
            set
            {
                m_oLogger = value;
            }
        }

        [Browsable(false)]
        public UndoManager UndoManager
        {
            get
            {
                return m_oUndoManager;
            }
            set
            {
                m_oUndoManager = value;
            }
        }

        /// <summary>
        /// Unlike the run-time services above, this and DetailsForm stay visible in the designer so
        /// they can be set at design time.
        /// </summary>
        public bool DeleteConfirm
        {
            get
            {
                return m_bDeleteConfirm;
            }
            set
            {
                m_bDeleteConfirm = value;
            }
        }

        public string DetailsForm
        {
            get
            {
                return m_sDetailsForm;
            }
            set
            {
                m_sDetailsForm = value;
            }
        }
        #endregion

        #region Events
        public event EventHandler<BusinessEntityEventArgs> EntityCreated;
        public event EventHandler<BusinessEntityEventArgs> EntityModified;
        public event EventHandler<BusinessEntityEventArgs> EntityDeleted;

        /// <summary>
        /// Listeners get a fresh, empty BusinessEntityEventArgs, and the event is skipped when
        /// nobody is subscribed.
        /// </summary>
        private void OnEntityCreated(BusinessEntity oEntity)
        {
            if (this.EntityCreated != null)
            {
                this.EntityCreated(this, new BusinessEntityEventArgs());
            }
        }

        private void OnEntityModified(BusinessEntity oEntity)
        {
            if (this.EntityModified != null)
            {
                this.EntityModified(this, new BusinessEntityEventArgs());
            }
        }

        private void OnEntityDeleted(BusinessEntity oEntity)
        {
            if (this.EntityDeleted != null)
            {
                this.EntityDeleted(this, new BusinessEntityEventArgs());
            }
        }
        #endregion

        #region Business logic
        /// <summary>
        /// Opens the details form for a new entity; when MainForm is neither FormMainMDI nor
        /// FormMainAutoMDI, nothing opens and nothing is logged.
        /// </summary>
        public virtual void New()
        {
            if (m_oEntityHandler != null)
            {
                if (MainForm is FormMainMDI)
                {
                    FormMainMDI oParentMDIForm;

                    oParentMDIForm = (MainForm as FormMainMDI);
                    // Handlers must be attached before ActivateUIObject, because activation raises
                    // UIObjectActivating, which creates the entity and hands it to the form.
                    oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(NewActivating);
                    oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(NewClosed);
                    oParentMDIForm.CommandBinders[m_sDetailsForm].ActivateUIObject();
                }
                else if (MainForm is FormMainAutoMDI)
                {
                    // The auto-MDI variant looks up binders in the static UserInterfaceActivator
                    // dictionary rather than on the main form.
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(NewActivating);
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(NewClosed);
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                }
            }
            else
                SafeLog("FormEntityList.m_btnNewItem_Click: DataHandler non disponibile; impossibile aprire la form dei dettagli", LogLevels.logERROR);
        }
        
        /// <summary>
        /// Runs once per New: it detaches itself first so that a later Edit or Clone through the
        /// same binder doesn't also trigger entity creation.
        /// </summary>
        protected virtual void NewActivating(object sender, ActivatingEventArgs e)
        {
            BusinessEntity entity;

            if (MainForm is FormMainMDI)
            {
                FormMainMDI oParentMDIForm;

                oParentMDIForm = (MainForm as FormMainMDI);
                // Removing a freshly built delegate works because delegates compare equal when
                // they share the same target and method.
                oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(NewActivating);
            }
            else if (MainForm is FormMainAutoMDI)
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(NewActivating);

            // Goes through the virtual NewObject, so a subclass can prepare a new entity
            // differently.
            entity = NewObject();

            /// Imposta l'entity come nuova
            if (entity != null)
                entity.State = EntityState.New;

            // Forms that don't implement IEntityUserInterfaceObject get no entity, services or
            // Saved subscription.
            if (e.UserInterfaceObject is IEntityUserInterfaceObject)
            {
                (e.UserInterfaceObject as IEntityUserInterfaceObject).Entity = entity;

                // The details form gets the same main form, logger and undo manager as this
                // component.
                e.UserInterfaceObject.MainForm = this.MainForm;
                e.UserInterfaceObject.Logger = this.Logger;
                e.UserInterfaceObject.UndoManager = this.UndoManager;
                (e.UserInterfaceObject as IEntityUserInterfaceObject).Saved += new EventHandler<BusinessEntityEventArgs>(EntitySavedHandler);
            }
        }

        /// <summary>
        /// Runs once per New, when the form closes; an OK result saves the entity, and any other
        /// result throws the edits away.
        /// </summary>
        protected virtual void NewClosed(object sender, ActivatedEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oParentMDIForm;

                oParentMDIForm = (MainForm as FormMainMDI);
                oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(NewClosed);
            }
            else if (MainForm is FormMainAutoMDI)
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(NewClosed);

            // Only FormEntityDialog has a DialogResult to check, so other form types are neither
            // saved nor unsubscribed from Saved.
            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog ofrmEdit;

                ofrmEdit = (FormEntityDialog)e.UserInterfaceObject;
                if (ofrmEdit.DialogResult == DialogResult.OK)
                {
                    BusinessEntity newEntity;

                    newEntity = ofrmEdit.Entity;
                    // The entity is still in the New state set by NewActivating, so this results
                    // in an insert.
                    SaveEntity(ref newEntity);
                }

                (e.UserInterfaceObject as IEntityUserInterfaceObject).Saved -= new EventHandler<BusinessEntityEventArgs>(EntitySavedHandler);
            }
        }

        /// <summary>
        /// Throws if EntityHandler is null, but New only reaches this when a handler is present.
        /// </summary>
        protected virtual BusinessEntity NewObject()
        {
            return m_oEntityHandler.NewObject();
        }

        /// <summary>
        /// Opens the details form on the record identified by aoKeys; the keys are stored before
        /// activation because EditActivating reads them from the field.
        /// </summary>
        public virtual void Edit(RecordKey[] aoKeys)
        {
            m_aoEntityRecordKeys = aoKeys;

            if (m_oEntityHandler != null)
            {
                try
                {
                    if (MainForm is FormMainMDI)
                    {
                        FormMainMDI oParentMDIForm;
                
                        oParentMDIForm = (MainForm as FormMainMDI);
                        oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(EditActivating);
                        oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(EditClosed);
                        oParentMDIForm.CommandBinders[m_sDetailsForm].ActivateUIObject();
                    }
                    else if (MainForm is FormMainAutoMDI)
                    {
                        // Only this auto-MDI path checks that the command exists; when it is
                        // missing, a diagnostic warning is written and no form opens.
                        if (UserInterfaceActivator.CommandBinders.ContainsKey(m_sDetailsForm))
                        {
                            UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(EditActivating);
                            UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(EditClosed);
                            UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                        }
                        else
                        {
                            // The placeholder keeps the warning readable when DetailsForm is null
                            // or empty.
                            string sCommandName = "N.D.";
                            if (!String.IsNullOrEmpty(m_sDetailsForm))
                                sCommandName = m_sDetailsForm;

                            mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                                mivero.Logger.ApplicationLayers.UserInterface,
                                mivero.Logger.SeverityLevels.Warning,
                                "Impossibile trovare il comando [" + sCommandName+"]",
                                null,
                                "Se si tratta di una form list che attiva una form entity il nome del DetailsCommand potrebbe essere sbagliato");
                        }
                    }
                }
                catch (Exception oException)
                {
                    // Binder lookups and activation errors are shown to the user rather than
                    // passed up to the caller.
                    NotifyError(oException);
                }
            }
            else
                SafeLog("FormEntityList.m_btnDeleteItem_Click: DataHandler non disponibile; impossibile importare i BusinessItems", LogLevels.logERROR);
        }

        /// <summary>
        /// Loads the record for the stored keys and hands it to the form; if Read returns null, the
        /// activation is cancelled and no form opens.
        /// </summary>
        protected virtual void EditActivating(object sender, ActivatingEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oParentMDIForm;
                oParentMDIForm = (MainForm as FormMainMDI);
                oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(EditActivating);
            }
            else if (MainForm is FormMainAutoMDI)
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(EditActivating);

            BusinessEntity businessItem;
            
            // Reads fresh from the entity handler each time, so the form edits current data
            // instead of the list's copy.
            businessItem = m_oEntityHandler.Read(m_aoEntityRecordKeys);
            if (businessItem != null)
            {
                e.Cancel = false;

                if (e.UserInterfaceObject is IEntityUserInterfaceObject)
                {
                    (e.UserInterfaceObject as IEntityUserInterfaceObject).Entity = businessItem;

                    e.UserInterfaceObject.MainForm = this.MainForm;
                    e.UserInterfaceObject.Logger = this.Logger;
                    e.UserInterfaceObject.UndoManager = this.UndoManager;
                }

                (e.UserInterfaceObject as IEntityUserInterfaceObject).Saved += new EventHandler<BusinessEntityEventArgs>(EntitySavedHandler);                
            }            
            else
                e.Cancel = true;
        }

        /// <summary>
        /// On OK, the edited entity goes through UpdateEntity, which runs the update only when its
        /// state is Modified; afterwards the stored keys are cleared.
        /// </summary>
        protected virtual void EditClosed(object sender, ActivatedEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oParentMDIForm;
                oParentMDIForm = (MainForm as FormMainMDI);
                oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(EditClosed);
            }
            else if (MainForm is FormMainAutoMDI)
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(EditClosed);


            // A non-dialog form is logged and left alone; returning here skips both the save and
            // the clearing of the keys.
            if (!(e.UserInterfaceObject is FormEntityDialog))
            {
                SafeLog("FormEntityList.FormEntityList_UIObjectClosedForModify: l'oggetto non è una FormEntityDialog", LogLevels.logERROR);
                return;
            }

            FormEntityDialog ofrmEdit;

            ofrmEdit = (e.UserInterfaceObject as FormEntityDialog);
            if (ofrmEdit.DialogResult == DialogResult.OK)
            {
                BusinessEntity businessItem;

                businessItem = ofrmEdit.Entity;
                // Passed by reference, because after a concurrency conflict the user can choose to
                // reload, and UpdateEntity then replaces businessItem with the re-read record.
                UpdateEntity(ref businessItem);

                OnEntityModified(businessItem);
            }

            (e.UserInterfaceObject as IEntityUserInterfaceObject).Saved -= new EventHandler<BusinessEntityEventArgs>(EntitySavedHandler);
            
            m_aoEntityRecordKeys = null;
        }

        /// <summary>
        /// Deletes every record whose key array is listed; each one is re-read first, because
        /// DeleteEntity needs a full entity to validate and remove.
        /// </summary>
        public virtual void Delete(List<RecordKey[]> aoListKeys)
        {
            if (m_oEntityHandler == null)
            {
                SafeLog("FormEntityList.m_btnDeleteItem_Click: m_oEntityHandler è null, impossibile eliminare l'elemento", LogLevels.logERROR);
                return;
            }

            bool bDoit = true;
            // With confirmation on, answering No cancels the whole batch, not just single items.
            if (DeleteConfirm)
                bDoit = AskForDeleteConfirm();

            if (bDoit)
            {
                try
                {
                    BusinessEntity oEntity;
                    // Example: with three key arrays where the second read returns null, the first
                    // and third are deleted, the second is skipped, and EntityDeleted is raised
                    // once after the loop.
                    foreach (RecordKey[] asParams in aoListKeys)
                    {
                        oEntity = m_oEntityHandler.Read(asParams);

                        if (oEntity != null)
                            DeleteEntity(oEntity);
                    }

                    // Sits inside the try, so an exception part-way through the list stops the
                    // remaining deletes and the event is not raised.
                    OnEntityDeleted(null);
                }
                catch (Exception oException)
                {
                    NotifyError(oException);
                }
            }
        }

        /// <summary>
        /// Virtual so a subclass can replace the message box; only a Yes answer confirms.
        /// </summary>
        protected virtual bool AskForDeleteConfirm()
        {
            DialogResult dr = MessageBox.Show(
                Resources.FormEntityList_Msg_Text_DeleteConfirm,
                Resources.FormEntityList_Msg_Title_DeleteConfirm,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (dr == DialogResult.Yes)
                return true;

            return false;
        }

        /// <summary>
        /// Same flow as Edit, but the form receives a copy of the stored record, so saving it
        /// creates a new entity from an existing one.
        /// </summary>
        public virtual void Clone(RecordKey[] aoKeys)
        {
            m_aoEntityRecordKeys = aoKeys;

            if (m_oEntityHandler != null)
            {
                try
                {
                    if (MainForm is FormMainMDI)
                    {
                        FormMainMDI oParentMDIForm;

                        oParentMDIForm = (MainForm as FormMainMDI);
                        oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(CloneActivating);
                        oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(CloneClosed);
                        oParentMDIForm.CommandBinders[m_sDetailsForm].ActivateUIObject();
                    }
                    else if (MainForm is FormMainAutoMDI)
                    {
                        UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating += new EventHandler<ActivatingEventArgs>(CloneActivating);
                        UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed += new EventHandler<ActivatedEventArgs>(CloneClosed);
                        UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                    }
                }
                catch (Exception oException)
                {
                    NotifyError(oException);
                }
            }
            else
                SafeLog("FormEntityList.m_btnClone_Click: DataHandler non disponibile; impossibile importare i BusinessItems", LogLevels.logERROR);
        }

        /// <summary>
        /// Runs once per Clone: it reads the original record, cancels activation if it is gone, and
        /// otherwise gives the form a clone so the original is left untouched.
        /// </summary>
        protected virtual void CloneActivating(object sender, ActivatingEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oParentMDIForm;
                oParentMDIForm = (MainForm as FormMainMDI);
                oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(CloneActivating);
            }
            else if (MainForm is FormMainAutoMDI)
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -= new EventHandler<ActivatingEventArgs>(CloneActivating);

            BusinessEntity businessItem;
            BusinessEntity cloneBusinessItem;

            businessItem = m_oEntityHandler.Read(m_aoEntityRecordKeys);
            if (businessItem == null)
            {
                e.Cancel = true;
                return;
            }
            // What SaveEntity later does with the copy depends on the State that Clone gives it.
            cloneBusinessItem = businessItem.Clone();

            if (e.UserInterfaceObject is IEntityUserInterfaceObject)
            {
                (e.UserInterfaceObject as IEntityUserInterfaceObject).Entity = cloneBusinessItem;

                e.UserInterfaceObject.MainForm = this.MainForm;
                e.UserInterfaceObject.Logger = this.Logger;
                e.UserInterfaceObject.UndoManager = this.UndoManager;
            }

            (e.UserInterfaceObject as IEntityUserInterfaceObject).Saved += new EventHandler<BusinessEntityEventArgs>(EntitySavedHandler);
        }

        /// <summary>
        /// On OK, saves the clone through SaveEntity, unsubscribes from Saved, and clears the
        /// stored keys even when the form is not a FormEntityDialog.
        /// </summary>
        protected virtual void CloneClosed(object sender, ActivatedEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oParentMDIForm;
                oParentMDIForm = (MainForm as FormMainMDI);
                oParentMDIForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(CloneClosed);
            }
            else if (MainForm is FormMainAutoMDI)
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed -= new EventHandler<ActivatedEventArgs>(CloneClosed);

            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog ofrmEdit;

                ofrmEdit = (FormEntityDialog)e.UserInterfaceObject;
                if (ofrmEdit.DialogResult == DialogResult.OK)
                {
                    BusinessEntity businessItem;

                    businessItem = ofrmEdit.Entity;
                    SaveEntity(ref businessItem);
                }

                (e.UserInterfaceObject as IEntityUserInterfaceObject).Saved -= new EventHandler<BusinessEntityEventArgs>(EntitySavedHandler);
            }
            m_aoEntityRecordKeys = null;
        }

        /// <summary>
        /// Lets the details form save while it is still open; the subscription is added on
        /// activation and removed on close so that a closed form no longer sends saves here.
        /// </summary>
        protected virtual void EntitySavedHandler(object sender, BusinessEntityEventArgs e)
        {
            BusinessEntity oEntity;
            oEntity = e.Entity;
            SaveEntity(ref oEntity);
        }

        /// <summary>
        /// Routes on entity state: New goes to InsertEntity, Modified to UpdateEntity, and any
        /// other state returns false without raising an event. The entity must not be null, because
        /// its State is read straight away.
        /// </summary>
        protected virtual bool SaveEntity(ref BusinessEntity oEntity)
        {
            bool bIsSaved = false;

            /// Salvataggio del dettaglio
            if (oEntity.State == EntityState.New)
            {
                bIsSaved = InsertEntity(ref oEntity);

                /// Il BusinessItem è stato creato
                OnEntityCreated(oEntity);
            }
            else if (oEntity.State == EntityState.Modified)
            {
                bIsSaved = UpdateEntity(ref oEntity);

                /// Il BusinessItem è stato modificato
                OnEntityModified(oEntity);
            }

            return bIsSaved;
        }

        /// <summary>
        /// Returns true when the entity was removed, or when it never existed in storage; returns
        /// false when validation was cancelled or storage threw.
        /// </summary>
        protected virtual bool DeleteEntity(BusinessEntity oEntity)
        {
            /// Verifico se esistono delle validazioni da effettuare prima della cancellazione
            if (m_oEntityValidator != null)
            {
                List<ValidatingResult> validatingResults = new List<ValidatingResult>();

                // Failed validation shows the results; closing that dialog with Cancel aborts the
                // delete, and any other result lets the delete go ahead despite the issues.
                if (!m_oEntityValidator.ValidateForDelete(validatingResults, oEntity))
                {
                    FormValidation oFormValidation = new FormValidation() { Results = validatingResults };
                    if (oFormValidation.ShowDialog() == DialogResult.Cancel)
                        /// L'utente ha scelto di non eliminare il dettaglio
                        return false;
                }
            }

            bool bIsDeleted = false;
            try
            {
                // Entities still in the New state were never persisted, so nothing is sent to
                // storage, yet they still count as deleted.
                if (oEntity.State != EntityState.New)
                {
                    m_oEntityHandler.Delete(oEntity);
                }
                bIsDeleted = true;
            }
            catch (DBConcurrencyException)
            {
                // A concurrency conflict is reported only as a message box; nothing is logged, and
                // the method returns false.
                MessageBox.Show(
                    Resources.FormEntityItems_Msg_Text_DeleteConcurrencyException,
                    Resources.FormEntityItems_Msg_Title_DeleteConcurrencyException,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception oException)
            {
                NotifyError(oException);
            }

            return bIsDeleted;
        }

        /// <summary>
        /// Validates, asks the handler to create the entity, and raises EntityCreated. It returns
        /// true only if Create finished without throwing, and any exception is shown through
        /// NotifyError instead of being rethrown.
        /// </summary>
        protected virtual bool InsertEntity(ref BusinessEntity oEntity)
        {
            /// Verifico se esistono delle validazioni da effettuare prima del salvataggio
            if (m_oEntityValidator != null)
            {
                List<ValidatingResult> validatingResults = new List<ValidatingResult>();

                if (!m_oEntityValidator.ValidateForInsert(validatingResults, oEntity))
                {
                    FormValidation oFormValidation = new FormValidation() { Results = validatingResults };
                    if (oFormValidation.ShowDialog() == DialogResult.Cancel)
                        /// L'utente ha scelto di non salvare il dettaglio
                        return false;
                }
            }

            /// Se non sono stati trovati problemi di integrità salvo

            bool bIsSaved = false;
            try
            {
                // The event comes after Create, so listeners are only told about entities that
                // storage accepted.
                m_oEntityHandler.Create(oEntity);
                
                /// Il BusinessItem è stato creato
                OnEntityCreated(oEntity);

                bIsSaved = true;
            }
            catch (DBConcurrencyException oException)
            {
                NotifyError(oException);
            }
            catch (Exception oException)
            {
                NotifyError(oException);
            }

            return bIsSaved;
        }

        /// <summary>
        /// Validates and then updates only entities in the Modified state; a null entity, or one in
        /// any other state, returns true without touching storage.
        /// </summary>
        protected virtual bool UpdateEntity(ref BusinessEntity oEntity)
        {
            /// Verifico se esistono delle validazioni da effettuare prima del salvataggio
            if (m_oEntityValidator != null)
            {
                List<ValidatingResult> validatingResults = new List<ValidatingResult>();
                
                if (!m_oEntityValidator.ValidateForUpdate(validatingResults, oEntity))
                {
                    FormValidation oFormValidation = new FormValidation() { Results = validatingResults };
                    if (oFormValidation.ShowDialog() == DialogResult.Cancel)
                        /// L'utente ha scelto di non salvare il dettaglio
                        return false;
                }
            }

            /// Se non sono stati trovati problemi di integrità salvo

            bool bIsSaved = false;
            try
            {
                if (oEntity != null)
                {
                    if (oEntity.State == EntityState.Modified)
                    {
                        m_oEntityHandler.Update(oEntity);
                        
                        /// Il BusinessItem è stato modificato
                        OnEntityModified(oEntity);
                    }
                }

                bIsSaved = true;
            }
            catch (DBConcurrencyException)
            {
                // On a conflict, the user chooses between reloading and giving up; No returns
                // false and keeps the caller's entity unchanged.
                if (MessageBox.Show(
                    Resources.FormEntityItems_Msg_Text_UpdateConcurrencyException,
                    Resources.FormEntityItems_Msg_Title_UpdateConcurrencyException,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    try
                    {
                        // The reload uses the stored record keys, so it needs Edit or
                        // SetEntityRecordKey to have set them first; on success, the caller's
                        // reference is replaced with the re-read entity and the method reports
                        // success.
                        oEntity = m_oEntityHandler.Read(m_aoEntityRecordKeys);
                        bIsSaved = true;
                    }
                    catch (Exception oException)
                    {
                        NotifyError(oException);
                    }
                }
            }
            catch (Exception oException)
            {
                NotifyError(oException);
            }

            return bIsSaved;
        }
        #endregion

        #region Internal Helper functions
        /// <summary>
        /// Picks the first logging route available: registered LogListener loggers, then this
        /// component's own Logger, and finally a diagnostic warning that names the component and
        /// states that no logger exists.
        /// </summary>
        protected void SafeLog(string sLogMessage, LogLevels oLogLevel)
        {
            if (LogListener.RegisteredLoggersCount > 0)
                LogListener.Log(sLogMessage, oLogLevel);
            else if (m_oLogger != null)
                m_oLogger.Log(sLogMessage, oLogLevel);
            else
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    ApplicationLayers.DataAccess,
                    SeverityLevels.Warning,
                    "Logger non disponibile per " + this.ToString(),
                    null,
                    "L'applicazione non ha un logger"
                    );
        }

        /// <summary>
        /// Writes the message and the stack trace to the log as two separate entries, then blocks
        /// on a modal exception dialog until the user closes it.
        /// </summary>
        protected virtual void NotifyError(Exception oException)
        {
            SafeLog("Eccezione: " + oException.Message, LogLevels.logERROR);
            SafeLog("Stack Trace: " + oException.StackTrace, LogLevels.logERROR);

            FormException frmException = new FormException();
            frmException.SetException(oException);
            frmException.ShowDialog();
        }
        #endregion

        #region Metodi pubblici
        /// <summary>
        /// Sets the keys that UpdateEntity uses to re-read after a concurrency conflict, for
        /// callers that save without going through Edit or Clone.
        /// </summary>
        public void SetEntityRecordKey(RecordKey[] asParams)
        {
            m_aoEntityRecordKeys = asParams;
        }
        #endregion
    }
}
