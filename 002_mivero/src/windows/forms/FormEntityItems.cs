/*
 * Child form that lists business entities and runs insert, update, delete and clone through an
 * entity handler, an optional validator and a details form looked up by a command key. Virtual
 * hooks (PopulateItems, GetSelectedValues, GetSelectedItemsCount) have empty or zero defaults and
 * let derived forms supply the list contents and the selection. Key column names from
 * EntityKeyFields are paired by position with selected row values to build RecordKey arrays for
 * reads. New, Edit and Clone attach one-shot Activating and Closed handlers to the details command
 * binder and then activate it. The Activating handler removes itself, passes an entity plus the
 * list's MainForm, Logger and UndoManager to the details object and hooks its Saved event; the
 * Closed handler removes itself, saves on an OK dialog result and unhooks Saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivero.windows.forms.Activators;
using mivero.windows.forms.CommonForms;
using System.Collections;
using System.ComponentModel;
using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Windows.Properties;
using static mivero.Logger.VSDiagnosticLogger;
using mivero.Logger;

namespace mivero.windows.forms
{
	/// <summary>
	/// The action methods read the handler, validator, details command key, key field names and the
	/// confirmation and validation-form flags on every call, so these must be configured before any
	/// action runs.
	/// </summary>
	public class FormEntityItems : FormChild
    {

#region Variabili

        /// <summary>
        /// Used for every read, create, update and delete. New does nothing when it is null, and
        /// Edit, Clone and Delete log instead of acting, whereas NewObject, InsertEntity,
        /// UpdateEntity and DeleteEntity call it without a check.
        /// </summary>
        protected MiveRo.Framework.Data.Interfaces.IEntityHandler m_oEntityHandler;
        /// <summary>
        /// Optional; when null, insert, update and delete skip validation entirely and go straight
        /// to the handler.
        /// </summary>
        protected MiveRo.Framework.Business.Logic.EntityValidator m_oEntityValidator;
        /// <summary>
        /// Key into the command binder collections that selects the details form to activate. In
        /// the auto-MDI case Edit checks that the key exists and, if it is missing, logs a critical
        /// diagnostic that shows "N.D." in place of an empty key.
        /// </summary>
        protected System.String m_sDetailsForm;
        /// <summary>
        /// Ordered key column names; position i pairs with position i of each selected row's values
        /// and of an entity's Keys, so the order must match both. Example: fields {"Id","Code"}
        /// with a row {7, "A"} give Id=7, Code="A".
        /// </summary>
        protected System.Collections.Generic.List<System.String> m_oEntityKeyFields;
        /// <summary>
        /// Returned by SelectedEntity; this class never assigns it, so it stays null unless a
        /// derived form sets it.
        /// </summary>
        protected MiveRo.Framework.Business.BusinessEntity m_oSelectedEntity;
        /// <summary>
        /// When true, Delete shows a Yes/No box before reading or deleting anything.
        /// </summary>
        protected System.Boolean m_bDeleteConfirm = true;
        /// <summary>
        /// When one of these three flags is false, the &amp;&amp; short-circuits and the matching
        /// validator call is skipped, so no validation runs for that operation. When true, a failed
        /// validation opens FormValidation and only Cancel aborts.
        /// </summary>
        protected System.Boolean m_bShowInsertValidationForm = true;
        protected System.Boolean m_bShowUpdateValidationForm = true;
        protected System.Boolean m_bShowDeleteValidationForm = true;
        
#endregion

#region Controlli

private System.ComponentModel.IContainer components;

/// <summary>
/// Bottom status strip holding the record-count label that SetStatusCount writes.
/// </summary>
public System.Windows.Forms.StatusStrip m_tsListStatus;
private System.Windows.Forms.ToolStripStatusLabel m_tsslItemsCount;

#endregion


        /// <summary>
        /// Designer components are released only on an explicit dispose (disposing true); the null
        /// check covers a container that was never created, and the base form then releases its own
        /// resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Builds the status strip and its count label and hooks Load to FormEntityItems_Load.
        /// Layout is suspended while controls are added and resumed at the end, so sizes are
        /// computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tsListStatus = new System.Windows.Forms.StatusStrip();
            this.m_tsslItemsCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_tsListStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tsListStatus
            // 
            this.m_tsListStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsslItemsCount});
            this.m_tsListStatus.Location = new System.Drawing.Point(0, 345);
            this.m_tsListStatus.Name = "m_tsListStatus";
            this.m_tsListStatus.Size = new System.Drawing.Size(699, 22);
            this.m_tsListStatus.TabIndex = 13;
            // 
            // m_tsslItemsCount
            // 
            this.m_tsslItemsCount.Name = "m_tsslItemsCount";
            this.m_tsslItemsCount.Size = new System.Drawing.Size(17, 17);
            this.m_tsslItemsCount.Text = " - ";
            // 
            // FormEntityItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 367);
            this.Controls.Add(this.m_tsListStatus);
            this.Name = "FormEntityItems";
            this.Text = "FormEntityItems";
            this.Load += new System.EventHandler(this.FormEntityItems_Load);
            this.m_tsListStatus.ResumeLayout(false);
            this.m_tsListStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#region Proprietà

        public MiveRo.Framework.Data.Interfaces.IEntityHandler EntityHandler
        {
            get { return m_oEntityHandler; }
            set { m_oEntityHandler = value; }
        }
        public MiveRo.Framework.Business.Logic.EntityValidator EntityValidator
        {
            get { return m_oEntityValidator; }
            set { m_oEntityValidator = value; }
        }

        public System.String DetailsForm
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

        public System.Boolean DeleteConfirm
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

        /// <summary>
        /// The string collection editor lets key names be typed in the designer. Content
        /// serialization makes generated code add items to the existing list instead of replacing
        /// it, which relies on the constructor having already created the list.
        /// </summary>
        [System.ComponentModel.Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), 
		System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content )] 
        public System.Collections.Generic.List<string> EntityKeyFields
        {
            get
            {
                return m_oEntityKeyFields;
            }
            // Setting this to null is accepted; GetEntityKeys then returns an empty array.
            set
            {
                m_oEntityKeyFields = value;
            }
        }

        public System.Boolean ShowInsertValidationForm
        {
            get
            {
                return m_bShowInsertValidationForm;
            }
            set
            {
                m_bShowInsertValidationForm = value;
            }
        }

        public System.Boolean ShowUpdateValidationForm
        {
            get
            {
                return m_bShowUpdateValidationForm;
            }
            set
            {
                m_bShowUpdateValidationForm = value;
            }
        }

        public System.Boolean ShowDeleteValidationForm
        {
            get
            {
                return m_bShowDeleteValidationForm;
            }
            set
            {
                m_bShowDeleteValidationForm = value;
            }
        }

#endregion

        /// <summary>
        /// The key list is created here so it is not null when code such as derived designer code
        /// adds items through EntityKeyFields.
        /// </summary>
        public FormEntityItems()
        {
            InitializeComponent();

            m_oEntityKeyFields = new List<System.String>();

        }

        /// <summary>
        /// Skips loading in design mode so no data access runs inside the designer. At run time the
        /// list is filled once, on Load.
        /// </summary>
        private void FormEntityItems_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                PopulateItems();
            }
        }

#region Status

        protected void SetStatusCount(System.Int32 iItems)
        {
            // The label is the resource caption followed directly by the number, with no separator
            // added here; for 12 items it ends in "12".
            m_tsslItemsCount.Text = Resources.FormEntityItem_Lbl_RecordCount + iItems.ToString();
        }
        #endregion








#region I/U/D

        protected virtual System.Collections.Generic.List<BusinessItem> GetBusinessItems()
        {
            return new System.Collections.Generic.List<BusinessItem>();
        }

        /// <summary>
        /// Reload hook called on Load, after a successful Create, after an Update of a Modify-state
        /// entity, and once after the Delete loop. The default body is empty, so the list refreshes
        /// only in forms that override it.
        /// </summary>
        protected virtual void PopulateItems()
        {
        }

        /// <summary>
        /// Edit, Clone and Delete act only when this is above zero, so with this default of 0 those
        /// actions do nothing (Delete logs) until it is overridden.
        /// </summary>
        protected virtual int GetSelectedItemsCount()
        {
            return 0;
        }

        /// <summary>
        /// Each array holds one selected row's key values, in the same order as EntityKeyFields.
        /// GetSelectedKeys reads only the first EntityKeyFields.Count entries of each array.
        /// </summary>
        protected virtual System.Collections.Generic.List<System.Object[]> GetSelectedValues()
        {
            return new System.Collections.Generic.List<System.Object[]>();
        }

        /// <summary>
        /// Turns every selected row into a RecordKey array by pairing column names with row values
        /// by index. Example: fields {"Id","Code"} and one selected row {7, "A"} give one array
        /// [Id=7, Code="A"]. No selection gives an empty list, and a row shorter than the field
        /// list throws IndexOutOfRangeException.
        /// </summary>
        protected System.Collections.Generic.List<RecordKey[]> GetSelectedKeys()
        {
            System.Collections.Generic.List<RecordKey[]> loKeyList = new System.Collections.Generic.List<RecordKey[]>();

            System.Collections.Generic.List<System.Object[]> lRowValueList = GetSelectedValues();

            foreach (System.Object[] loRowValuesList in lRowValueList)
            {
                // Lista di dichiarazioni delle chiavi
                RecordKey[] lRecordKeys = new RecordKey[m_oEntityKeyFields.Count];

                for (int liIdx = 0; liIdx < lRecordKeys.Length; liIdx++)
                {
                    lRecordKeys[liIdx] = new RecordKey();
                    lRecordKeys[liIdx].ColumnName = m_oEntityKeyFields[liIdx];
                    lRecordKeys[liIdx].Value = loRowValuesList[liIdx];
                }

                loKeyList.Add(lRecordKeys);
            }

            return loKeyList;
        }

        /// <summary>
        /// Builds the key array for one entity from its Keys, matched by position against
        /// EntityKeyFields. A null entity or a null field list yields an empty array rather than an
        /// exception. UpdateEntity uses this to re-read an entity after a concurrency conflict.
        /// </summary>
        protected RecordKey[] GetEntityKeys(BusinessEntity oEntity)
        {
            if (oEntity == null)
            {
                return new RecordKey[0];
            }

            if (m_oEntityKeyFields == null)
            {
                return new RecordKey[0];
            }
            RecordKey[] loKeyList = new RecordKey[m_oEntityKeyFields.Count];

            // Lista di dichiarazioni dalle chiavi
            for (int liIdx = 0; liIdx < loKeyList.Length; liIdx++)
            {
                loKeyList[liIdx] = new RecordKey();
                loKeyList[liIdx].ColumnName = m_oEntityKeyFields[liIdx];
                // Requires oEntity.Keys to hold at least as many values as there are key fields,
                // in the same order.
                loKeyList[liIdx].Value = oEntity.Keys[liIdx];
            }

            return loKeyList;
        }

        /// <summary>
        /// Delegates to the handler. NewActivating calls it and then marks the result as New.
        /// </summary>
        protected virtual BusinessEntity NewObject()
        {
            return m_oEntityHandler.NewObject();
        }

        /// <summary>
        /// Returns true only when Create succeeds. A Cancel in the validation dialog, or any
        /// exception, returns false, and exceptions are reported through NotifyError instead of
        /// being rethrown. The ref parameter is never reassigned here.
        /// </summary>
        protected virtual bool InsertEntity( ref BusinessEntity oEntity )
        {
            System.Boolean lbRes = false;

            // se c'è un validatore
            if (m_oEntityValidator != null) {
                System.Collections.Generic.List<ValidatingResult> loResults = new System.Collections.Generic.List<ValidatingResult>();
                // c'è un problema
                if (m_bShowInsertValidationForm && !m_oEntityValidator.ValidateForInsert(loResults, oEntity))
                {
                    FormValidation loFormValidation = new FormValidation();
                    loFormValidation.Results = loResults;
                    DialogResult loDialogResult = loFormValidation.ShowDialog(this);

                    // se è stato premuto Cancel esco
                    if (loDialogResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            try
            {
                m_oEntityHandler.Create(oEntity);

                // The list is reloaded only after Create succeeds, so a failed insert leaves the
                // displayed list unchanged.
                PopulateItems();

                lbRes = true;
            }
            catch (System.Data.DBConcurrencyException loDBexc)
            {
                NotifyError(loDBexc);
            }
            catch (System.Exception exc)
            {
                NotifyError(exc);
            }

            return lbRes;
        }

        /// <summary>
        /// Writes only when the entity is in Modify state; any other state returns true without
        /// touching the store. On a concurrency conflict the user may reload: the entity passed by
        /// ref is then replaced with a fresh read by its keys and true is returned. Otherwise the
        /// result is false.
        /// </summary>
        protected virtual bool UpdateEntity( ref BusinessEntity oEntity )
        {
            System.Boolean lbRes = false;

            // se c'è un validatore
            if (m_oEntityValidator != null) {
                System.Collections.Generic.List<ValidatingResult> loResults = new System.Collections.Generic.List<ValidatingResult>();
                // c'è un problema
                if (m_bShowUpdateValidationForm && !m_oEntityValidator.ValidateForUpdate(loResults, oEntity))
                {
                    FormValidation loFormValidation = new FormValidation();
                    loFormValidation.Results = loResults;
                    DialogResult loDialogResult = loFormValidation.ShowDialog(this);

                    // se è stato premuto Cancel esco
                    if (loDialogResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            try
            {
                if (oEntity.State == EntityState.Modify)
                {
                    m_oEntityHandler.Update(oEntity);

                    PopulateItems();
                }
                lbRes = true;
            }
            catch (System.Data.DBConcurrencyException)
            {
                // Yes re-reads the stored version into the caller's variable, replacing the local
                // changes held there; No leaves lbRes false.
                DialogResult ldrResult = MessageBox.Show(Resources.FormEntityItems_Msg_Text_UpdateConcurrencyException,
                    Resources.FormEntityItems_Msg_Title_UpdateConcurrencyException,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (ldrResult == DialogResult.Yes)
                {
                    try
                    {
                        // rileggo
                        oEntity = m_oEntityHandler.Read(GetEntityKeys(oEntity));
                        lbRes = true;
                    }
                    catch (System.Exception exc)
                    {
                        NotifyError(exc);
                    }
                }
            }
            catch (System.Exception exc)
            {
                NotifyError(exc);
            }

            return lbRes;
        }

        /// <summary>
        /// Deletes a stored entity. An entity still in New state has no stored copy, so it is
        /// skipped and still counts as success. A concurrency conflict shows a message box and
        /// returns false, and other errors go to NotifyError. The list is not reloaded here; Delete
        /// reloads once after all selected keys are processed.
        /// </summary>
        protected virtual bool DeleteEntity( BusinessEntity oEntity )
        {
            System.Boolean lbRes = false;

            // se c'è un validatore
            if (m_oEntityValidator != null) {
                System.Collections.Generic.List<ValidatingResult> loResults = new System.Collections.Generic.List<ValidatingResult>();
                // c'è un problema
                if (m_bShowDeleteValidationForm && !m_oEntityValidator.ValidateForDelete(loResults, oEntity))
                {
                    FormValidation loFormValidation = new FormValidation();
                    loFormValidation.Results = loResults;
                    DialogResult loDialogResult = loFormValidation.ShowDialog(this);

                    // se è stato premuto Cancel esco
                    if (loDialogResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            try
            {
                if (oEntity.State != EntityState.New)
                {
                    m_oEntityHandler.Delete(oEntity);
                }

                lbRes = true;
            }
            catch (System.Data.DBConcurrencyException)
            {
                MessageBox.Show(Resources.FormEntityItems_Msg_Text_DeleteConcurrencyException,
                    Resources.FormEntityItems_Msg_Title_DeleteConcurrencyException,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception exc)
            {
                NotifyError(exc);
            }

            return lbRes;
        }

        /// <summary>
        /// Dispatches by state: New goes to InsertEntity and Modify to UpdateEntity. Any other
        /// state returns false with no write.
        /// </summary>
        protected virtual bool SaveEntity( ref BusinessEntity oEntity )
        {
            System.Boolean lbRes = false;

            if (oEntity.State == EntityState.New)
            {
                lbRes = InsertEntity(ref oEntity);
            }
            else if(oEntity.State == EntityState.Modify)
            {
                lbRes = UpdateEntity(ref oEntity);
            }

            return lbRes;
        }

#endregion

#region Azioni

#region default

        /// <summary>
        /// Attaches the one-shot activating and closed handlers, then activates the details
        /// command. The binder comes from the FormMainMDI instance's own collection or from the
        /// static UserInterfaceActivator, depending on the main form type. Nothing happens without
        /// an entity handler or with any other main form type.
        /// </summary>
        protected virtual void New()
        {
            if (m_oEntityHandler != null)
            {
                if (this.MainForm is FormMainMDI)
                {
                    FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                    loMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating += NewActivating;
                    loMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed += NewClosed;
                    loMainForm.CommandBinders[m_sDetailsForm].ActivateUIObject();
                }
                else if (this.MainForm is FormMainAutoMDI)
                {
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating += NewActivating;
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed += NewClosed;
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                }
            }
        }

        /// <summary>
        /// Removes itself first so it runs once per New. It then creates a fresh entity and hands
        /// it to the details object together with the list's main form, logger and undo manager.
        /// </summary>
        protected virtual void NewActivating(object sender, ActivatingEventArgs e)
        {

            // Tolgo il vecchio Handler
            if (this.MainForm is FormMainMDI)
            {
                FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                loMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= NewActivating;
            }
            else if (this.MainForm is FormMainAutoMDI)
            {
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -= NewActivating;
            }


            // Creo un'entity
            BusinessEntity loEntity = NewObject();
            // la metto in stato di New
            if (loEntity != null)
            {
                // New state makes SaveEntity route a save of this entity to InsertEntity.
                loEntity.State = EntityState.New;
            }
                // Passo l'entity
            if (e.UserInterfaceObject is IEntityUserInterfaceObject)
            {
                IEntityUserInterfaceObject loInterface = (e.UserInterfaceObject as IEntityUserInterfaceObject);
                loInterface.Entity = loEntity;
                
                //proprietà del DetailsForm:
                e.UserInterfaceObject.MainForm = this.MainForm;
                e.UserInterfaceObject.Logger = this.Logger;
                e.UserInterfaceObject.UndoManager = this.UndoManager;


                // Each Saved raised by the details object while it is open is routed through
                // SaveEntity on this list.
                loInterface.Saved += EntitySavedHandler; //List Event
            }
        }

        /// <summary>
        /// Removes itself, saves the dialog's entity only when the details form closed with OK, and
        /// detaches the Saved handler so the closed details object no longer calls back into this
        /// list.
        /// </summary>
        protected virtual void NewClosed(object sender, ActivatedEventArgs e)
        {
            if (this.MainForm is FormMainMDI)
            {
                FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                loMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= NewClosed;
            }
            else if (this.MainForm is FormMainAutoMDI)
            {
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed -= NewClosed;
            }

            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog loDialog = (FormEntityDialog)e.UserInterfaceObject;
                if (loDialog.DialogResult == DialogResult.OK)
                {

                    BusinessEntity loEntity = loDialog.Entity;
                    // SaveEntity uses the entity's current state to choose between an insert, an
                    // update or no write at all.
                    SaveEntity(ref loEntity);

                }
                IEntityUserInterfaceObject loInterface = (e.UserInterfaceObject as IEntityUserInterfaceObject);
                loInterface.Saved -= EntitySavedHandler; //List Event
            }

        }



        /// <summary>
        /// Opens the details form for the selected row. The wait cursor is shown during activation
        /// and the previous cursor is restored in finally. Exceptions raised during activation are
        /// passed to NotifyError.
        /// </summary>
        protected virtual void Edit()
        {
            if (GetSelectedItemsCount() > 0)
            {
                if (m_oEntityHandler != null)
                {
                    Cursor loOldCursor = Cursor;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // Attivo
                        if (this.MainForm is FormMainMDI)
                        {
                            FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                            loMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating += EditActivating;
                            loMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed += EditClosed;
                            loMainForm.CommandBinders[m_sDetailsForm].ActivateUIObject();
                        }
                        else if (this.MainForm is FormMainAutoMDI)
                        {
                            if (UserInterfaceActivator.CommandBinders.ContainsKey(m_sDetailsForm))
                            {
                        
                                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating += EditActivating;
                                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed += EditClosed;
                                UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                            }
                            else
                            {
                                string sDetailsForm = "N.D.";
                                if (!string.IsNullOrEmpty(m_sDetailsForm))
                                {
                                    sDetailsForm = m_sDetailsForm;
                                }
                                Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Critical, "Impossibile trovare il comando [" + sDetailsForm + "]", null, "Se si tratta di una form list che attiva una form entity il nome del DetailsCommand potrebbe essere sbagliato");
                            }
                        }
                    }
                    catch (System.Exception exc)
                    {
                        NotifyError(exc);
                    }
                    finally
                    {
                        Cursor = loOldCursor;
                    }
                }
                else
                {
                    SafeLog("FormEntityList.m_btnDeleteItem_Click: DataHandler non disponibile; impossibile importare i BusinessItems", LogLevels.Error);
                }
            }
        }

        /// <summary>
        /// Removes itself, then re-reads the first selected row's entity from the store. If the
        /// read returns null, it sets e.Cancel and passes nothing; otherwise it passes the entity
        /// and the shared services and hooks Saved.
        /// </summary>
        protected virtual void EditActivating(object sender, ActivatingEventArgs e)
        {
            // Tolgo il vecchio Handler
            if (this.MainForm is FormMainMDI)
            {
                FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                loMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= EditActivating;
            }
            else if (this.MainForm is FormMainAutoMDI)
            {
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -= EditActivating;
            }

            // Only the first selected key is used, even when several rows are selected.
            BusinessEntity loEntity = m_oEntityHandler.Read(GetSelectedKeys()[0]);

            if (loEntity != null)
            {
                e.Cancel = false; // forse è già false
                // Pongo l'Entity in chiaro
                {
                    // Passo l'entity
                    if (e.UserInterfaceObject is IEntityUserInterfaceObject)
                    {
                        IEntityUserInterfaceObject loInterface = (e.UserInterfaceObject as IEntityUserInterfaceObject);
                        loInterface.Entity = loEntity;

                        //proprietà del DetailsForm:
                        e.UserInterfaceObject.MainForm = this.MainForm;
                        e.UserInterfaceObject.Logger = this.Logger;
                        e.UserInterfaceObject.UndoManager = this.UndoManager;
                    }

                    IEntityUserInterfaceObject loFormDialog = e.UserInterfaceObject as IEntityUserInterfaceObject;
                    loFormDialog.Saved += EntitySavedHandler; //List Event
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Removes itself. If the closed object is a FormEntityDialog that returned OK, it calls
        /// UpdateEntity directly, which writes only when the entity is in Modify state. Any other
        /// object type is logged, and the method returns early.
        /// </summary>
        protected virtual void EditClosed(object sender, ActivatedEventArgs e)
        {

            if (this.MainForm is FormMainMDI)
            {
                FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                loMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= EditClosed;
            }
            else if (this.MainForm is FormMainAutoMDI)
            {
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed -= EditClosed;
            }

            if (!(e.UserInterfaceObject is FormEntityDialog))
            {
                SafeLog("FormEntityList.FormEntityList_UIObjectClosedForModify: l'oggetto non è una FormEntityDialog", LogLevels.Error);
                return;
            }

            FormEntityDialog loFormDialog = e.UserInterfaceObject as FormEntityDialog;

            if (loFormDialog.DialogResult == DialogResult.OK)
            {

                BusinessEntity loEntity = loFormDialog.Entity;
                UpdateEntity(ref loEntity);

            }

            IEntityUserInterfaceObject loInterface = e.UserInterfaceObject as IEntityUserInterfaceObject;
            loInterface.Saved -= EntitySavedHandler; //List Event
        }

        /// <summary>
        /// Saves each entity reported by the details object; SaveEntity chooses insert, update or
        /// nothing from the entity's state.
        /// </summary>
        protected virtual void EntitySavedHandler(object sender, BusinessEntityEventArgs e)
        {
            BusinessEntity loEntity = e.Entity;
            SaveEntity(ref loEntity);
        }

        /// <summary>
        /// Checks the selection and the handler, optionally asks for confirmation, then re-reads
        /// and deletes the entity for each selected key. Keys that no longer resolve to an entity
        /// are skipped. The list is reloaded once at the end. An exception from a read stops the
        /// remaining deletions, while entities already deleted stay deleted.
        /// </summary>
        protected virtual void Delete()
        {
            if (GetSelectedItemsCount() <= 0)
            {
                SafeLog("FormEntityList.m_btnDeleteItem_Click: non ci sono elementi selezionati", LogLevels.Error);
                return;
            }
            if (m_oEntityHandler == null)
            {
                SafeLog("FormEntityList.m_btnDeleteItem_Click: m_oEntityHandler è null, impossibile eliminare l'elemento", LogLevels.Error);
                return;
            }

            // richiedo conferma
            bool lbDeleteAccepted = true;
            if (DeleteConfirm)
            {
                lbDeleteAccepted = AskForDeleteConfirm();
            }

            if (lbDeleteAccepted)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Lavora su una copia della lista corrente (IList) che contiene copia esatta delle chiavi selezionate (prima del ciclo)
                    // In questo modo c'è coerenza tra le chiavi paresenti e le chiavi da leggere/cancellare (anche se gli elementi sono cambiati)
                    // Attenzione: la chiamata a GetSelectedKeys() deve avvenire prima del ciclo!!!
                    System.Collections.Generic.List<RecordKey[]> loKeyList = GetSelectedKeys();

                    foreach (RecordKey[] lKeys in loKeyList)
                    {
                        // Reading again by key gives DeleteEntity the stored entity with its
                        // current state, rather than the row shown in the list.
                        BusinessEntity loEntity = m_oEntityHandler.Read (lKeys);
                        if (loEntity != null)
                        {
                            DeleteEntity(loEntity);
                        }
                    }

                    PopulateItems(); // Ri-carico la lista
                }
                catch (System.Exception exc)
                {
                    NotifyError(exc);
                }
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Follows the same activation flow as Edit, with CloneActivating and CloneClosed as the
        /// handlers.
        /// </summary>
        protected virtual void Clone()
        {
            if (GetSelectedItemsCount() > 0)
            {
                if (m_oEntityHandler != null)
                {
                    Cursor loOldCursor = Cursor;
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        // Attivo
                        if (this.MainForm is FormMainMDI)
                        {
                            FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                            loMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating += CloneActivating;
                            loMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed += CloneClosed;
                            loMainForm.CommandBinders[m_sDetailsForm].ActivateUIObject();
                        }
                        else if (this.MainForm is FormMainAutoMDI)
                        {
                            UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating += CloneActivating;
                            UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed += CloneClosed;
                            UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                        }
                    }
                    catch (System.Exception exc)
                    {
                        NotifyError(exc);
                    }
                    finally
                    {
                        Cursor = loOldCursor;
                    }
                }
                else
                {
                    SafeLog("FormEntityList.m_btnClone_Click: DataHandler non disponibile; impossibile importare i BusinessItems", LogLevels.Error);
                }
            }
        }

        /// <summary>
        /// Removes itself, reads the first selected entity and passes a clone of it, not the read
        /// instance, to the details object. The state the clone carries then decides in SaveEntity
        /// whether saving it inserts, updates or does nothing.
        /// </summary>
        protected virtual void CloneActivating(object sender, ActivatingEventArgs e)
        {


            // Tolgo il vecchio Handler
            if (this.MainForm is FormMainMDI)
            {
                FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                loMainForm.CommandBinders[m_sDetailsForm].UIObjectActivating -= CloneActivating;
            }
            else if (this.MainForm is FormMainAutoMDI)
            {
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -= CloneActivating;
            }

            BusinessEntity loEntity = m_oEntityHandler.Read(GetSelectedKeys()[0]);
            BusinessEntity loNewEntity = loEntity.Clone();
            
                // Passo l'entity
            if (e.UserInterfaceObject is IEntityUserInterfaceObject)
            {
                IEntityUserInterfaceObject loInterface = (e.UserInterfaceObject as IEntityUserInterfaceObject);
                loInterface.Entity = loNewEntity;

                //proprietà del DetailsForm:
                e.UserInterfaceObject.MainForm = this.MainForm;
                e.UserInterfaceObject.Logger = this.Logger;
                e.UserInterfaceObject.UndoManager = this.UndoManager;
            }
            IEntityUserInterfaceObject loFormDialog = e.UserInterfaceObject as IEntityUserInterfaceObject;
            loFormDialog.Saved += EntitySavedHandler; //List Event
        }

        /// <summary>
        /// Mirrors NewClosed: it removes itself, saves on OK through SaveEntity and detaches Saved
        /// from a FormEntityDialog.
        /// </summary>
        protected virtual void CloneClosed(object sender, ActivatedEventArgs e)
        {
            if (this.MainForm is FormMainMDI)
            {
                FormMainMDI loMainForm = this.MainForm as FormMainMDI;
                loMainForm.CommandBinders[m_sDetailsForm].UIObjectClosed -= CloneClosed;
            }
            else if (this.MainForm is FormMainAutoMDI)
            {
                UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectClosed -= CloneClosed;
            }


            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog loDialog = (FormEntityDialog)e.UserInterfaceObject;
                if (loDialog.DialogResult == DialogResult.OK)
                {

                    BusinessEntity loEntity = loDialog.Entity;
                    SaveEntity(ref loEntity);

                }
                IEntityUserInterfaceObject loInterface = (e.UserInterfaceObject as IEntityUserInterfaceObject);
                loInterface.Saved -= EntitySavedHandler; //List Event
            }
        }

        /// <summary>
        /// Only a Yes answer returns true.
        /// </summary>
        protected virtual bool AskForDeleteConfirm()
        {
            System.Windows.Forms.DialogResult ldrConfirm =
                System.Windows.Forms.MessageBox.Show(Resources.FormEntityList_Msg_Text_DeleteConfirm,
                    Resources.FormEntityList_Msg_Title_DeleteConfirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (ldrConfirm == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }
#endregion

        protected virtual void CopyItemsToClipboard()
        {

        }
#endregion

        /// <summary>
        /// StartPosition is applied only when the form is shown, so call this before Show or
        /// ShowDialog to centre the form on its parent.
        /// </summary>
        public virtual void SetModalLayoutOn()
        {
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Restores the Windows default start position for the next time the form is shown.
        /// </summary>
        public virtual void SetModalLayoutOff()
        {
            StartPosition = FormStartPosition.WindowsDefaultLocation;
        }

        /// <summary>
        /// Read-only view of m_oSelectedEntity, which only a derived form can keep current.
        /// </summary>
        public MiveRo.Framework.Business.BusinessEntity SelectedEntity
        {
            get { return m_oSelectedEntity; }
        }

 


    }
}
