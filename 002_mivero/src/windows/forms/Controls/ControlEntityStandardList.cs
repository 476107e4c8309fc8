using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MiveRo.Framework.Business.EventArgs;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Business;
using MiveRo.Framework.Windows.Properties;
using MiveRo.Framework.Windows;

using mivero.Logger;
using mivero.windows.forms.CommonForms;


namespace mivero.windows.forms.Controls
{
    /// <summary>
    /// Controllo per mostrare le entità appartenenti ad una data collection
    /// in una lista e permettere di visualizzarne il contenuto mediante un
    /// altro controllo specialmente creato.
    /// </summary>
    public class ControlEntityStandardList : ControlBase
    {
        #region Proprietà per ListView e componenti annesse

        /// <summary>
        /// Indica se l'elenco offerto dalla ListView deve potere oppure no essere
        /// ordinato dall'utente: se, cioè, l'utente può decidere di ordinare 
        /// l'elenco in base ad una certa colonna semplicemente cliccando sulla
        /// colonna desiderata.
        /// </summary>
        public bool ListViewSortable 
        { 
            get { return m_bListViewSortable; }

            set
            {
                m_bListViewSortable = value;

                // se l'elenco è ordinabile viene impostato il comparer,
                // altrimenti viene rimosso.
                if (m_bListViewSortable)
                {
                    // The comparer can be attached only once the ListView exists. Sorting starts
                    // on the first column.
                    if (m_lvEntitiesList != null)
                    {
                        ListViewItemComparer oComparer = new ListViewItemComparer(0);
                        m_lvEntitiesList.ListViewItemSorter = oComparer;
                    }
                }
                else if (m_lvEntitiesList != null)
                {
                    // Removing the sorter also disables header-click sorting, because the
                    // column-click handler checks the sorter type.
                    m_lvEntitiesList.ListViewItemSorter = null;
                }
            }

        }

        #endregion


        /// <summary>
        /// Segnale per l'evento 'ControlChanged' lanciato dal controllo quando c'e' qualche modifica
        /// </summary>
        private bool m_bGeneratedChangedEvent = false;

        /// <summary>
        /// Segnale per settare le proprietà (set) della classe
        /// </summary>
        private bool m_bSettingValue = false;

        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bInsertingEntity = false;
        
        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bEditingEntity = false;

        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bAskConfirmForNew = false;
        
        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bAskConfirmForUpdate = false;
        
        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bAskConfirmForDelete = true;
        
        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bShowNewButton = true;

        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bShowModifyButton = false;
        
        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bShowSaveButton = true;

        /// <summary>
        /// Protected Flag
        /// </summary>
        protected bool m_bShowDeleteButton = true;

        /// <summary>
        /// Segnala se l'elenco offerto dal controllo può anche essere ordinato
        /// direttamente da parte dell'utente intervenendo sulle colonne
        /// visualizzate.
        /// </summary>
        protected bool m_bListViewSortable = true;

        /// <summary>
        /// Protected Field
        /// </summary>
        protected BusinessEntityCollection m_aoEntityCollection;

        /// <summary>
        /// Protected Field
        /// </summary>
        protected string m_sDetailsForm = null;

        /// <summary>
        /// Protected Field
        /// </summary>
        protected ControlEntity m_ctrlEntityControl = null;

        #region Custom events management

        /// <summary>
        /// Evento generato ogni volta che avviene una modifica con salvataggio
        /// di una data entità.
        /// </summary>        
        [Category("Custom events")]
        public event EventHandler ControlContentChanged;

        /// <summary>
        /// Evento generato quando il sistema deve creare un istanza di una
        /// entità nuova, o derivata, da aggiungere all'elenco in esame.
        /// </summary>
        [Category("Custom events")]
        public event GetNewEntity OnCreateEntityIstance;

        /// <summary>
        /// L'evento viene generato per permettere la generazione di un ListViewItem
        /// a partire da un entità specificata come parametro di input. 
        /// </summary>
        [Category("Custom events")]
        public event EntityToListViewItem OnEntityToListViewItem;

        /// <summary>
        /// L'evento viene generato ogni volta che viene salvata un entità 
        /// mostrata dal controllo.
        /// </summary>
        [Category("Custom events")]
        public event EventHandler<BusinessEntityEventArgs> OnEntitySaved;

        /// <summary>
        /// L'evento viene generato prima che venga effettuato il salvataggio
        /// di un entità in lista e può essere usato per eseguire eventuali 
        /// operazioni in concomitanza del salvataggio nonché, se è il caso,
        /// interrompere il salvataggio stesso.
        /// </summary>
        [Category("Custom events")]
        public event EventHandler<BusinessEntityEventArgs> OnEntitySaving;

        /// <summary>
        /// L'evento viene generato ogni volta che viene cancellato un entità 
        /// mostrata dal controllo.
        /// </summary>
        [Category("Custom events")]
        public event EventHandler<BusinessEntityEventArgs> OnEntityDeleted;

        /// <summary>
        /// Evento generato quando cambia la selezione di un elemento nell'elenco
        /// offerto dal controllo.
        /// </summary>
        [Category("Custom events")]
        public event EventHandler<BusinessEntityListEventArgs> OnSelectedIndexChanged;

        #endregion

        #region General properties

        /// <summary>
        /// gets/sets the form to use for new/edit of entities: it's specified
        /// as a string with the name of the form, of which is usedthe activator
        /// </summary>
        [Category("Entity editing")]
        public string DetailsForm
        {
            get { return m_sDetailsForm; }
            set { m_sDetailsForm = value; }
        }

        /// <summary>
        /// gets/sets the entity editing control to use for the current entity
        /// list
        /// </summary>
        [Category("Entity editing")]
        public ControlEntity EntityControl
        {
            get { return m_ctrlEntityControl; }
            set 
            { 
                m_ctrlEntityControl = value;

                // Each assignment subscribes to the control's content changes. Assigning the same
                // control twice subscribes twice.
                if (m_ctrlEntityControl != null)
                {
                    m_ctrlEntityControl.ControlContentChanged += new EventHandler(m_ctrlEntityControl_ControlContentChanged);
                }
            }
        }

        /// <summary>
        /// gets/sets l'elenco delle entity gestite dal controllo
        /// </summary>
        [Category("Data")]
        public BusinessEntityCollection EntityCollection
        {
            get { return m_aoEntityCollection; }
            set 
            {
                // A null collection leaves the flag set, so no change event can fire until a real
                // collection is bound. A non-null collection re-arms the one-shot
                // ControlContentChanged notification.
                if (value != null)
                {
                    m_bGeneratedChangedEvent = false;
                }
                else
                {
                    m_bGeneratedChangedEvent = true;
                }
               
                m_aoEntityCollection = value;
                // Keep m_bSettingValue true for the whole rebuild so that anything InitializeList
                // or its overrides call does not raise ControlContentChanged.
                m_bSettingValue = true;

                if (m_aoEntityCollection != null)
                {
                    InitializeList();
                }
                else
                {
                    m_lvEntitiesList.Items.Clear();
                }

                m_bSettingValue = false;
            }
        }

        /// <summary>
        /// gets/sets the con control se lo stesso è in modalità read only
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
            }
        }

        /// <summary>
        /// gets/sets true se i comandi per gestire l'elenco sono abilitati
        /// oppure non accessibili per l'utente
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            // Hides the base property so the list and every command button follow the same enabled
            // state. Later per-selection logic may still change individual buttons.
            set
            {
                base.Enabled = value;

                m_lvEntitiesList.Enabled = value;
                m_btnAddEntity.Enabled = value;
                m_btnModifyEntity.Enabled = value;
                m_btnSaveEntity.Enabled = value;
                m_btnDeleteEntity.Enabled = value;
            }
        }

        /// <summary>
        /// gets/sets true if I want to show a confirmation message box for the
        /// new record drafting
        /// </summary>
        public bool ConfirmForNew
        {
            get { return m_bAskConfirmForNew; }
            set { m_bAskConfirmForNew = value; }
        }

        /// <summary>
        /// gets/sets true if I want to show a confirmation message box for the
        /// record updating
        /// </summary>
        public bool ConfirmForUpdate
        {
            get { return m_bAskConfirmForUpdate; }
            set { m_bAskConfirmForUpdate = value; }
        }

        /// <summary>
        /// gets/sets true if I want to show a confirmation message box for the
        /// record removing
        /// </summary>
        public bool ConfirmForDelete
        {
            get { return m_bAskConfirmForDelete; }
            set { m_bAskConfirmForDelete = value; }
        }

        /// <summary>
        /// gets/sets true if the button new is visible
        /// </summary>
        public bool ShowNewButton
        {
            get { return m_bShowNewButton; }
            set
            {
                m_bShowNewButton = value;
                m_btnAddEntity.Visible = value;
            }
        }

        /// <summary>
        /// gets/sets true if the button save is visible
        /// </summary>
        public bool ShowSaveButton
        {
            get { return m_bShowSaveButton; }
            set
            {
                m_bShowSaveButton = value;
                m_btnSaveEntity.Visible = value;
            }
        }

        /// <summary>
        /// gets/sets true if the button modify is visible
        /// </summary>
        public bool ShowModifyButton
        {
            get { return m_bShowModifyButton; }
            set
            {
                m_bShowModifyButton = value;
                m_btnModifyEntity.Visible = value;
            }
        }

        /// <summary>
        /// gets/sets true if the button delete is visible
        /// </summary>
        public bool ShowDeleteButton
        {
            get { return m_bShowDeleteButton; }
            set 
            { 
                m_bShowDeleteButton = value;
                m_btnDeleteEntity.Visible = value;
            }
        }

        /// <summary>
        /// gets the elements of item selected in the list
        /// </summary>
        public ListView.SelectedIndexCollection SelectedIndices
        {
            get 
            {
                // Returns null rather than throwing when the ListView has not been created.
                if (m_lvEntitiesList != null)
                {
                    return m_lvEntitiesList.SelectedIndices;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        public ControlEntityStandardList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// gets true if the form for editing the entity is defined for this list
        /// </summary>
        /// <returns></returns>
        private bool HasEditingForm()
        {
            // An empty form name counts as no detail form, so the dialog-based paths are skipped.
            return !String.IsNullOrEmpty(m_sDetailsForm);
        }

        /// <summary>
        /// gets true if the control for editing the entity is defined for this list
        /// </summary>
        /// <returns></returns>
        private bool HasEditingControl()
        {
            return m_ctrlEntityControl != null;
        }

        /// <summary>
        /// Crea un istanza per l'entità che sarà visualizzata dai controlli
        /// che visualizzano l'elenco e dal controllo che visualizza il dettaglio
        /// dell'entità.
        /// </summary>
        /// <returns></returns>
        protected virtual BusinessEntity CreateEntity()
        {
            // With no factory handler attached, no entity can be created and null is returned.
            if (OnCreateEntityIstance == null)
            {
                return null;
            }

            // The handler must return a non-null entity, because State is set on it right away.
            // The entity is marked Inserted so the business layer treats it as new.
            BusinessEntity oEntity = OnCreateEntityIstance();

            oEntity.State = EntityState.Inserted;
            return oEntity;
        }

        /// <summary>
        /// Save an entity (new or just modified) into the list
        /// </summary>
        /// <param name="oEntity">entity to save</param>
        protected virtual void SaveEntity(BusinessEntity oEntity)
        {
            if (oEntity == null)
            {
                return;
            }

            string sEntityFullName = oEntity.GetType().ToString();

            // --------------------------------------------------------------------
            // 02.05.2008: adeguamento all'uso della classe FormMainAutoMDI
            // --------------------------------------------------------------------
            if (MainForm != null || (m_ctrlEntityControl !=null && m_ctrlEntityControl.MainForm != null))
            {
                // Prefer the list's own main form, and fall back to the editing control's main
                // form. This decides which validator registry is used.
                FormMain mainForm = MainForm;

                if (mainForm == null && m_ctrlEntityControl != null)
                {
                    mainForm = m_ctrlEntityControl.MainForm;
                }

                EntityValidator validator = null;

                if (mainForm is FormMainAutoMDI)
                {
                    // Validators are looked up by the entity's runtime type name, so a derived
                    // entity type needs its own registration.
                    if (EntityValidator.EntityValidators.ContainsKey(sEntityFullName))
                    {
                        validator = EntityValidator.EntityValidators[sEntityFullName];
                    }
                }
                else
                {
                    // --------------------------------------------------------------------
                    // Codice precedente orientato alla classe FormMain (obsoleta)
                    // --------------------------------------------------------------------
                    if (mainForm.EntityValidators.ContainsKey(sEntityFullName))
                    {
                        validator = mainForm.EntityValidators[sEntityFullName];
                    }
                }

                if (validator != null) // controllo di validazione
                {
                    List<ValidatingResult> oValidatingResult = new List<ValidatingResult>();
                    
                    // The validator fills the list with messages and separately decides whether
                    // saving may go on. Both must be checked: messages can be shown and then be
                    // overridden by a false return.
                    bool bOperationCanCountinue = validator.ValidateEntity(oValidatingResult, oEntity);

                    // The results dialog appears only when there are messages. Cancelling it
                    // aborts the save even if the validator allowed it.
                    if (oValidatingResult.Count > 0)
                    {
                        FormValidation oFormValidation = new FormValidation();

                        oFormValidation.Results = oValidatingResult;

                        if (oFormValidation.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // A false result aborts the save silently when the validator produced no
                    // messages.
                    if (bOperationCanCountinue == false)
                    {
                        return;
                    }
                }
            }

            // m_bInsertingEntity chooses between insert and update. The flag is cleared after a
            // successful insert or when the create dialog is closed without OK. If OnEntitySaving
            // cancels, the control stays in insert mode with the new entity still in the editor.
            if (m_bInsertingEntity) // si sta inserendo un record nuovo
            {
                if (InsertEntity(oEntity) == true) // entità inserita
                {
                    AddEntityToList(oEntity);

                    // Re-enable New and clear the editor only after the entity reaches both the
                    // collection and the list.
                    m_btnAddEntity.Enabled = true;
                    m_bInsertingEntity = false;

                    if (HasEditingControl()==true)
                    {
                        m_ctrlEntityControl.Entity = null;
                        m_ctrlEntityControl.Enabled = false;
                    }

                    if (OnEntitySaved != null)
                    {
                        OnEntitySaved(this, new BusinessEntityEventArgs(oEntity));                        
                    }
                }
            }
            else // si sta salvando la modifica di un record
            {
                if (oEntity != null)
                {
                    // Declining the update puts the entity being saved back into the
                    // editor, whatever row is currently selected.
                    if (m_bAskConfirmForUpdate)
                    {
                        if (AskConfirmForUpdate() == false)
                        {
                            if (HasEditingControl() == true)
                            {
                                m_ctrlEntityControl.Entity = oEntity;
                            }

                            return;
                        }
                    }

                    // UpdateEntity runs even when the entity is a new one edited through the
                    // detail dialog, because m_bInsertingEntity is set only by the New button
                    // path.
                    UpdateEntity(oEntity);

                    if (OnEntitySaved != null)
                    {                        
                        OnEntitySaved(this, new BusinessEntityEventArgs(oEntity));
                    }
                }
            }
        }
        

        /// <summary>
        /// Initializes the control with the given entities collection.
        /// </summary>
        protected virtual void InitializeList()
        {
            m_lvEntitiesList.Items.Clear();
            
            // The list is rebuilt from scratch, so every entity goes through the
            // OnEntityToListViewItem callback again.
            foreach (BusinessEntity item in m_aoEntityCollection)
            {
                AddEntityToList(item);
            }

            if (m_ctrlEntityControl != null)
            {
                // The editor starts disabled until a row is selected or New is pressed. It also
                // gets a back-reference to this list.
                m_ctrlEntityControl.Enabled = false;

                // --------------------------------------------------------------------
                // 02.05.2008: apertura nuovo dettaglio entità dopo inserimento rapido
                // --------------------------------------------------------------------
                m_ctrlEntityControl.m_oControlEntityStandardList = this;
            }
        }

        /// <summary>
        /// Occurs when the user click on 'New' button: setup the request to insert
        /// a new entity, in order to invoke the specified form for create a new entity.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_btnAddEntity_Click(object sender, EventArgs e)
        {
            // The list stays disabled while a new entity is drafted, so the selection cannot
            // change under the draft. It is re-enabled on save or when the detail dialog closes.
            m_lvEntitiesList.Enabled = false;

            if (m_bAskConfirmForNew)
            {
                if (AskConfirmForNew() == false)
                {
                    // If the user declines, the list gets back the control's own enabled state
                    // instead of being forced on.
                    m_lvEntitiesList.Enabled = this.Enabled;
                    return;
                }
            }

            // The insert flag is set before the editor or dialog is opened so that SaveEntity
            // takes the insert path.
            m_bInsertingEntity = true;

            if (HasEditingControl() == true)
            {
                m_ctrlEntityControl.Enabled = true;
                m_ctrlEntityControl.Entity = CreateEntity();

                m_btnSaveEntity.Enabled = true;
                m_btnAddEntity.Enabled = false;
                m_btnDeleteEntity.Enabled = true;
            }

            if (HasEditingForm())
            {
                if (MainForm is FormMainMDI)
                {
                    FormMainMDI oFormMDI = (FormMainMDI)MainForm;

                    // Handlers are attached just before activation and each one detaches itself
                    // when it first runs, so every click binds them for a single dialog instance.
                    oFormMDI.CommandBinders[m_sDetailsForm].UIObjectActivating +=
                        new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                        (FormEntityList_UIObjectActivatingForCreate);

                    oFormMDI.CommandBinders[m_sDetailsForm].UIObjectClosed +=
                        new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                        (FormEntityList_UIObjectClosedForCreate);

                    oFormMDI.CommandBinders[m_sDetailsForm].ActivateUIObject();
                }
                else if (MainForm is FormMainAutoMDI)
                {
                    // With this main form the binder may be missing. In that case only a warning
                    // is logged, and the list stays disabled with the insert flag set.
                    if (mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders.ContainsKey(m_sDetailsForm))
                    {
                        mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating +=
                            new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                            (FormEntityList_UIObjectActivatingForCreate);

                        ((mivero.windows.forms.Activators.FormActivator)mivero.windows.forms.Activators.
                            UserInterfaceActivator.CommandBinders[m_sDetailsForm]).UIObjectClosed +=
                            new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                            (FormEntityList_UIObjectClosedForCreate);

                        mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                    }
                    else
                    {
                        string sRequiredFormName = "ND";
                        if (!String.IsNullOrEmpty(m_sDetailsForm))
                        {
                            sRequiredFormName = m_sDetailsForm;
                        }

                        mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Windows, SeverityLevels.Warning, "ControlEntityStandardList: impossibile trovare la form " + sRequiredFormName, null, new string[] { "" });
                    }
                }
            }
        }

        /// <summary>
        /// 'UIObjectActivatingForRead' handler: invoked when the form is about to activate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FormEntityList_UIObjectActivatingForCreate(object sender, mivero.windows.forms.Activators.ActivatingEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oFormMDI = (FormMainMDI)MainForm;

                // Detach straight away so that later activations of the same form, for example for
                // editing, do not also create a new entity.
                oFormMDI.CommandBinders[m_sDetailsForm].UIObjectActivating -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                    (FormEntityList_UIObjectActivatingForCreate);
            }
            else if (MainForm is FormMainAutoMDI)
            {
                mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                    (FormEntityList_UIObjectActivatingForCreate);
            }

            // The new entity is created only when the activated object is a FormEntityDialog. Its
            // Saved event is routed back to this list.
            if (e.UserInterfaceObject is FormEntityDialog)
            {
                ((FormEntityDialog)e.UserInterfaceObject).Entity = CreateEntity();

                ((FormEntityDialog)e.UserInterfaceObject).Saved +=
                    new System.EventHandler<BusinessEntityEventArgs>(ControlEntityStandardList_Saved);
            }
        }

        /// <summary>
        /// 'UIObjectClosed' handler: invoked when the form is closed and causes the activator
        /// to unregister the event handler of it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEntityList_UIObjectClosedForCreate(object sender, mivero.windows.forms.Activators.ActivatedEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oFormMDI = (FormMainMDI)MainForm;

                // The closed handler detaches itself in the same way as the activating handler,
                // keeping subscriptions from piling up across openings.
                oFormMDI.CommandBinders[m_sDetailsForm].UIObjectClosed -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                    (FormEntityList_UIObjectClosedForCreate);
            }
            else if (MainForm is FormMainAutoMDI)
            {
                ((mivero.windows.forms.Activators.FormActivator)mivero.windows.forms.Activators.
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm]).UIObjectClosed -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                    (FormEntityList_UIObjectClosedForCreate);
            }

            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog oForm = (FormEntityDialog)e.UserInterfaceObject;
                // Only an OK result saves. Any close of an entity dialog re-enables the list that
                // was disabled when New was pressed.
                if (oForm.DialogResult == DialogResult.OK)
                {
                    BusinessEntity oEntity = oForm.Entity;
                    SaveEntity(oEntity);
                }
                else
                {
                    m_bInsertingEntity = false;
                }
                m_lvEntitiesList.Enabled = true;
            }
        }

        /// <summary>
        /// Occurs when the user click on 'Save' button: setup the request to save
        /// the current entity in the list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_btnSaveEntity_Click(object sender, EventArgs e)
        {
            if (m_ctrlEntityControl != null)
            {
                BusinessEntity oEntity = m_ctrlEntityControl.Entity;

                // The list is re-enabled before the save, so a validation cancel or a declined
                // confirmation still leaves the list usable.
                m_lvEntitiesList.Enabled = true;

                SaveEntity(oEntity);
            }
        }

        /// <summary>
        /// Occurs when the user closes the entity detail form with button 'OK'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ControlEntityStandardList_Saved(object sender, BusinessEntityEventArgs e)
        {
            if (sender is FormEntityDialog)
            {
                ((FormEntityDialog)sender).Saved -= ControlEntityStandardList_Saved;

                BusinessEntity oEntity = ((FormEntityDialog)sender).Entity;
                SaveEntity(oEntity);
            }
        }

        /// <summary>
        /// Occurs when the user click on 'Delete' button: setup the request to delete
        /// the current entity in the list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_btnDeleteEntity_Click(object sender, EventArgs e)
        {
            // Deleting while a new entity is being drafted only abandons the draft and skips the
            // delete confirmation. Rows still selected in the list are left untouched.
            if (m_bInsertingEntity)
            {
                m_btnAddEntity.Enabled = true;
                m_bInsertingEntity = false;

                if (HasEditingControl() == true)
                {
                    m_ctrlEntityControl.Entity = null;
                    m_ctrlEntityControl.Enabled = false;
                }

                return;
            }
            else
            {
                if (m_bAskConfirmForDelete)
                {
                    if (AskConfirmForDelete() == false)
                    {
                        return;
                    }
                }                                
            }

            if (m_lvEntitiesList.SelectedItems.Count > 0)
            {
                // Walk the selection backwards because DeleteEntity removes each item from the
                // ListView, which shrinks SelectedItems. Going forwards would skip items.
                for (int i = m_lvEntitiesList.SelectedItems.Count - 1; i >= 0; i--)
                {
                    BusinessEntity oEntity =
                        (BusinessEntity)m_lvEntitiesList.SelectedItems[i].Tag;

                    DeleteEntity(oEntity, m_lvEntitiesList.SelectedItems[i]);

                    if (OnEntityDeleted != null)
                    {
                        OnEntityDeleted(this, new BusinessEntityEventArgs(oEntity));
                    }
                }
            }
            
        }

        /// <summary>
        /// Generates 'OnSelectedIndexChanged' event.
        /// </summary>
        protected virtual void FireOnSelectedIndexChanged()
        {
            // The list of selected entities is built only when someone is listening. Rows whose
            // Tag is not a BusinessEntity are skipped.
            if (this.OnSelectedIndexChanged != null)
            {
                List<BusinessEntity> aoSelectedEntities = new List<BusinessEntity>();

                foreach (ListViewItem oItem in m_lvEntitiesList.SelectedItems)
                {
                    if (oItem.Tag is BusinessEntity)
                    {
                        aoSelectedEntities.Add(oItem.Tag as BusinessEntity);
                    }
                }

                OnSelectedIndexChanged(this, new BusinessEntityListEventArgs(aoSelectedEntities));
            }
        }

        /// <summary>
        /// The handler for seleted index changed in the list, causes setup the
        /// detail controls for the new selected item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_lvEntitiesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without an inline editing control there is no detail state to keep in step. Only the
            // selection event is raised.
            if (m_ctrlEntityControl == null)
            {
                FireOnSelectedIndexChanged();
                return;
            }

            // While inserting, selection changes must not replace the draft entity shown in the
            // editor.
            if (m_bInsertingEntity)
            {
                return;
            }

            // Pending inline edits are offered for saving before the editor is loaded with the
            // newly selected entity. Clearing the insert flag makes that save go through the
            // update path.
            if (m_bEditingEntity)
            {
                m_bInsertingEntity = false;

                if (AskForSavingChanges())
                {
                    m_btnSaveEntity_Click(this, null);
                }
            }

            try
            {
                // BeginUpdate/EndUpdate bracket the editor refresh. The finally block makes sure
                // EndUpdate and the selection event still happen if loading the entity throws.
                m_ctrlEntityControl.BeginUpdate();

                if (m_lvEntitiesList.SelectedItems.Count == 0) // nessuna cosa selezionata
                {
                    m_ctrlEntityControl.Enabled = false;
                    m_btnSaveEntity.Enabled = false;
                    m_btnDeleteEntity.Enabled = false;
                    m_btnModifyEntity.Enabled = false;
                    m_btnAddEntity.Enabled = true;
                    m_ctrlEntityControl.Entity = null;
                }
                else if (m_lvEntitiesList.SelectedItems.Count == 1) // cosa selezionata
                {
                    m_ctrlEntityControl.Enabled = true;
                    m_btnSaveEntity.Enabled = true;
                    m_btnDeleteEntity.Enabled = true;

                    m_btnModifyEntity.Enabled = true;

                    m_btnAddEntity.Enabled = true;
                    // The editing flag is reset before the entity is assigned, because assigning
                    // may raise ControlContentChanged. Content changes after this point mark the
                    // entity as edited again.
                    m_bEditingEntity = false;
                    m_ctrlEntityControl.Entity = (BusinessEntity)m_lvEntitiesList.SelectedItems[0].Tag;
                }
                else // multiple selection in the list
                {
                    m_ctrlEntityControl.Enabled = false;
                    m_btnSaveEntity.Enabled = false;
                    m_btnModifyEntity.Enabled = false;
                    m_btnAddEntity.Enabled = true;
                    m_btnDeleteEntity.Enabled = true;
                }

            }
            finally
            {
                m_ctrlEntityControl.EndUpdate();

                FireOnSelectedIndexChanged();
            }
        }

        /// <summary>
        /// Aggiorna le informazioni presenti nell'elenco grafico rispetto all'entità
        /// passata come parametro in input.
        /// </summary>
        /// <param name="oEntity"></param>
        protected virtual void UpdateEntity(BusinessEntity oEntity)
        {
            ListViewItem oItem = null;

            SignalControlChangedEvent();

            for (int i=0; i<m_lvEntitiesList.Items.Count; i++)
            {     
                // Items are matched by reference identity of the Tag, not by entity equality.
                if ((BusinessEntity)m_lvEntitiesList.Items[i].Tag == oEntity)
                {
                    oItem = m_lvEntitiesList.Items[i];
                    break;
                }
            }

            if (oItem != null)
            {
                // Updating requires the conversion callback. Its absence is reported as an
                // exception, not ignored.
                if (this.OnEntityToListViewItem == null)
                {
                    throw new ArgumentNullException("OnEntityToListViewItem", 
                        "ControlEntityStandardList.UpdateEntity: l'evento per convertire l'entità in ListViewItem è null");
                }
                
                // Once the row reflects the saved entity, there are no pending inline edits.
                m_bEditingEntity = false;

                // Subitems are cleared so the OnEntityToListViewItem callback rebuilds the row
                // from scratch instead of appending to the old cells.
                oItem.SubItems.Clear();
                OnEntityToListViewItem(oEntity, oItem);
                oItem.Tag = oEntity;
                
                m_lvEntitiesList.Refresh();
            }
        }

        /// <summary>
        /// Add the current entity to the collection of entities of the business layer.
        /// </summary>
        /// <param name="oEntity"></param>
        /// <returns></returns>
        protected virtual bool InsertEntity(BusinessEntity oEntity)
        {
            if (oEntity == null)
            {
                return false;
            }

            BusinessEntityEventArgs oEvent = new BusinessEntityEventArgs(oEntity);

            if (OnEntitySaving != null)
            {
                OnEntitySaving(this, oEvent);
            }

            // A handler of OnEntitySaving can set Cancel to veto the insert. In that case the
            // collection is left untouched and false is returned.
            if (!oEvent.Cancel)
            {
                m_aoEntityCollection.Add(oEntity);
                SignalControlChangedEvent();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Delete a specified entity from the current collection in the business layer.
        /// </summary>
        /// <param name="oEntity"></param>
        protected virtual void DeleteEntity(BusinessEntity oEntity, ListViewItem lviItem)
        {
            // Order: remove the entity from the collection, mark it deleted, signal the change,
            // then drop the row. The list row goes last so the caller's SelectedItems index is
            // still valid while the entity is handled.
            m_aoEntityCollection.Remove(oEntity);
            oEntity.Delete();
            SignalControlChangedEvent();
            m_lvEntitiesList.Items.Remove(lviItem);
        }

        /// <summary>
        /// Adds a new item to the entity list represented with this control.
        /// </summary>
        /// <param name="oEntity"></param>
        public virtual void AddEntityToList(BusinessEntity oEntity)
        {
            // Both checks come before anything changes, so a failure leaves the list as it was.
            if (oEntity == null)
            {
                throw new ArgumentNullException("oEntity", "ControlEntityStandardList.AddEntityToList: l'entità e' null");
            }
            if (OnEntityToListViewItem == null)
            {
                throw new ArgumentNullException("OnEntityToListViewItem",
                    "ControlEntityStandardList.AddEntityToList: l'evento per convertire l'entità in ListViewItem e' null");
            }

            ListViewItem oItem = new ListViewItem();
            OnEntityToListViewItem(oEntity, oItem);
            oItem.Tag = oEntity;

            m_lvEntitiesList.Items.Add(oItem);
        }

        /// <summary>
        /// The handler for content changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_ctrlEntityControl_ControlContentChanged(object sender, EventArgs e)
        {            
            // Edits made while drafting a new entity do not set m_bEditingEntity. The insert flag
            // already stands for pending work.
            if (!m_bInsertingEntity)
            {
                m_bEditingEntity = true;                
            }
        }

        /// <summary>
        /// Facade method for event generation.
        /// </summary>
        protected void SignalControlChangedEvent()
        {
            // Raises ControlContentChanged at most once per collection. The flag is cleared only
            // when EntityCollection is set to a non-null value, so later saves or deletes stay
            // silent until a new collection is bound. Nothing is raised while m_bSettingValue is
            // true, so rebuilding the list during binding never counts as a user change. The flag
            // is set only when a handler is attached, so a change made before anyone subscribes
            // does not use up the single notification.
            if (m_bGeneratedChangedEvent == false &&
                m_bSettingValue == false)
            {
                if (ControlContentChanged != null)
                {
                    ControlContentChanged(this, new EventArgs());
                    m_bGeneratedChangedEvent = true;
                }
            }
        }

        /// <summary>
        /// Ask the user if he wants to save it's data before loading other data.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AskForSavingChanges()
        {
            // Only Yes counts as consent. Closing the box any other way is treated as No.
            DialogResult eResult = MessageBox.Show(Resources.ControlEntityStandardList_Msg_Text_SaveConfirm,
                                Resources.ControlEntityStandardList_Msg_Title_SaveConfirm,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (eResult == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ask to the user if he really wants to enable the editing control for 
        /// entering a completely new business entity.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AskConfirmForNew()
        {
            DialogResult eResult = MessageBox.Show(Resources.ControlEntityStandardList_Msg_TextInsertConfirm,
                                Resources.ControlEntityStandardList_Msg_Title_InsertConfirm,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (eResult == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ask to the user if he really wants to update the selected business entity
        /// the changes he brought on the editing control.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AskConfirmForUpdate()
        {
            DialogResult eResult = MessageBox.Show(Resources.ControlEntityStandardList_Msg_Text_UpdateConfirm,
                                Resources.ControlEntityStandardList_Msg_Title_UpdateConfirm,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (eResult == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ask to the user if he really wants to delete the specified entity from
        /// the list and the underneath data layer.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AskConfirmForDelete()
        {
            DialogResult eResult = MessageBox.Show(Resources.ControlEntityStandardList_Msg_Text_DeleteConfirm,
                                Resources.ControlEntityStandardList_Msg_Title_DeleteConfirm,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (eResult == DialogResult.Yes)                                
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ask if the user wants to save pending changes on the current entity.
        /// </summary>
        public void AskToSaveIfModified()
        {
            // When both flags are set, editing wins. The insert flag is cleared so the save runs
            // as an update. Otherwise the pending insert is offered for saving.
            if (m_bEditingEntity || m_bInsertingEntity)
            {
                if (m_bEditingEntity)
                {
                    m_bInsertingEntity = false;
                }
                else
                {
                    m_bEditingEntity = false;
                }

                if (AskForSavingChanges())
                {
                    m_btnSaveEntity_Click(this, null);
                }
            }
        }

        /// <summary>
        /// Adds a new entity into the managed entity collection
        /// </summary>
        /// <param name="oEntity">the new entity to add</param>
        /// <remarks>
        /// This method can actually used for setting the new entity into the list, in replace 
        /// of using EntityCollection method
        /// </remarks>
        public void AddEntity(BusinessEntity oEntity)
        {
            // The row is added first. If AddEntityToList throws on a null entity or a missing
            // callback, the collection is not modified either.
            AddEntityToList(oEntity);
            m_aoEntityCollection.Add(oEntity);
        }

        private void ControlEntityStandardList_VisibleChanged(object sender, EventArgs e)
        {
            // Reapply the stored visibility flags whenever the control's visibility changes, so
            // settings made before display take effect.
            m_btnAddEntity.Visible = m_bShowNewButton;
            m_btnDeleteEntity.Visible = m_bShowDeleteButton;
            m_btnSaveEntity.Visible = m_bShowSaveButton;
        }

        private void m_lvEntitiesList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting reacts only when sorting is allowed and the installed sorter is a
            // ListViewItemComparer. A custom sorter is left alone.
            if (m_bListViewSortable && (m_lvEntitiesList.ListViewItemSorter is ListViewItemComparer))
            {
                ListViewItemComparer oSorter = (ListViewItemComparer)m_lvEntitiesList.ListViewItemSorter;

                // Clicking the current sort column flips the direction. Clicking another column
                // switches to it and keeps the current direction.
                if (e.Column == oSorter.OrderingColumn)
                {
                    oSorter.Ascending = !oSorter.Ascending;
                }
                else
                {
                    oSorter.OrderingColumn = e.Column;
                }
                m_lvEntitiesList.Sort();
            }
        }

        private void ControlEntityStandardList_Load(object sender, EventArgs e)
        {
            // Loading always installs a fresh comparer on column 0, replacing any sorter set
            // earlier through ListViewSortable.
            ListViewItemComparer oComparer = new ListViewItemComparer(0);
            m_lvEntitiesList.ListViewItemSorter = oComparer;
        }

        protected virtual void m_btnModifyEntity_Click(object sender, EventArgs e)
        {
            if (HasEditingForm())
            {
                if (MainForm is FormMainMDI)
                {
                    var oFormMDI = (FormMainMDI)MainForm;

                    oFormMDI.CommandBinders[m_sDetailsForm].UIObjectActivating +=
                        new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                        (Form_UIObjectActivatingForModify);

                    oFormMDI.CommandBinders[m_sDetailsForm].UIObjectClosed +=
                        new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                        (Form_UIObjectClosedForModify);

                    oFormMDI.CommandBinders[m_sDetailsForm].ActivateUIObject();
                }
                else if (MainForm is FormMainAutoMDI)
                {
                    mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating +=
                        new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                        (Form_UIObjectActivatingForModify);

                    ((mivero.windows.forms.Activators.FormActivator)mivero.windows.forms.Activators.
                        UserInterfaceActivator.CommandBinders[m_sDetailsForm]).UIObjectClosed +=
                        new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                        (Form_UIObjectClosedForModify);

                    mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders[m_sDetailsForm].ActivateUIObject();
                }
            }
        }

        /// <summary>
        /// A double click opens the detail form only when one is configured. Inline editing uses
        /// the selection instead.
        /// </summary>
        private void m_lvEntitiesList_DoubleClick(object sender, EventArgs e)
        {
            if (HasEditingForm())
            {
                m_btnModifyEntity_Click(sender, e);
            }
        }

        /// <summary>
        /// 'UIObjectActivatingForRead' handler: invoked when the form is about to activate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Form_UIObjectActivatingForModify(object sender, mivero.windows.forms.Activators.ActivatingEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oFormMDI = (FormMainMDI)MainForm;

                oFormMDI.CommandBinders[m_sDetailsForm].UIObjectActivating -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                    (Form_UIObjectActivatingForModify);
            }
            else if (MainForm is FormMainAutoMDI)
            {
                mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders[m_sDetailsForm].UIObjectActivating -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs>
                    (Form_UIObjectActivatingForModify);
            }

            if (e.UserInterfaceObject is FormEntityDialog)
            {
                // The dialog gets an entity only when exactly one row is selected. With zero or
                // several rows it is opened with a null entity and Saved is not hooked.
                if (m_lvEntitiesList.SelectedItems.Count == 1)
                {
                    BusinessEntity oEntity =
                        (BusinessEntity)m_lvEntitiesList.SelectedItems[0].Tag;

                    ((FormEntityDialog)e.UserInterfaceObject).Entity = oEntity;

                    // Read-only is passed on only when it is set. A dialog that is already
                    // read-only is never switched back to editable from here.
                    if (this.ReadOnly)
                    {
                        ((FormEntityDialog)e.UserInterfaceObject).ReadOnly = this.ReadOnly;
                    }

                    ((FormEntityDialog)e.UserInterfaceObject).Saved +=
                        new System.EventHandler<BusinessEntityEventArgs>(ControlEntityStandardList_Saved);
                }
                else
                {
                    ((FormEntityDialog)e.UserInterfaceObject).Entity = null;
                }
            }
        }
        
        /// <summary>
        /// 'UIObjectClosed' handler: invoked when the form is closed and causes the activator
        /// to unregister the event handler of it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_UIObjectClosedForModify(object sender, mivero.windows.forms.Activators.ActivatedEventArgs e)
        {
            if (MainForm is FormMainMDI)
            {
                FormMainMDI oFormMDI = (FormMainMDI)MainForm;

                oFormMDI.CommandBinders[m_sDetailsForm].UIObjectClosed -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                    (Form_UIObjectClosedForModify);
            }
            else if (MainForm is FormMainAutoMDI)
            {
                ((mivero.windows.forms.Activators.FormActivator)mivero.windows.forms.Activators.
                    UserInterfaceActivator.CommandBinders[m_sDetailsForm]).UIObjectClosed -=
                    new EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs>
                    (Form_UIObjectClosedForModify);
            }

            if (e.UserInterfaceObject is FormEntityDialog)
            {
                FormEntityDialog oForm = (FormEntityDialog)e.UserInterfaceObject;
                if (oForm.DialogResult == DialogResult.OK)
                {
                    BusinessEntity oEntity = oForm.Entity;
                    SaveEntity(oEntity);
                }
                m_lvEntitiesList.Enabled = true;
            }
        }

        private void ControlEntityStandardList_Leave(object sender, EventArgs e)
        {

        }

        private void m_btnCopy_Click(object sender, EventArgs e)
        {
            FormListViewEntityItems.CopyListViewToClipboard(m_lvEntitiesList);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Button m_btnDeleteEntity;
        protected System.Windows.Forms.Button m_btnSaveEntity;
        protected System.Windows.Forms.Button m_btnAddEntity;
        protected System.Windows.Forms.Button m_btnModifyEntity;
        public System.Windows.Forms.ListView m_lvEntitiesList;
        protected System.Windows.Forms.Button m_btnCopy;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_lvEntitiesList = new System.Windows.Forms.ListView();
            this.m_btnDeleteEntity = new System.Windows.Forms.Button();
            this.m_btnSaveEntity = new System.Windows.Forms.Button();
            this.m_btnAddEntity = new System.Windows.Forms.Button();
            this.m_btnModifyEntity = new System.Windows.Forms.Button();
            this.m_btnCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lvEntitiesList
            // 
            this.m_lvEntitiesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lvEntitiesList.FullRowSelect = true;
            this.m_lvEntitiesList.GridLines = true;
            this.m_lvEntitiesList.HideSelection = false;
            this.m_lvEntitiesList.Location = new System.Drawing.Point(3, 3);
            this.m_lvEntitiesList.Name = "m_lvEntitiesList";
            this.m_lvEntitiesList.Size = new System.Drawing.Size(316, 124);
            this.m_lvEntitiesList.TabIndex = 7;
            this.m_lvEntitiesList.UseCompatibleStateImageBehavior = false;
            this.m_lvEntitiesList.View = System.Windows.Forms.View.Details;
            this.m_lvEntitiesList.SelectedIndexChanged += new System.EventHandler(this.m_lvEntitiesList_SelectedIndexChanged);
            this.m_lvEntitiesList.DoubleClick += new System.EventHandler(this.m_lvEntitiesList_DoubleClick);
            this.m_lvEntitiesList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvEntitiesList_ColumnClick);
            // 
            // m_btnDeleteEntity
            // 
            this.m_btnDeleteEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnDeleteEntity.Location = new System.Drawing.Point(244, 133);
            this.m_btnDeleteEntity.Name = "m_btnDeleteEntity";
            this.m_btnDeleteEntity.Size = new System.Drawing.Size(75, 23);
            this.m_btnDeleteEntity.TabIndex = 6;
            this.m_btnDeleteEntity.Text = "Elimina";
            this.m_btnDeleteEntity.UseVisualStyleBackColor = true;
            this.m_btnDeleteEntity.Click += new System.EventHandler(this.m_btnDeleteEntity_Click);
            // 
            // m_btnSaveEntity
            // 
            this.m_btnSaveEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSaveEntity.Location = new System.Drawing.Point(163, 133);
            this.m_btnSaveEntity.Name = "m_btnSaveEntity";
            this.m_btnSaveEntity.Size = new System.Drawing.Size(75, 23);
            this.m_btnSaveEntity.TabIndex = 5;
            this.m_btnSaveEntity.Text = "Salva";
            this.m_btnSaveEntity.UseVisualStyleBackColor = true;
            this.m_btnSaveEntity.Click += new System.EventHandler(this.m_btnSaveEntity_Click);
            // 
            // m_btnAddEntity
            // 
            this.m_btnAddEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnAddEntity.Location = new System.Drawing.Point(82, 133);
            this.m_btnAddEntity.Name = "m_btnAddEntity";
            this.m_btnAddEntity.Size = new System.Drawing.Size(75, 23);
            this.m_btnAddEntity.TabIndex = 4;
            this.m_btnAddEntity.Text = "Nuovo";
            this.m_btnAddEntity.UseVisualStyleBackColor = true;
            this.m_btnAddEntity.Click += new System.EventHandler(this.m_btnAddEntity_Click);
            // 
            // m_btnModifyEntity
            // 
            this.m_btnModifyEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnModifyEntity.Location = new System.Drawing.Point(163, 133);
            this.m_btnModifyEntity.Name = "m_btnModifyEntity";
            this.m_btnModifyEntity.Size = new System.Drawing.Size(75, 23);
            this.m_btnModifyEntity.TabIndex = 8;
            this.m_btnModifyEntity.Text = "Modifica";
            this.m_btnModifyEntity.UseVisualStyleBackColor = true;
            this.m_btnModifyEntity.Visible = false;
            this.m_btnModifyEntity.Click += new System.EventHandler(this.m_btnModifyEntity_Click);
            // 
            // m_btnCopy
            // 
            this.m_btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnCopy.Location = new System.Drawing.Point(3, 133);
            this.m_btnCopy.Name = "m_btnCopy";
            this.m_btnCopy.Size = new System.Drawing.Size(75, 23);
            this.m_btnCopy.TabIndex = 9;
            this.m_btnCopy.Text = "Copia";
            this.m_btnCopy.UseVisualStyleBackColor = true;
            this.m_btnCopy.Visible = false;
            this.m_btnCopy.Click += new System.EventHandler(this.m_btnCopy_Click);
            // 
            // ControlEntityStandardList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnCopy);
            this.Controls.Add(this.m_btnModifyEntity);
            this.Controls.Add(this.m_lvEntitiesList);
            this.Controls.Add(this.m_btnDeleteEntity);
            this.Controls.Add(this.m_btnSaveEntity);
            this.Controls.Add(this.m_btnAddEntity);
            this.Name = "ControlEntityStandardList";
            this.Size = new System.Drawing.Size(322, 159);
            this.Load += new System.EventHandler(this.ControlEntityStandardList_Load);
            this.VisibleChanged += new System.EventHandler(this.ControlEntityStandardList_VisibleChanged);
            this.Leave += new System.EventHandler(this.ControlEntityStandardList_Leave);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
