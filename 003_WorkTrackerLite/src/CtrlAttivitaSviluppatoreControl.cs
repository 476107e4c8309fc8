/*
 * Editor for one AttivitaSviluppatore, the pairing of a developer with one of that developer's pay
 * entries. InitializeControl fills the developer combo from SviluppatoriHandler. OnSetEntity
 * selects the developer whose IdSviluppatore matches, and that selection change fills the pay
 * combo with the developer's Retribuzioni and preselects the current pay; only then can the
 * matching IdRetribuzione be picked. OnGetEntity requires both selections and writes the ids and
 * the developer's names back into the entity before handing over to the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using mivero.windows.forms.Controls;

using MiveRo.Framework.Business;

using WorkTrackerLite.BusinessLayer;
using WorkTrackerLite.CompactDataLayer;

namespace WorkTrackerLite
{
    /// <summary>
    /// Editor di una AttivitaSviluppatore: sviluppatore e retribuzione (tra quelle dello
    /// sviluppatore scelto) con cui è assegnato all'attività.
    /// </summary>
    public partial class CtrlAttivitaSviluppatoreControl : ControlEntity
    {
        public CtrlAttivitaSviluppatoreControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carica nella combo tutti gli sviluppatori; se non ce ne sono lo segnala.
        /// </summary>
        protected override void InitializeControl()
        {
            // Both combos are emptied so that a repeated initialisation does not duplicate items;
            // the pay combo is refilled only by a developer selection.
            m_cmbSviluppatore.Items.Clear();
            m_cmbRetribuzione.Items.Clear();

            SviluppatoriHandler oSviluppatoriHandler = (SviluppatoriHandler)MiveRo.Framework.Data.EntityHandler.EntityHandlers[typeof(Sviluppatore).FullName];
            List<Sviluppatore> aoSviluppatori = oSviluppatoriHandler.GetSviluppatoriList();

            // With no developers the warning is shown and the combo stays empty, so OnSetEntity
            // finds no match and OnGetEntity fails validation.
            if (aoSviluppatori.Count == 0)
            {
                MessageBox.Show(Properties.Resources.CtrlAttivitaSviluppatoreControl_Msg_Text_MancanoSviluppatori,
                                Properties.Resources.CtrlAttivitaSviluppatoreControl_Msg_Title_MancanoSviluppatori,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (Sviluppatore oSviluppatore in aoSviluppatori)
            {
                m_cmbSviluppatore.Items.Add(oSviluppatore);
            }
        }

        /// <summary>
        /// Seleziona lo sviluppatore e la retribuzione dell'assegnazione; una nuova assegnazione
        /// (IdSviluppatore non presente tra gli sviluppatori) lascia le combo senza selezione.
        /// </summary>
        protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
        {
            m_cmbSviluppatore.SelectedIndex = -1;
            // The pay list is also cleared here, so nothing from the previous assignment survives
            // even when the developer index was already -1.
            m_cmbRetribuzione.Items.Clear();

            if (oNewEntity == null)
            {
                return;
            }

            AttivitaSviluppatore oAttivitaSviluppatore = oNewEntity as AttivitaSviluppatore;

            foreach (Sviluppatore oSviluppatore in m_cmbSviluppatore.Items)
            {
                // For example, an assignment with IdSviluppatore 7 selects the item whose id is 7;
                // with no match both combos stay unselected.
                if (oSviluppatore.IdSviluppatore == oAttivitaSviluppatore.IdSviluppatore)
                {
                    // Il cambio di selezione carica le retribuzioni dello sviluppatore.
                    m_cmbSviluppatore.SelectedItem = oSviluppatore;
                    break;
                }
            }

            // This loop must run after the developer is selected, because only then does the pay
            // combo hold that developer's entries; a match replaces the preselected current pay,
            // otherwise that preselection stays.
            foreach (Retribuzione oRetribuzione in m_cmbRetribuzione.Items)
            {
                if (oRetribuzione.IdRetribuzione == oAttivitaSviluppatore.IdRetribuzione)
                {
                    m_cmbRetribuzione.SelectedItem = oRetribuzione;
                    break;
                }
            }
        }

        protected override bool OnGetEntity(ref BusinessEntity oEntity)
        {
            // A null entity returns false at once, without validation or error marks.
            if (oEntity != null)
            {
                // Both checks run before returning, so a missing developer and a missing pay are
                // signalled together.
                bool bError = false;

                // Sviluppatore e retribuzione sono obbligatori.
                if (m_cmbSviluppatore.SelectedItem == null)
                {
                    SignalControlError(Properties.Resources.CtrlAttivitaSviluppatoreControl_scer_m_cmbSviluppatore, m_cmbSviluppatore);
                    bError = true;
                }

                if (m_cmbRetribuzione.SelectedItem == null)
                {
                    SignalControlError(Properties.Resources.CtrlAttivitaSviluppatoreControl_scer_m_cmbRetribuzione, m_cmbRetribuzione);
                    bError = true;
                }

                if (bError)
                {
                    return false;
                }

                Sviluppatore oSviluppatore = (Sviluppatore)m_cmbSviluppatore.SelectedItem;
                Retribuzione oRetribuzione = (Retribuzione)m_cmbRetribuzione.SelectedItem;

                AttivitaSviluppatore oAttivitaSviluppatore = oEntity as AttivitaSviluppatore;
                oAttivitaSviluppatore.IdSviluppatore = oSviluppatore.IdSviluppatore;
                oAttivitaSviluppatore.IdRetribuzione = oRetribuzione.IdRetribuzione;
                // Nomi mostrati dalla lista delle assegnazioni
                oAttivitaSviluppatore.CognomeSviluppatore = oSviluppatore.Cognome;
                oAttivitaSviluppatore.NomeSviluppatore = oSviluppatore.Nome;
            }
            else
            {
                return false;
            }

            // The base class runs only after every field of the assignment has been written.
            return base.OnGetEntity(ref oEntity);
        }

        #region Event Handler

        /// <summary>
        /// Carica le retribuzioni dello sviluppatore scelto, selezionando quella attuale.
        /// </summary>
        private void m_cmbSviluppatore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any error mark left by an earlier failed OnGetEntity is removed once the user
            // changes the selection.
            ClearError(sender as Control);
            m_cmbRetribuzione.Items.Clear();

            Sviluppatore oSviluppatore = m_cmbSviluppatore.SelectedItem as Sviluppatore;
            if (oSviluppatore != null)
            {
                foreach (BusinessEntity oEntity in oSviluppatore.Retribuzioni)
                {
                    m_cmbRetribuzione.Items.Add(oEntity);
                }

                // An empty pay list leaves the pay combo unselectable, so OnGetEntity will fail
                // until another developer is chosen.
                if (m_cmbRetribuzione.Items.Count == 0)
                {
                    // Lo sviluppatore non ha retribuzioni: ne va scelto un altro (avviso solo
                    // per una scelta dell'utente, non durante il caricamento dell'entità).
                    if (!m_bSettingValue)
                        MessageBox.Show(Properties.Resources.CtrlAttivitaSviluppatoreControl_Msg_Text_NoRetribuzioni,
                                        Properties.Resources.CtrlAttivitaSviluppatoreControl_Msg_Title_NoRetribuzioni,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The current pay is preselected as a default; OnSetEntity may then replace it
                    // with the pay stored in the assignment.
                    Retribuzione oRetribuzioneAttuale = oSviluppatore.GetRetribuzioneAttuale();
                    if (oRetribuzioneAttuale != null)
                    {
                        m_cmbRetribuzione.SelectedItem = oRetribuzioneAttuale;
                    }
                }
            }

            // Every selection change, including a cleared selection, marks the entity changed and
            // raises the change event.
            SetEnityAsChanged();
            SignalControlChangedEvent();
        }

        private void m_cmbRetribuzione_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            // A pay change alone also counts as an edit, so a form can react even when the
            // developer stays the same.
            SetEnityAsChanged();
            SignalControlChangedEvent();
        }

        #endregion
    }
}
