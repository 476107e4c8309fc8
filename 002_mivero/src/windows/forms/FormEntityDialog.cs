using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using mivero.Logger;

using mivero.windows.forms.Activators;

using MiveRo.Framework.Windows.Properties;

using MiveRo.Framework.Business;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Business.EventArgs;

namespace mivero.windows.forms
{
    /// <summary>
    /// Classe base per la creazione di finestre dialog per la gestione dei dati inseriti
    /// E' la classe base per la gestione dei metodi di standard utilizzati per accedere ai dati da visualizzare sulla finestra
    /// </summary>
    public class FormEntityDialog : FormDialog, IEntityUserInterfaceObject
    {
        /// <summary>
        /// Indica se visualizzare l'avviso quando i campi obbligatori non sono compilati
        /// </summary>
        protected bool m_bEmptyFieldsWarning = true;

        /// <summary>
        /// Indica se le business entity della form sono state modificate
        /// </summary>
        protected bool m_bModified;

        /// <summary>
        /// Indica se occorre chiedere conferma per l'uscita dalla form se le business entity 
        /// sono state modificate
        /// </summary>
        private bool m_bAskConfirmOnCancelForModifiedData = true;

        /// <summary>
        /// Indica se i valori dei controlli sono in fase di impostazione da codice
        /// </summary>
        protected bool m_bSettingValue;

        #region Browsable & Selectable interface methods

        /// <summary>
        /// Indica se la form e' inizializzata
        /// </summary>
        protected bool m_bInitializedForm = false;
        #endregion

        #region Overridable virtual methods

        /// <summary>
        /// Called with the flag that marks values as set from code, so control change handlers
        /// reached from here do not mark the entity as changed. On save the same entity is passed
        /// as both old and new.
        /// </summary>
        protected virtual void OnSetEntity(
                        ref BusinessEntity oOldEntity,
                        BusinessEntity oNewEntity)
        {

        }

        /// <summary>
        /// Metodo chiamato dalla form per acquisire i dati inseriti nei controlli
        /// </summary>
        /// <param name="oEntity">BusinessEntity che raccoglie le informazioni acquisite</param>
        /// <returns></returns>
        protected virtual bool OnGetEntity(
                        ref BusinessEntity oEntity)
        {
            // Returning false makes OK and Apply show the empty-fields warning instead of
            // validating or saving.
            return true;
        }
        #endregion

        #region Entity umgmt internal methods

        /// <summary>
        /// Effettua la validazioni delle entities tramite la propria validazione e quella delle businessentities
        /// </summary>
        /// <param name="oEntity">BusinessEntity per la quale devono essere effettuate le validazioni</param>
        /// <returns>Informa se la validazione e' andata a buon fine o meno</returns>
        protected virtual bool ValidateEntity(
                        ref BusinessEntity oEntity)
        {
            // A null entity fails validation, so OK leaves the dialog open.
            if (oEntity == null) return false;

            string strKeyEntity = oEntity.GetType().ToString();

            // An MDI main form keeps its own validator table, otherwise the shared static table is
            // used. Validators are keyed by the entity's full type name.
            if (MainForm is FormMainMDI)
            {
                // A type with no registered validator passes validation.
                if (!MainForm.EntityValidators.ContainsKey(strKeyEntity)) return true;
            }
            else
            {
                if (!EntityValidator.EntityValidators.ContainsKey(strKeyEntity)) return true;
            }

            EntityValidator entityValid = null;

            if (MainForm is FormMainMDI)
            {
                entityValid = MainForm.EntityValidators[strKeyEntity];
            }
            else
            {
                entityValid = EntityValidator.EntityValidators[strKeyEntity];
            }

            List<ValidatingResult> results = new List<ValidatingResult>();

            bool result = entityValid.ValidateEntity(results, oEntity);

            // Once any result is reported, the user's answer in the validation dialog decides, and
            // the validator's own return value is ignored. Cancel rejects, anything else accepts.
            if (results.Count > 0)
            {
                CommonForms.FormValidation frmValidEntityResult = new mivero.windows.forms.CommonForms.FormValidation();
                
                frmValidEntityResult.Results = results;
                
                if (frmValidEntityResult.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            // No results were collected, so the validator's return value stands.
            return result;
        }

        /// <summary>
        /// Metodo chiamato quando si modifica un valore all'interno di un controllo
        /// </summary>
        protected virtual void SetEnityAsChanged()
        {
            // Changes made while values are being set from code are ignored, so loading data never
            // marks the form as modified.
            if (m_oEntity != null && !m_bSettingValue)
            {
                m_bModified = true;

                // Only an Unchanged entity becomes Changed, so New and other states keep their
                // state.
                if (m_oEntity.State == EntityState.Unchanged)
                {
                    m_oEntity.State = EntityState.Changed;
                }
            }
        }

        /// <summary>
        /// Metodo chiamato quando si modifica un valore all'interno di un controllo
        /// </summary>
        protected void SetEnityAsChangedForOldCompatibility()
        {
            if (m_oEntity != null && !m_bSettingValue)
            {
                m_bModified = true;

                // Unlike SetEnityAsChanged, any state except New is forced to Changed.
                if (m_oEntity.State != EntityState.New)
                {
                    m_oEntity.State = EntityState.Changed;
                }
            }
        }

        /// <summary>
        /// Azzera il flag di modifica della form
        /// </summary>
        protected void ResetFormModifiedStatus()
        {
            m_bModified = false;
        }

        /// <summary>
        /// Chiede, se necessario, se vengono salvate le modifiche o meno dei dati 
        /// </summary>
        /// <returns>Il salvataggio delle modifiche</returns>
        protected bool AskForSavingChanges()
        {   
            DialogResult result = MessageBox.Show(
                Resources.FormEntityDialog_Msg_Text_SaveChanges, 
                Resources.FormEntityDialog_Msg_Title_SaveChanges, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Event handling methods

        /// <summary>
        /// Richiama l'handlers quando premuto il tasto Ok
        /// </summary>
        /// <param name="sender">l'oggetto chiamante(pulsante)</param>
        /// <param name="e">gli argomenti dell'evento</param>
        protected void m_btnOk_Click(object sender, EventArgs e)
        {
            // The dialog only closes with OK after both reading the controls and validating
            // succeed. On failure the form stays open.
            if (OnGetEntity(ref m_oEntity))
            {
                if (ValidateEntity(ref m_oEntity))
                {
                    base.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                if (m_bEmptyFieldsWarning) MessageBox.Show(
                    Resources.FormEntityDialog_Msg_Text_EmtpyFields, 
                    Resources.FormEntityDialog_Msg_Title_EmtpyFields, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }            
        }

        /// <summary>
        /// Richiama l'handlers quando la form viene chiusa
        /// </summary>
        /// <param name="sender">l'oggetto chiamante</param>
        /// <param name="e">gli argomenti dell'evento</param>
        private void FormDialogEntity_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt only appears on a non-OK close of modified data. Answering No cancels the
            // close.
            if (m_bModified && 
                base.DialogResult != DialogResult.OK &&
                m_bAskConfirmOnCancelForModifiedData)
            {
                DialogResult result = MessageBox.Show(MiveRo.Framework.Windows.Properties.Resources.FormEntityDialog_Msg_Text_CancelConfirm, MiveRo.Framework.Windows.Properties.Resources.FormEntityDialog_Msg_Title_CancelConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Cerca in maniera ricorsiva controlli di tipo entità e CheckList che siano presenti sulla form, 
        /// e a quei controlli viene chiamato il metodo di caricamento relativo
        /// </summary> 
        private void InitializeEntityControls(Control oControl)
        {
            // Type checks are independent, so one control may be loaded both ways. Children are
            // then visited at any depth.
            if (oControl is mivero.windows.forms.Controls.ControlEntity)
            {
                ((mivero.windows.forms.Controls.ControlEntity)oControl).ControlEntityLoad();
            }

            if (oControl is mivero.windows.forms.Controls.ControlEntityCheckList)
            {
                ((mivero.windows.forms.Controls.ControlEntityCheckList)oControl).ControlCheckListLoad();
            }

            foreach (Control childControl in oControl.Controls)
            {
                InitializeEntityControls(childControl);
            }
        }

        /// <summary>
        /// Richiama l'handlers quando la form viene caricata
        /// Chiama il metodo per l'inizializzazione della form, poi cerca in maniera ricorsiva 
        /// i controlli di tipo entità e CheckList presenti sulla form e ne chiama il caricamento
        /// </summary>
        /// <param name="sender">l'oggetto chiamante</param>
        /// <param name="e">gli argomenti dell'evento</param>
        private void FormEntityDialog_Load(object sender, EventArgs e)
        {
            // InitializeForm runs only at runtime, with the flag set so its control updates do not
            // mark the form as modified.
            if (!DesignMode)
            {
                m_bSettingValue = true;
                InitializeForm();
                m_bSettingValue = false;
            }

            // Entity controls are loaded before the pending entity is shown, so their lists are
            // ready when OnSetEntity fills them.
            InitializeEntityControls(this);

            // The flag must be set before reassigning Entity. Otherwise the setter stores the
            // entity without calling OnSetEntity.
            m_bInitializedForm = true;

            if (m_oEntity != null)
            {
                this.Entity = m_oEntity;
            }
        }

        /// <summary>
        /// Metodo richiamato all'inizializzazione della form
        /// </summary>
        protected virtual void InitializeForm()
        {

        }
        #endregion

        #region Entities update

        /// <summary>
        /// Metodo richiamato alla pressione del tasto Apply
        /// Acquisisce e valida l'entity, invia gli eventi Saving e Saved 
        /// e reimposta i dati sulla form tramite OnSetEntity
        /// Viene resettato il flag di modifica della form
        /// </summary>
        protected virtual void SaveEntity()
        {
            if (OnGetEntity(ref m_oEntity))
            {
                if (this.ValidateEntity(ref m_oEntity))
                {
                    BusinessEntityEventArgs args = new BusinessEntityEventArgs();
                    args.Entity = m_oEntity;

                    // A Saving handler may set Cancel, which skips Saved, the reload and the reset
                    // of the modified flag.
                    if (Saving != null)
                    {
                        Saving(this, args);
                    }

                    if (!args.Cancel)
                    {
                        if (Saved != null)
                        {
                            // Saved gets new event arguments, so a Cancel value set during Saving
                            // is not carried over.
                            Saved(this, new BusinessEntityEventArgs(m_oEntity));
                        }

                        // Before Load the form is not redrawn and the modified flag stays as it
                        // is.
                        if (m_bInitializedForm)
                        {
                            this.m_bSettingValue = true;
                            OnSetEntity(ref m_oEntity, m_oEntity);
                            this.m_bSettingValue = false;

                            ResetFormModifiedStatus();
                        }
                    }
                }
            }
            else
            {
                if (m_bEmptyFieldsWarning) MessageBox.Show(
                    Resources.FormEntityDialog_Msg_Text_EmtpyFields, 
                    Resources.FormEntityDialog_Msg_Title_EmtpyFields, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Metodo richiamato alla pressione del tasto Apply
        /// Richiama il metodo SaveEntity
        /// </summary>
        /// <param name="sender">l'oggetto chiamante(pulsante)</param>
        /// <param name="e">gli argomenti dell'evento</param>
        protected virtual void m_btnApply_Click(object sender, EventArgs e)
        {
            SaveEntity();
        }
        #endregion

        #region Form interaction methods

        /// <summary>
        /// Metodo chiamato per la ricerca tramite liste
        /// </summary>
        /// <param name="sFormCommand">ID del comando da eseguire (che e' il command ID)</param>
        /// <returns>Restituisce la business entity selezionata tramite la form di ricerca</returns>
        protected virtual BusinessEntity ModalSearchFromList(string sFormCommand)
        {
            if (String.IsNullOrEmpty(sFormCommand))
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                                    ApplicationLayers.Presentation,
                                    SeverityLevels.Warning,
                                    "ModalSearchFromList: La form " + Text + " non può aprire il comando perchè è stato passato a null",
                                    null, 
                                    "Impostare il nome del comando della form da aprire");
                return null;
            }
                
            // A missing command is only logged and gives null, so the caller cannot tell this
            // apart from a cancelled search.
            if (!UserInterfaceActivator.CommandBinders.ContainsKey(sFormCommand))
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                                    ApplicationLayers.Presentation,
                                    SeverityLevels.Warning,
                                    "ModalSearchFromList: La form " + Text + " non può aprire il comando [" + sFormCommand + "] perchè è nel dizionario del command binders",
                                    null,
                                    "Impostare il nome corretto del comando della form da aprire");
                return null;                
            }

            // The cast throws here, outside the try, if the binder for this command is not a list
            // activator.
            FormEntityListActivator entityListActivator = (FormEntityListActivator)mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders[sFormCommand];
            try
            {
                // Modal mode is set only for this call and the finally block always clears it,
                // even after an exception.
                entityListActivator.ModalMode = true;
                entityListActivator.ActivateUIObject();
                if (entityListActivator.DialogResult == DialogResult.OK)
                {
                    return entityListActivator.SelectedEntity;
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and shown to the user, then null is returned as if
                // nothing had been selected.
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                                    ApplicationLayers.Presentation,
                                    SeverityLevels.Error,
                                    "ModalSearchFromList: La form " + Text + " non può aprire il comando [" + sFormCommand + "] perchè si è vericata una eccezione",
                                    null, 
                                    exc.ToString());

                //Visualizzo l'eccezione
                CommonForms.FormException frmException = new mivero.windows.forms.CommonForms.FormException();
                frmException.SetException(exc);
                frmException.ShowDialog();
            }
            finally
            {
                entityListActivator.ModalMode = false;
            }

            return null;
        }

        #endregion

        public FormEntityDialog()
        {
            InitializeComponent();
        }

        #region Entity interface methods

        protected BusinessEntity m_oEntity = null;

        /// <summary>
        /// Ottiene o imposta la proprieta' Entity della form
        /// </summary>
        public BusinessEntity Entity
        {
            get
            {
                // Each read runs OnGetEntity again, so it reads the controls into the entity and
                // may return null when they are incomplete.
                if (OnGetEntity(ref m_oEntity))
                    return m_oEntity;
                else
                    return null;
            }
            set
            {
                // Before Load the entity is only stored. The Load handler then assigns it again to
                // fill the controls.
                if (m_bInitializedForm)
                {
                    m_bSettingValue = true;
                    OnSetEntity(ref m_oEntity, value);
                    m_bSettingValue = false;
                }
                // Assigned after OnSetEntity, so an entity that OnSetEntity placed in the ref
                // parameter is overwritten by the value.
                m_oEntity = value;
            }
        }
        #endregion

        #region Browsable interface methods

        /// <summary>
        /// Ottiene o imposta la proprieta' AskConfirmOnCancelForModifiedData della form
        /// che indica se occorre chiedere conferma per l'uscita dalla form se le business entity 
        /// sono state modificate
        /// </summary>
        public bool AskConfirmOnCancelForModifiedData
        {
            get { return m_bAskConfirmOnCancelForModifiedData; }
            set { m_bAskConfirmOnCancelForModifiedData = value; }
        }
        #endregion

        #region Events member
        public event EventHandler<BusinessEntityEventArgs> Saving;
        public event EventHandler<BusinessEntityEventArgs> Saved;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Button m_btnApply;

        private void InitializeComponent()
        {
            this.m_btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.Location = new System.Drawing.Point(143, 179);
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(62, 179);
            // 
            // m_btnApply
            // 
            this.m_btnApply.Location = new System.Drawing.Point(224, 179);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 2;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Visible = false;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // FormEntityDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(306, 212);
            this.Controls.Add(this.m_btnApply);
            this.Name = "FormEntityDialog";
            this.Text = "FormDialogEntity";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDialogEntity_FormClosing);
            this.Load += new System.EventHandler(this.FormEntityDialog_Load);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnApply, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
