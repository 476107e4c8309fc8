/*
 * Edits a developer record in an entity dialog. OnSetEntity copies the entity's names, Windows
 * user, login, flags, pay-rate collection and group into the controls. OnGetEntity checks the
 * three required text fields, then writes the values back and defers to the base class.
 * InitializeForm wires the pay-rate list to its detail control, subscribes to their change events
 * and fills the group combo from the registered group handler; a group can only be selected once
 * that combo is filled. Every edit handler clears the control's error mark and flags the entity as
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data;
using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;
using mivero.windows.forms.Controls;

namespace WorkTrackerLite
{
    public partial class FormSviluppatoreDetails : mivero.windows.forms.FormEntityDialog
    {
        #region Constructor

        public FormSviluppatoreDetails()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region overrides

        protected override void InitializeForm()
        {
            // Uses m_oEntity as it stands at initialization; the cast yields null if the entity is
            // not a Sviluppatore.
            m_oCtrlRetribuzioniControl.Sviluppatore = m_oEntity as Sviluppatore;

            m_oCtrlRetribuzioniList.MainForm = MainForm;
            m_oCtrlRetribuzioniControl.MainForm = MainForm;

            m_oCtrlRetribuzioniControl.ControlContentChanged += m_oCtrlRetribuzioniControl_ControlContentChanged;

            // The list edits its selected pay rate through this control, and the two handlers
            // below supply row text and new instances.
            m_oCtrlRetribuzioniList.EntityControl = m_oCtrlRetribuzioniControl;
            m_oCtrlRetribuzioniList.OnEntityToListViewItem += m_oCtrlRetribuzioniList_OnEntityToListViewItem;
            m_oCtrlRetribuzioniList.OnCreateEntityIstance += m_oCtrlRetribuzioniList_OnCreateEntityIstance;
            m_oCtrlRetribuzioniList.ControlContentChanged += m_oCtrlRetribuzioniList_ControlContentChanged;


            // The handler is looked up by the Gruppo type's full name; a missing entry or a
            // handler of another type leaves oHandler null and the next call fails with a null
            // reference.
            GruppiHandler oHandler = EntityHandler.EntityHandlers[typeof(Gruppo).FullName] as GruppiHandler;
            List<IdBusinessItem> registeredGroups = oHandler.GetBusinessItems();

            // Clearing first keeps the combo from collecting duplicate groups if InitializeForm
            // runs more than once.
            m_cbGruppo.Items.Clear();



            foreach (var registeredGroup in registeredGroups)
            {
                // The IdBusinessItem objects themselves are added, so OnSetEntity and OnGetEntity
                // can read ItemId back from the selected item.
                m_cbGruppo.Items.Add(registeredGroup);
            }

        }

        void m_oCtrlRetribuzioniControl_ControlContentChanged(object sender, EventArgs e)
        {
            SetEnityAsChanged();
        }

        /// <summary>
        /// Fills one list row: hourly pay as the main text, then start date, end date and the
        /// current-rate flag as sub-items, each rendered with ToString.
        /// </summary>
        void m_oCtrlRetribuzioniList_OnEntityToListViewItem(BusinessEntity oEntity, ListViewItem lviItem)
        {
            var retribuzione = oEntity as Retribuzione;

            lviItem.Text = retribuzione.RetribuzioneOraria.ToString();
            lviItem.SubItems.Add(retribuzione.DataInizio.ToString());
            lviItem.SubItems.Add(retribuzione.DataFine.ToString());
            lviItem.SubItems.Add(retribuzione.IsRetribuzioneAttuale.ToString());
        }

        BusinessEntity m_oCtrlRetribuzioniList_OnCreateEntityIstance()
        {
            // New pay rates are created already in the New state.
            var retribuzione = new Retribuzione();
            retribuzione.State = EntityState.New;
            return retribuzione;
        }

        void m_oCtrlRetribuzioniList_ControlContentChanged(object sender, EventArgs e)
        {
            SetEnityAsChanged();
        }

        protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
        {
            // With no entity, the text boxes and the pay-rate list are emptied before returning.
            if (oNewEntity == null)
            {
                m_txtNomeSviluppatore.Text = "";
                m_txtCognomeSviluppatore.Text = "";
                m_txtUtenteWindows.Text = "";
                m_txtWtlLogin.Text = "";
                m_txtWtlPassword.Text = "";
                m_oCtrlRetribuzioniList.EntityCollection = null;
                return;
            }

            // oNewEntity is not null here, but the cast gives null if it is another entity type.
            Sviluppatore oSviluppatore = oNewEntity as Sviluppatore;

            m_txtNomeSviluppatore.Text = oSviluppatore.Nome;
            m_txtCognomeSviluppatore.Text = oSviluppatore.Cognome;
            m_txtUtenteWindows.Text = oSviluppatore.UtenteWindows;
            m_ckbIsAnonimo.Checked = oSviluppatore.IsAnonimo;
            m_ckbIsWTLAdmin.Checked = oSviluppatore.IsWTLAdmin;
            m_txtWtlLogin.Text = oSviluppatore.WtlUserId;
            m_txtWtlPassword.Text = oSviluppatore.WtlPassword;

            // The list is bound to the entity's own Retribuzioni collection, and OnGetEntity
            // assigns the list's collection back.
            m_oCtrlRetribuzioniList.EntityCollection = oSviluppatore.Retribuzioni;

            // Matching is by id against the combo entries; if no entry matches, or no group is
            // set, the combo is left with no selection.
            m_cbGruppo.SelectedIndex = -1;
            if (oSviluppatore.Gruppo != null)
            {
                foreach (var item in m_cbGruppo.Items)
                {
                    var registeredGroup = item as IdBusinessItem;

                    // Compares each item's ItemId with the group's EntityId; for a group with id
                    // 7, the entry whose ItemId is 7 becomes selected.
                    if (registeredGroup.ItemId == oSviluppatore.Gruppo.EntityId)
                    {
                        m_cbGruppo.SelectedItem = registeredGroup;
                        break;
                    }
                }
            }
        }

        protected override bool OnGetEntity(ref BusinessEntity oEntity)
        {
            // A null entity fails at once, with no validation.
            if (oEntity != null)
            {
                // All three checks run before returning, so every empty required field is flagged
                // together rather than only the first.
                bool bError = false;

                // IsNullOrEmpty lets a field holding only spaces pass.
                if (string.IsNullOrEmpty(m_txtNomeSviluppatore.Text))
                {
                    SignalControlError(Properties.Resources.FormSviluppatoreDetails_scer_m_txtNomeSviluppatore, m_txtNomeSviluppatore);
                    bError = true;
                }

                if (string.IsNullOrEmpty(m_txtCognomeSviluppatore.Text))
                {
                    SignalControlError(Properties.Resources.FormSviluppatoreDetails_scer_m_txtCognomeSviluppatore, m_txtCognomeSviluppatore);
                    bError = true;
                }

                if (string.IsNullOrEmpty(m_txtUtenteWindows.Text))
                {
                    SignalControlError(Properties.Resources.FormSviluppatoreDetails_scer_m_txtUtenteWindows, m_txtUtenteWindows);
                    bError = true;
                }

                if (bError)
                {
                    return false;
                }

                Sviluppatore oSviluppatore = oEntity as Sviluppatore;

                oSviluppatore.Nome = m_txtNomeSviluppatore.Text;
                oSviluppatore.Cognome = m_txtCognomeSviluppatore.Text;
                oSviluppatore.UtenteWindows = m_txtUtenteWindows.Text;
                oSviluppatore.IsWTLAdmin = m_ckbIsWTLAdmin.Checked;
                oSviluppatore.IsAnonimo = m_ckbIsAnonimo.Checked;
                oSviluppatore.Retribuzioni = m_oCtrlRetribuzioniList.EntityCollection;
                oSviluppatore.WtlUserId = m_txtWtlLogin.Text;
                oSviluppatore.WtlPassword = m_txtWtlPassword.Text;

                // With no group selected, IdGruppo keeps whatever value it already had.
                if (m_cbGruppo.SelectedItem != null)
                {
                    IdBusinessItem oSelectedGroup = m_cbGruppo.SelectedItem as IdBusinessItem;
                    oSviluppatore.IdGruppo = oSelectedGroup.ItemId;
                }
            }
            else
            {
                return false;
            }

            // Once the fields are copied, the result comes from the base class's own OnGetEntity.
            return base.OnGetEntity(ref oEntity);
        }

        #endregion

        /// <summary>
        /// Each edit handler removes any error mark that validation put on its control and marks
        /// the entity changed; the assignments in OnSetEntity can raise these events too.
        /// </summary>
        private void m_txtNomeSviluppatore_TextChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }

        private void m_txtCognomeSviluppatore_TextChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }

        private void m_oCtrlRetribuzioniControl_Load(object sender, EventArgs e)
        {

        }

        private void m_txtUtenteWindows_TextChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }

        private void m_cbGruppo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }

        private void m_ckbIsWTLAdmin_CheckedChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }

        private void m_ckbIsAnonimo_CheckedChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }
    }
}
