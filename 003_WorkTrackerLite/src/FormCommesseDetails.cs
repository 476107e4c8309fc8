/*
 * A Windows Forms detail dialog for editing a Commessa entity. OnSetEntity copies the entity into
 * the controls, and OnGetEntity checks the required fields before writing the controls back into
 * the entity. Every edit clears that control's error mark and flags the entity as changed. The
 * dialog hosts a projects list bound to entity.Progetti and a customer combo. While the dialog is
 * open, it listens to the shared "ProgettiDetails" activator so that project forms open with
 * CommessaEnabled off. The subscription is added in InitializeForm and removed on FormClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using mivero.windows.forms;
using MiveRo.Framework.Business;
using mivero.windows.forms.Controls;
using MiveRo.Framework.Data;
using mivero.windows.forms.Activators;
using MiveRo.Framework.Data.Interfaces;



namespace WorkTrackerLite
{
    /// <summary>
    /// Classe che implementa un form di dettaglio per commessa.
    /// </summary>
    public class FormCommesseDetails : mivero.windows.forms.FormEntityDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_lblCodiceCommessa;
        private System.Windows.Forms.Label m_lblDataInizio;
        private System.Windows.Forms.Label m_lblDataFine;
        private System.Windows.Forms.Label m_lblImportoCommessa;
        private System.Windows.Forms.Label m_lblCostiFissi;
        private System.Windows.Forms.Label m_lblSpese;
        private System.Windows.Forms.TextBox m_txtCodiceCommessa;
        private CtrlProgettiList m_ctrlProgettiList;
        private System.Windows.Forms.DateTimePicker m_dtpDataInizio;
        private System.Windows.Forms.DateTimePicker m_dtpDataFine;
        private System.Windows.Forms.NumericUpDown m_nupImportoCommessa;
        private System.Windows.Forms.NumericUpDown m_nupCostiFissi;
        private System.Windows.Forms.NumericUpDown m_nupSpese;
        private System.Windows.Forms.GroupBox m_gbProgetti;
        private System.Windows.Forms.Label m_lblEuroImportoCommessa;
        private System.Windows.Forms.Label m_lblEuroCostiFissi;
        private System.Windows.Forms.Label m_lblEuroSpese;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Customer picker, bound to the Cliente entity handler in InitializeForm; OnGetEntity
        /// refuses to save while its Entity is null.
        /// </summary>
        private mivero.windows.forms.Controls.ControlEntityComboListNew m_ctrlClienteListControl;

        /// <summary>
        /// Only builds the controls; event wiring that needs base.MainForm happens later, in
        /// InitializeForm.
        /// </summary>
        public FormCommesseDetails()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the list and combo callbacks and the activator subscription, then hands over to
        /// base.InitializeForm.
        /// </summary>
        protected override void InitializeForm()
        {
            EntityHandler oEntityHandler = EntityHandler.EntityHandlers[typeof(WorkTrackerLite.BusinessLayer.Cliente).FullName] as EntityHandler;

            m_ctrlProgettiList.MainForm = base.MainForm;
            m_ctrlProgettiList.OnEntityToListViewItem +=new mivero.windows.forms.Controls.EntityToListViewItem(m_ctrlProgettiList_OnEntityToListViewItem);
            m_ctrlProgettiList.OnCreateEntityIstance += new mivero.windows.forms.Controls.GetNewEntity(m_ctrlProgettiList_OnCreateEntityIstance);
            m_ctrlProgettiList.ControlContentChanged +=new EventHandler(m_ctrlProgettiList_ControlContentChanged);
            m_ctrlProgettiList.ShowSaveButton = false;
            m_ctrlProgettiList.ShowModifyButton = false;

            m_ctrlClienteListControl.EntityHandler = EntityHandler.EntityHandlers[typeof(WorkTrackerLite.BusinessLayer.Cliente).FullName] as EntityHandler;
            m_ctrlClienteListControl.DetailsForm = "ClienteDetails";
            m_ctrlClienteListControl.ControlContentChanged += new EventHandler(m_ctrlClienteListControl_ControlContentChanged);

            // The registry must hold a FormActivator under "ProgettiDetails", the same name used
            // as the list's DetailsForm; a null lookup would throw on the += below.
            FormActivator oActivator = mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders["ProgettiDetails"] as FormActivator;
            oActivator.UIObjectActivating += oActivator_UIObjectActivating;
            oActivator.UIObjectClosed += oActivator_UIObjectClosed;

            base.InitializeForm();
        }

        void oActivator_UIObjectClosed(object sender, ActivatedEventArgs e)
        {
        }

        /// <summary>
        /// Runs for every activation through the shared activator while this dialog is subscribed,
        /// not only those started from its own list; e.UserInterfaceObject must be a
        /// FormProgettiDetails.
        /// </summary>
        void oActivator_UIObjectActivating(object sender, ActivatingEventArgs e)
        {
            FormProgettiDetails oPorgettiDetails = e.UserInterfaceObject as FormProgettiDetails;
            oPorgettiDetails.CommessaEnabled = false;
        }

        /// <summary>
        /// Adding or removing projects changes entity.Progetti, so the commessa is flagged as
        /// changed too.
        /// </summary>
        private void m_ctrlProgettiList_ControlContentChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            this.SetEnityAsChanged();
        }

        /// <summary>
        /// Delegate chamato per ottenere una nuova entity.
        /// </summary>
        /// <returns>BusinessEntity da aggiungere all'anagrafico.</returns>
        private BusinessEntity m_ctrlProgettiList_OnCreateEntityIstance()
        {
            // The list calls this for its New button; the project starts in state EntityState.New
            // before the list takes it.
            WorkTrackerLite.BusinessLayer.Progetto entity = new WorkTrackerLite.BusinessLayer.Progetto();
            
            entity.State = EntityState.New;

            return entity;
        }

        /// <summary>
        /// Each row shows the project code as its text and the description as a single sub-item;
        /// every entity in the collection is expected to be a Progetto.
        /// </summary>
        private void m_ctrlProgettiList_OnEntityToListViewItem(BusinessEntity oEntity, ListViewItem lviItem)
        {
            WorkTrackerLite.BusinessLayer.Progetto entity = oEntity as WorkTrackerLite.BusinessLayer.Progetto;
            lviItem.Text = entity.CodiceProgetto;
            lviItem.SubItems.Add(entity.Descrizione);
        }

        /// <summary>
        /// Assigning values below fires the same TextChanged/ValueChanged handlers that call
        /// SetEnityAsChanged.
        /// </summary>
        protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
        {
            // A null entity blanks the scalar fields, the customer and the projects list.
            if (oNewEntity == null)
            {
                m_txtCodiceCommessa.Text = "";
                m_dtpDataInizio.Text = "";
                m_dtpDataFine.Text = "";
                m_nupImportoCommessa.Text = "";
                m_nupCostiFissi.Text = "";
                m_nupSpese.Text = "";

                m_ctrlClienteListControl.Entity = null;
                m_ctrlProgettiList.EntityCollection = null;

                return;
            }

            WorkTrackerLite.BusinessLayer.Commessa entity = oNewEntity as WorkTrackerLite.BusinessLayer.Commessa;

            m_txtCodiceCommessa.Text = entity.CodiceCommessa;
            // A DateTimePicker throws if Value is set below MinDate. A date at or below MinDate,
            // such as an unset DateTime.MinValue, is shown as today instead (set as a value: Mono
            // parses Text only in the picker's own format, and DateTime.ToString() adds the time).
            if (entity.DataInizio > m_dtpDataInizio.MinDate)
                m_dtpDataInizio.Value = entity.DataInizio;
            else
                m_dtpDataInizio.Value = DateTime.Today;
            if (entity.DataFine > m_dtpDataFine.MinDate)
                m_dtpDataFine.Value = entity.DataFine;
            else
                m_dtpDataFine.Value = DateTime.Today;
            // The NumericUpDown setter throws ArgumentOutOfRangeException outside
            // Minimum..Maximum; Maximum is 100,000,000, as set in InitializeComponent.
            m_nupImportoCommessa.Value = (decimal)entity.ImportoCommessa;
            m_nupCostiFissi.Value = (decimal)entity.CostiFissi;
            m_nupSpese.Value = (decimal)entity.Spese;

            // The customer and project list are bound last, after the scalar fields.
            m_ctrlClienteListControl.Entity = entity.Cliente;
            
            m_ctrlProgettiList.EntityCollection = entity.Progetti;
        }

        void m_ctrlClienteListControl_ControlContentChanged(object sender, EventArgs e)
        {
            this.SetEnityAsChanged();
            ClearError(sender as Control);
        }

        /// <summary>
        /// Each failing required field gets its own SignalControlError before returning false, so
        /// the user sees all errors at once; a null entity also returns false, and base.OnGetEntity
        /// runs only after the copy succeeds.
        /// </summary>
        protected override bool OnGetEntity(ref BusinessEntity oEntity)
        {
            if (oEntity != null)
            {
                bool error = false;
                if (string.IsNullOrEmpty(m_txtCodiceCommessa.Text))
                {
                    SignalControlError(Properties.Resources.FormCommesseDetails_scer_m_txtCodiceCommessa, m_txtCodiceCommessa);
                    error = true;
                }

                if (m_ctrlClienteListControl.Entity == null)
                {
                    SignalControlError(Properties.Resources.FormCommesseDetails_scer_m_ctrlClienteListControl, m_ctrlClienteListControl);
                    error = true;
                }

                if (error)
                    return false;

                WorkTrackerLite.BusinessLayer.Commessa entity = oEntity as WorkTrackerLite.BusinessLayer.Commessa;

                entity.CodiceCommessa = m_txtCodiceCommessa.Text;
                entity.DataInizio = m_dtpDataInizio.Value;
                entity.DataFine = m_dtpDataFine.Value;
                // decimal to float keeps about 7 significant digits: 12345678.91 is stored as
                // 12345679.
                entity.ImportoCommessa = (float)m_nupImportoCommessa.Value;
                entity.CostiFissi = (float)m_nupCostiFissi.Value;
                entity.Spese = (float)m_nupSpese.Value;
                // Non-null is guaranteed by the check above; the as-cast yields null if the picked
                // entity is not a Cliente.
                entity.Cliente = m_ctrlClienteListControl.Entity as WorkTrackerLite.BusinessLayer.Cliente;
            }
            else
                return false;

            return base.OnGetEntity(ref oEntity);
        }

        /// <summary>
        /// These six handlers share one pattern: remove the mark left by SignalControlError on the
        /// edited control, then flag the entity as changed.
        /// </summary>
        private void m_txtCodiceCommessa_TextChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            this.SetEnityAsChanged();
        }

        private void m_dtpDataInizio_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            this.SetEnityAsChanged();
        }

        private void m_dtpDataFine_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            this.SetEnityAsChanged();
        }

        private void m_nupImportoCommessa_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            this.SetEnityAsChanged();
        }

        private void m_nupCostiFissi_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            this.SetEnityAsChanged();
        }

        private void m_nupSpese_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            this.SetEnityAsChanged();
        }

        #region IDisposable Members

        /// <summary>
        /// Detaches the handlers added in InitializeForm; otherwise the shared activator would keep
        /// referencing this closed dialog and keep disabling the Commessa field on later project
        /// forms.
        /// </summary>
        private void FormCommesseDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormActivator oActivator = mivero.windows.forms.Activators.UserInterfaceActivator.CommandBinders["ProgettiDetails"] as FormActivator;
            oActivator.UIObjectActivating -= oActivator_UIObjectActivating;
            oActivator.UIObjectClosed -= oActivator_UIObjectClosed;
        }


        /// <summary>
        /// Disposes the designer container when it exists, then lets the base dialog release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Codice Generato da Progettazione Windows Form

        /// <summary>
        /// ApplyResources loads localized text and layout first. The explicit Maximum values follow
        /// it, so they win over the resources; new decimal(new int[]{100000000,0,0,0}) is the bits
        /// form of 100,000,000 with scale 0. SetChildIndex(…, 0) calls fix the z-order, with later
        /// calls drawn on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommesseDetails));
            this.m_lblCodiceCommessa = new System.Windows.Forms.Label();
            this.m_lblDataInizio = new System.Windows.Forms.Label();
            this.m_lblDataFine = new System.Windows.Forms.Label();
            this.m_lblImportoCommessa = new System.Windows.Forms.Label();
            this.m_lblCostiFissi = new System.Windows.Forms.Label();
            this.m_lblSpese = new System.Windows.Forms.Label();
            this.m_txtCodiceCommessa = new System.Windows.Forms.TextBox();
            this.m_dtpDataInizio = new System.Windows.Forms.DateTimePicker();
            this.m_dtpDataFine = new System.Windows.Forms.DateTimePicker();
            this.m_nupImportoCommessa = new System.Windows.Forms.NumericUpDown();
            this.m_nupCostiFissi = new System.Windows.Forms.NumericUpDown();
            this.m_nupSpese = new System.Windows.Forms.NumericUpDown();
            this.m_gbProgetti = new System.Windows.Forms.GroupBox();
            this.m_ctrlProgettiList = new WorkTrackerLite.CtrlProgettiList();
            this.m_lblEuroImportoCommessa = new System.Windows.Forms.Label();
            this.m_lblEuroCostiFissi = new System.Windows.Forms.Label();
            this.m_lblEuroSpese = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_ctrlClienteListControl = new mivero.windows.forms.Controls.ControlEntityComboListNew();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupImportoCommessa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupCostiFissi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupSpese)).BeginInit();
            this.m_gbProgetti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnApply
            // 
            resources.ApplyResources(this.m_btnApply, "m_btnApply");
            this.m_btnApply.BackgroundImage = null;
            this.m_btnApply.Font = null;
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.BackgroundImage = null;
            this.m_btnOk.Font = null;
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackgroundImage = null;
            this.m_btnCancel.Font = null;
            // 
            // m_lblCodiceCommessa
            // 
            resources.ApplyResources(this.m_lblCodiceCommessa, "m_lblCodiceCommessa");
            this.m_lblCodiceCommessa.Font = null;
            this.m_lblCodiceCommessa.Name = "m_lblCodiceCommessa";
            // 
            // m_lblDataInizio
            // 
            resources.ApplyResources(this.m_lblDataInizio, "m_lblDataInizio");
            this.m_lblDataInizio.Font = null;
            this.m_lblDataInizio.Name = "m_lblDataInizio";
            // 
            // m_lblDataFine
            // 
            resources.ApplyResources(this.m_lblDataFine, "m_lblDataFine");
            this.m_lblDataFine.Font = null;
            this.m_lblDataFine.Name = "m_lblDataFine";
            // 
            // m_lblImportoCommessa
            // 
            resources.ApplyResources(this.m_lblImportoCommessa, "m_lblImportoCommessa");
            this.m_lblImportoCommessa.Font = null;
            this.m_lblImportoCommessa.Name = "m_lblImportoCommessa";
            // 
            // m_lblCostiFissi
            // 
            resources.ApplyResources(this.m_lblCostiFissi, "m_lblCostiFissi");
            this.m_lblCostiFissi.Font = null;
            this.m_lblCostiFissi.Name = "m_lblCostiFissi";
            // 
            // m_lblSpese
            // 
            resources.ApplyResources(this.m_lblSpese, "m_lblSpese");
            this.m_lblSpese.Font = null;
            this.m_lblSpese.Name = "m_lblSpese";
            // 
            // m_txtCodiceCommessa
            // 
            resources.ApplyResources(this.m_txtCodiceCommessa, "m_txtCodiceCommessa");
            this.m_txtCodiceCommessa.BackgroundImage = null;
            this.m_txtCodiceCommessa.Font = null;
            this.m_txtCodiceCommessa.Name = "m_txtCodiceCommessa";
            this.m_txtCodiceCommessa.TextChanged += new System.EventHandler(this.m_txtCodiceCommessa_TextChanged);
            // 
            // m_dtpDataInizio
            // 
            resources.ApplyResources(this.m_dtpDataInizio, "m_dtpDataInizio");
            this.m_dtpDataInizio.BackgroundImage = null;
            this.m_dtpDataInizio.CalendarFont = null;
            this.m_dtpDataInizio.CustomFormat = null;
            this.m_dtpDataInizio.Font = null;
            this.m_dtpDataInizio.Name = "m_dtpDataInizio";
            this.m_dtpDataInizio.ValueChanged += new System.EventHandler(this.m_dtpDataInizio_ValueChanged);
            // 
            // m_dtpDataFine
            // 
            resources.ApplyResources(this.m_dtpDataFine, "m_dtpDataFine");
            this.m_dtpDataFine.BackgroundImage = null;
            this.m_dtpDataFine.CalendarFont = null;
            this.m_dtpDataFine.CustomFormat = null;
            this.m_dtpDataFine.Font = null;
            this.m_dtpDataFine.Name = "m_dtpDataFine";
            this.m_dtpDataFine.ValueChanged += new System.EventHandler(this.m_dtpDataFine_ValueChanged);
            // 
            // m_nupImportoCommessa
            // 
            resources.ApplyResources(this.m_nupImportoCommessa, "m_nupImportoCommessa");
            this.m_nupImportoCommessa.Font = null;
            this.m_nupImportoCommessa.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupImportoCommessa.Name = "m_nupImportoCommessa";
            this.m_nupImportoCommessa.ValueChanged += new System.EventHandler(this.m_nupImportoCommessa_ValueChanged);
            // 
            // m_nupCostiFissi
            // 
            resources.ApplyResources(this.m_nupCostiFissi, "m_nupCostiFissi");
            this.m_nupCostiFissi.Font = null;
            this.m_nupCostiFissi.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupCostiFissi.Name = "m_nupCostiFissi";
            this.m_nupCostiFissi.ValueChanged += new System.EventHandler(this.m_nupCostiFissi_ValueChanged);
            // 
            // m_nupSpese
            // 
            resources.ApplyResources(this.m_nupSpese, "m_nupSpese");
            this.m_nupSpese.Font = null;
            this.m_nupSpese.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_nupSpese.Name = "m_nupSpese";
            this.m_nupSpese.ValueChanged += new System.EventHandler(this.m_nupSpese_ValueChanged);
            // 
            // m_gbProgetti
            // 
            resources.ApplyResources(this.m_gbProgetti, "m_gbProgetti");
            this.m_gbProgetti.BackgroundImage = null;
            this.m_gbProgetti.Controls.Add(this.m_ctrlProgettiList);
            this.m_gbProgetti.Font = null;
            this.m_gbProgetti.Name = "m_gbProgetti";
            this.m_gbProgetti.TabStop = false;
            // 
            // m_ctrlProgettiList
            // 
            resources.ApplyResources(this.m_ctrlProgettiList, "m_ctrlProgettiList");
            this.m_ctrlProgettiList.BackColor = System.Drawing.SystemColors.Control;
            this.m_ctrlProgettiList.BackgroundImage = null;
            this.m_ctrlProgettiList.CommandName = null;
            this.m_ctrlProgettiList.ConfirmForDelete = true;
            this.m_ctrlProgettiList.ConfirmForNew = false;
            this.m_ctrlProgettiList.ConfirmForUpdate = false;
            this.m_ctrlProgettiList.DetailsForm = "ProgettiDetails";
            this.m_ctrlProgettiList.EntityCollection = null;
            this.m_ctrlProgettiList.EntityControl = null;
            this.m_ctrlProgettiList.Font = null;
            this.m_ctrlProgettiList.Logger = null;
            this.m_ctrlProgettiList.MainForm = null;
            this.m_ctrlProgettiList.Name = "m_ctrlProgettiList";
            this.m_ctrlProgettiList.ReadOnly = false;
            this.m_ctrlProgettiList.ShowDeleteButton = true;
            this.m_ctrlProgettiList.ShowModifyButton = true;
            this.m_ctrlProgettiList.ShowNewButton = true;
            this.m_ctrlProgettiList.ShowSaveButton = true;
            this.m_ctrlProgettiList.UndoManager = null;
            // 
            // m_lblEuroImportoCommessa
            // 
            resources.ApplyResources(this.m_lblEuroImportoCommessa, "m_lblEuroImportoCommessa");
            this.m_lblEuroImportoCommessa.Font = null;
            this.m_lblEuroImportoCommessa.Name = "m_lblEuroImportoCommessa";
            // 
            // m_lblEuroCostiFissi
            // 
            resources.ApplyResources(this.m_lblEuroCostiFissi, "m_lblEuroCostiFissi");
            this.m_lblEuroCostiFissi.Font = null;
            this.m_lblEuroCostiFissi.Name = "m_lblEuroCostiFissi";
            // 
            // m_lblEuroSpese
            // 
            resources.ApplyResources(this.m_lblEuroSpese, "m_lblEuroSpese");
            this.m_lblEuroSpese.Font = null;
            this.m_lblEuroSpese.Name = "m_lblEuroSpese";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // m_ctrlClienteListControl
            // 
            resources.ApplyResources(this.m_ctrlClienteListControl, "m_ctrlClienteListControl");
            this.m_ctrlClienteListControl.BackgroundImage = null;
            this.m_ctrlClienteListControl.CommandName = null;
            this.m_ctrlClienteListControl.DetailsForm = null;
            this.m_ctrlClienteListControl.Entity = null;
            this.m_ctrlClienteListControl.EntityHandler = null;
            this.m_ctrlClienteListControl.EntityLabel = "Cliente";
            this.m_ctrlClienteListControl.Font = null;
            this.m_ctrlClienteListControl.Logger = null;
            this.m_ctrlClienteListControl.MainForm = null;
            this.m_ctrlClienteListControl.Name = "m_ctrlClienteListControl";
            this.m_ctrlClienteListControl.OffsetComboButton = 6;
            this.m_ctrlClienteListControl.OffSetLabelCombo = 62;
            this.m_ctrlClienteListControl.ReadOnly = false;
            this.m_ctrlClienteListControl.UndoManager = null;
            // 
            // FormCommesseDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_ctrlClienteListControl);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_lblEuroSpese);
            this.Controls.Add(this.m_lblEuroCostiFissi);
            this.Controls.Add(this.m_lblEuroImportoCommessa);
            this.Controls.Add(this.m_gbProgetti);
            this.Controls.Add(this.m_nupSpese);
            this.Controls.Add(this.m_nupCostiFissi);
            this.Controls.Add(this.m_nupImportoCommessa);
            this.Controls.Add(this.m_dtpDataFine);
            this.Controls.Add(this.m_dtpDataInizio);
            this.Controls.Add(this.m_txtCodiceCommessa);
            this.Controls.Add(this.m_lblSpese);
            this.Controls.Add(this.m_lblCostiFissi);
            this.Controls.Add(this.m_lblImportoCommessa);
            this.Controls.Add(this.m_lblDataFine);
            this.Controls.Add(this.m_lblDataInizio);
            this.Controls.Add(this.m_lblCodiceCommessa);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = null;
            this.MaximizeBox = true;
            this.Name = "FormCommesseDetails";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCommesseDetails_FormClosed);
            this.Controls.SetChildIndex(this.m_lblCodiceCommessa, 0);
            this.Controls.SetChildIndex(this.m_lblDataInizio, 0);
            this.Controls.SetChildIndex(this.m_lblDataFine, 0);
            this.Controls.SetChildIndex(this.m_lblImportoCommessa, 0);
            this.Controls.SetChildIndex(this.m_lblCostiFissi, 0);
            this.Controls.SetChildIndex(this.m_lblSpese, 0);
            this.Controls.SetChildIndex(this.m_txtCodiceCommessa, 0);
            this.Controls.SetChildIndex(this.m_dtpDataInizio, 0);
            this.Controls.SetChildIndex(this.m_dtpDataFine, 0);
            this.Controls.SetChildIndex(this.m_nupImportoCommessa, 0);
            this.Controls.SetChildIndex(this.m_nupCostiFissi, 0);
            this.Controls.SetChildIndex(this.m_nupSpese, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnApply, 0);
            this.Controls.SetChildIndex(this.m_gbProgetti, 0);
            this.Controls.SetChildIndex(this.m_lblEuroImportoCommessa, 0);
            this.Controls.SetChildIndex(this.m_lblEuroCostiFissi, 0);
            this.Controls.SetChildIndex(this.m_lblEuroSpese, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.m_ctrlClienteListControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_nupImportoCommessa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupCostiFissi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupSpese)).EndInit();
            this.m_gbProgetti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
