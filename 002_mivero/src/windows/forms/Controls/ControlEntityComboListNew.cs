/*
 * A WinForms user control lays out a label, a combo box of BusinessEntity items and a button in
 * one row, and lets the user pick an existing entity or create a new one. Assigning EntityHandler
 * fills the combo by calling, through reflection, a handler method marked with
 * GetListMethodAttribute. The button looks up a FormActivator under the DetailsForm key and hooks
 * its activating and closed events. While the details dialog opens, it receives a fresh entity
 * from the handler. When the dialog closes with OK, that entity is added to the combo and
 * selected. Selection changes raise ControlContentChanged once, until GeneratedChangedEvent is set
 * back to false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;

using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using static mivero.Logger.VSDiagnosticLogger;
using mivero.Logger;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.Attributes;
using mivero.windows.forms.Activators;

namespace mivero.windows.forms.Controls
{
    public class ControlEntityComboListNew : ControlBase
    {
        #region ** Attributes

        /// <summary>
        /// Horizontal gap in pixels between the label's right edge and the combo; AdjustSize reads
        /// it together with m_iComboButtonOffset.
        /// </summary>
        int m_iLabelComboOffSet = 6;
        int m_iComboButtonOffset = 6;

        private IContainer components;
        private Label m_lblEntity;
        private ComboBox m_cbEntities;
        private Button m_btnNew;

        /// <summary>
        /// Backing delegate for ControlContentChanged, raised only from SignalControlChangedEvent.
        /// </summary>
        private event EventHandler m_evtControlContentChanged;

        [Category("Custom events")]
        public event EventHandler ControlContentChanged
        {
            // Synchronized on an instance accessor locks on this control, so concurrent subscribe
            // and unsubscribe calls are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_evtControlContentChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_evtControlContentChanged -= value; }
        }

        /// <summary>
        /// Backing delegate for OpeningFormNew, raised while the details form is activating and
        /// before it receives its new entity.
        /// </summary>
        private event EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs> m_evtOpeningFormNew;

        [Category("Custom events")]
        public event EventHandler<mivero.windows.forms.Activators.ActivatingEventArgs> OpeningFormNew
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_evtOpeningFormNew += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_evtOpeningFormNew -= value; }
        }

        /// <summary>
        /// Backing delegate for ClosingFormNew, raised after the details form closes, whatever its
        /// DialogResult.
        /// </summary>
        private event EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs> m_evtClosingFormNew;

        [Category("Custom events")]
        public event EventHandler<mivero.windows.forms.Activators.ActivatedEventArgs> ClosingFormNew
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_evtClosingFormNew += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_evtClosingFormNew -= value; }
        }


        /// <summary>
        /// When true, SignalControlChangedEvent stays silent. It turns true after
        /// ControlContentChanged fires and when Entity is set to null, and false when Entity is set
        /// to a non-null value.
        /// </summary>
        [DefaultValue(false)]
        public bool GeneratedChangedEvent
        {
            get
            {
                return m_bGeneratedChangedEvent;
            }

            set
            {
                m_bGeneratedChangedEvent = value;
            }
        }


        private bool m_bGeneratedChangedEvent;
        /// <summary>
        /// True only inside the Entity setter, so selecting an item from code does not count as a
        /// user change.
        /// </summary>
        private bool m_bSettingValue;
        private IEntityHandler m_oEntityHandler;

        public int OffSetLabelCombo
        {
            get
            {
                return m_iLabelComboOffSet;
            }
            set
            {
                m_iLabelComboOffSet = value;
                AdjustSize();
            }
        }


        public int OffsetComboButton
        {
            get
            {
                return m_iComboButtonOffset;
            }
            set
            {
                m_iComboButtonOffset = value;
                AdjustSize();
            }
        }

        /// <summary>
        /// Setting the text re-runs AdjustSize, which reads the label's current width to place the
        /// combo and the button.
        /// </summary>
        [Category("Entity editing")]
        public string EntityLabel
        {
            get
            {
                return m_lblEntity.Text;
            }

            set
            {
                m_lblEntity.Text = value;
                AdjustSize();
            }
        }


        /// <summary>
        /// Places the controls left to right. Combo X is label X + label width +
        /// m_iLabelComboOffSet. Button X is combo X + combo width + m_iComboButtonOffset. The
        /// control width becomes button right + 2. With the designer values: 3+33+6=42, then
        /// 42+148+6=196, then 196+75+2=273. The height and the Y positions 6 and 4 stay fixed.
        /// </summary>
        protected virtual void AdjustSize()
        {
            this.SuspendLayout();
            this.m_cbEntities.Location = new System.Drawing.Point(this.m_lblEntity.Location.X + this.m_lblEntity.Size.Width + this.m_iLabelComboOffSet, 6);
            this.m_btnNew.Location = new System.Drawing.Point(this.m_cbEntities.Location.X + this.m_cbEntities.Size.Width + this.m_iComboButtonOffset, 4);

            this.Size = new System.Drawing.Size(this.m_btnNew.Location.X + this.m_btnNew.Width + 2, this.Height);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Key used to find the details form's activator in UserInterfaceActivator.CommandBinders
        /// when the button is clicked.
        /// </summary>
        string m_sDetailsForm = "";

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


        /// <summary>
        /// Each assignment reloads the combo through InitializeControl. NewObject on this handler
        /// also supplies the entity given to the details form.
        /// </summary>
        public IEntityHandler EntityHandler
        {
            get
            {
                return m_oEntityHandler;
            }

            set
            {
                m_oEntityHandler = value;
                InitializeControl();
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or when the selection is not a BusinessEntity.
        /// </summary>
        public BusinessEntity Entity
        {
            get
            {
                if (m_cbEntities.SelectedItem != null && m_cbEntities.SelectedItem is BusinessEntity)
                    return m_cbEntities.SelectedItem as BusinessEntity;
                else
                    return null;
            }

            // A non-null value re-enables change notification and a null value suppresses it. The
            // selection is made under m_bSettingValue, so the SelectedIndexChanged it triggers
            // raises no event. A null value also clears the combo text.
            set
            {
                if (value != null)
                    GeneratedChangedEvent = false;
                else
                    GeneratedChangedEvent = true;

                m_bSettingValue = true;
                m_cbEntities.SelectedItem = value;
                if (value == null)
                    m_cbEntities.Text = "";
                m_bSettingValue = false;
            }
        }
        #endregion

        /// <summary>
        /// Only builds the child controls; the combo stays empty until EntityHandler is assigned.
        /// </summary>
        public ControlEntityComboListNew()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three children at positions that match what AdjustSize computes for the
        /// default label. It wires the combo's SelectedIndexChanged and the button's Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblEntity = new Label();
            this.m_cbEntities = new ComboBox();
            this.m_btnNew = new Button();
            this.SuspendLayout();
            // 
            // m_lblEntity
            // 
            this.m_lblEntity.AutoSize = true;
            this.m_lblEntity.Location = new System.Drawing.Point(3, 9);
            this.m_lblEntity.Name = "m_lblEntity";
            this.m_lblEntity.Size = new System.Drawing.Size(33, 13);
            this.m_lblEntity.TabIndex = 0;
            this.m_lblEntity.Text = "Entity";
            // 
            // m_cbEntities
            // 
            this.m_cbEntities.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_cbEntities.FormattingEnabled = true;
            this.m_cbEntities.Location = new System.Drawing.Point(42, 6);
            this.m_cbEntities.Name = "m_cbEntities";
            this.m_cbEntities.Size = new System.Drawing.Size(148, 21);
            this.m_cbEntities.TabIndex = 1;
            this.m_cbEntities.SelectedIndexChanged += new EventHandler(this.m_cbEntities_SelectedIndexChanged);
            // 
            // m_btnNew
            // 
            this.m_btnNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnNew.Location = new System.Drawing.Point(196, 4);
            this.m_btnNew.Name = "m_btnNew";
            this.m_btnNew.Size = new System.Drawing.Size(75, 23);
            this.m_btnNew.TabIndex = 2;
            this.m_btnNew.Text = "Nuovo";
            this.m_btnNew.UseVisualStyleBackColor = true;
            this.m_btnNew.Click += new EventHandler(this.m_btnNew_Click);
            // 
            // ControlEntityComboListNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_btnNew);
            this.Controls.Add(this.m_cbEntities);
            this.Controls.Add(this.m_lblEntity);
            this.Name = "ControlEntityComboListNew";
            this.Size = new System.Drawing.Size(274, 33);
            this.Load += new EventHandler(this.ControlEntityComboListNew_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region ** Methoods

        private void ControlEntityComboListNew_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Raises ControlContentChanged only when neither flag suppresses it, then sets
        /// m_bGeneratedChangedEvent, so later changes stay silent until a caller resets it. With no
        /// subscribers the flag is left false.
        /// </summary>
        protected void SignalControlChangedEvent()
        {
            if (!m_bGeneratedChangedEvent && !m_bSettingValue)
            {
                if (m_evtControlContentChanged != null)
                {
                    m_evtControlContentChanged(this, new EventArgs());

                    m_bGeneratedChangedEvent = true;
                }
            }
        }


        /// <summary>
        /// Wraps the UI object in ActivatingEventArgs for OpeningFormNew subscribers.
        /// </summary>
        protected void OnOpeningFormNew(IUserInterfaceObject oObject)
        {
            if (m_evtOpeningFormNew != null)
            {
                var e = new ActivatingEventArgs(oObject);
                m_evtOpeningFormNew(this, e);
            }
        }

        protected void OnClosingFormNew(IUserInterfaceObject oObject)
        {
            if (m_evtClosingFormNew != null)
            {
                var e = new ActivatedEventArgs(oObject);
                m_evtClosingFormNew(this, e);
            }
        }


        /// <summary>
        /// Returns early in the designer. LicenseManager covers calls made from a constructor, and
        /// DesignMode covers calls made once the control is sited. The combo is cleared and
        /// refilled only when a list is obtained; in every other case the old items remain and a
        /// diagnostic is logged.
        /// </summary>
        public void InitializeControl()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            if (this.DesignMode)
                return;
            if (m_oEntityHandler != null)
            {
                if (m_oEntityHandler is DataEntityHandler)
                {
                    IList lst = null;
                    Type _type = m_oEntityHandler.GetType();
                    // GetMethods returns public methods in no guaranteed order, so with several
                    // [GetList] methods the first one found wins. It is invoked with no arguments
                    // and its result is cast to IList.
                    MethodInfo[] methodInfos = _type.GetMethods();
                    string sMessage;
                    for (int i = 0; i < methodInfos.Length; i++)
                    {
                        object[] attributes = methodInfos[i].GetCustomAttributes(typeof(GetListMethodAttribute), true);
                        if (attributes.Length > 0)
                        {
                            lst = (IList)methodInfos[i].Invoke(m_oEntityHandler, null);
                            break;
                        }
                    }
                    if (lst != null)
                    {
                        m_cbEntities.Items.Clear();
                        // The foreach casts each element to BusinessEntity. Elements whose
                        // ToString is null or empty are skipped with a warning, since they would
                        // show as blank rows.
                        foreach (BusinessEntity entity in lst)
                            if (!string.IsNullOrEmpty(entity.ToString()))
                                m_cbEntities.Items.Add(entity);
                            else
                            {
                                sMessage = "controllo " + Name + " [" + this.ToString() + "]: salto un elemento in quanto ha toString = null ";

                                Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLogic, SeverityLevels.Warning, sMessage, null, new string[] { "Aggiungere l'attributo [GetList] al metodo del data handler che deve essere usato per ottenere l'elenco delle entità da mettere nella combo" });
                            }
                    }
                    else
                    {
                        sMessage = "Il controllo " + Name + " [" + this.ToString() + "] non aggiunge elementi in quanto l'handler " + m_oEntityHandler.ToString() + " non ha un metodo con attributo GetList";
                        Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLogic, SeverityLevels.Warning, sMessage, null, new string[] { "Aggiungere l'attributo [GetList] al metodo del data handler che deve essere usato per ottenere l'elenco delle entità da mettere nella combo" });
                        return;
                    }
                }
                else
                {
                    Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLogic, SeverityLevels.Information, "ControlEntityComboListNew.InitializeControl: l'entity handler non è un data entity handler", null);
                    return;
                }
            }
            else
            {
                Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLogic, SeverityLevels.Information, "ControlEntityComboListNew.InitializeControl: l'entity handler è null", null);
                return;
            }
        }

        #endregion

        /// <summary>
        /// Handlers are attached before ActivateUIObject so the activating handler runs during
        /// activation. Both handlers detach themselves when they run. A key that is not a
        /// FormActivator does nothing. Any exception from the lookup or the activation is logged as
        /// an error and not rethrown.
        /// </summary>
        private void m_btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                FormActivator form = UserInterfaceActivator.CommandBinders[m_sDetailsForm] as FormActivator;
                if (form != null)
                {
                    form.UIObjectActivating += new EventHandler<ActivatingEventArgs>(ControlEntityComboListNew_UIObjectActivating);
                    form.UIObjectClosed += new EventHandler<ActivatedEventArgs>(ControlEntityComboListNew_UIObjectClosed);

                    form.ActivateUIObject();
                }
            }
            catch (Exception ex)
            {
                Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLogic, SeverityLevels.Error, "ControlEntityComboListNew: Eccezione durante l'attivazione della form Dettagli " + m_sDetailsForm,null, ex.ToString(), "L'identificativo della form di dettagli potrebbe essere sbagliato");
                return;
            }
        }

        /// <summary>
        /// Finds the activator again through the closed object's CommandName. A new delegate built
        /// from the same method and target compares equal, so the -= removes the subscription made
        /// on click.
        /// </summary>
        private void ControlEntityComboListNew_UIObjectClosed(object sender, ActivatedEventArgs e)
        {
            try
            {
                FormActivator form = UserInterfaceActivator.CommandBinders[e.UserInterfaceObject.CommandName] as FormActivator;
                //se non gli tolgo gli handler dell'eventi dell' UI object, se richiamo il comportamento un secondo volta (es chiudo e riapro) si aggancerà un altra volta e lo chiamerà 2 volte
                form.UIObjectClosed -= new EventHandler<ActivatedEventArgs>(ControlEntityComboListNew_UIObjectClosed);

                FormEntityDialog oDetails = e.UserInterfaceObject as FormEntityDialog;

                // The new entity is appended and selected outside m_bSettingValue, so this
                // selection can raise ControlContentChanged.
                if (oDetails.DialogResult == DialogResult.OK)
                {
                    BusinessEntity oEntity = oDetails.Entity;
                    m_cbEntities.Items.Add(oEntity);

                    m_cbEntities.SelectedItem = oEntity;
                }

                OnClosingFormNew(form.UIObject);
            }
            catch (Exception ex)
            {
                Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLogic, SeverityLevels.Error, "ControlEntityComboListNew: Eccezione durante la chiusura della form Dettagli " + m_sDetailsForm, null, ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Detaches itself first, then raises OpeningFormNew before the dialog gets its entity. For
        /// a FormEntityDialog, the handler's NewObject result is marked EntityState.New and
        /// assigned, so EntityHandler must be set before the button is used.
        /// </summary>
        private void ControlEntityComboListNew_UIObjectActivating(object sender, ActivatingEventArgs e)
        {
            try
            {
                FormActivator form = UserInterfaceActivator.CommandBinders[e.UserInterfaceObject.CommandName] as FormActivator;

                form.UIObjectActivating -= new EventHandler<ActivatingEventArgs>(ControlEntityComboListNew_UIObjectActivating);

                OnOpeningFormNew(form.UIObject);

                if (e.UserInterfaceObject is FormEntityDialog)
                {
                    FormEntityDialog form_details = e.UserInterfaceObject as FormEntityDialog;
                    BusinessEntity oEntity = m_oEntityHandler.NewObject();
                    oEntity.State = EntityState.New;
                    form_details.Entity = oEntity;
                }
            }
            catch (Exception ex)
            {
                Diagnostic.DiagnosticLog(ApplicationLayers.BusinessLogic, SeverityLevels.Error, "ControlEntityComboListNew: Eccezione durante l'apertura della form Dettagli " + m_sDetailsForm, null, ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Every selection change, made by the user or by the closed handler, goes through the
        /// suppression checks in SignalControlChangedEvent.
        /// </summary>
        private void m_cbEntities_SelectedIndexChanged(object sender, EventArgs e)
        {
            SignalControlChangedEvent();
        }


    }
}
