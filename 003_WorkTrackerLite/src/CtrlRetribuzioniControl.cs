/*
 * Edits one pay record (Retribuzione) through an hourly-rate spinner, start and end date pickers
 * and a current-record checkbox. OnSetEntity copies the record into the controls, or resets them
 * when given null. OnGetEntity copies the controls back into the supplied record and then lets the
 * base class finish. Each control's change handler reports the edit to the host.
 */
using System;
using System.Windows.Forms;

using mivero.windows.forms.Controls;
using WorkTrackerLite.BusinessLayer;

using MiveRo.Framework.Business;

namespace WorkTrackerLite
{
    public partial class CtrlRetribuzioniControl : ControlEntity
    {
        #region Private Properties

        private Sviluppatore m_oSviluppatore = null;
        
        #endregion
        #region Public Properties

        public Sviluppatore Sviluppatore
        {
            get { return m_oSviluppatore; }
            set { m_oSviluppatore = value; }
        }

        #endregion
        
        public CtrlRetribuzioniControl()
        {
            InitializeComponent();
        }

        protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
        {
            // Null means there is no record, so the spinner goes back to 0 and the checkbox is
            // cleared, leaving a blank form.
            if (oNewEntity == null)
            {
                this.m_nupRetribuzioneOraria.Value = 0;
                this.m_dtpDataInizio.Text = "";
                this.m_dtpDataFine.Text = "";
                this.m_ckbIsCurrentRetribuzione.Checked = false;
                return;
            }

            Retribuzione oRetribuzione = oNewEntity as Retribuzione;

            // The float rate becomes a decimal, for example 12.5 becomes 12.5m. A rate outside the
            // spinner's designer range of 0 to 200 makes NumericUpDown throw
            // ArgumentOutOfRangeException.
            this.m_nupRetribuzioneOraria.Value = (decimal)oRetribuzione.RetribuzioneOraria;
            this.m_dtpDataInizio.Value = oRetribuzione.DataInizio;
            this.m_dtpDataFine.Value = oRetribuzione.DataFine;
            this.m_ckbIsCurrentRetribuzione.Checked = oRetribuzione.IsRetribuzioneAttuale;
        }

        protected override bool OnGetEntity(ref BusinessEntity oEntity)
        {
            // With no record to fill, it returns false and writes nothing. Otherwise the result is
            // whatever the base class returns after the copy.
            if (oEntity != null)
            {
                Retribuzione oRetribuzione = oEntity as Retribuzione;

                // The spinner's decimal value is cast back to float, the type the record holds.
                oRetribuzione.RetribuzioneOraria = (float)m_nupRetribuzioneOraria.Value;
                oRetribuzione.DataInizio = m_dtpDataInizio.Value;
                oRetribuzione.DataFine = m_dtpDataFine.Value;
                oRetribuzione.IsRetribuzioneAttuale = (m_ckbIsCurrentRetribuzione.Checked);

            }
            else
                return false;

            return base.OnGetEntity(ref oEntity);
        }

        /// <summary>
        /// The same three steps run for all four controls: clear that control's error marker, flag
        /// the entity as modified, then raise the control-changed event.
        /// </summary>
        private void m_nupRetribuzioneOraria_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
            SignalControlChangedEvent();
        }

        private void m_dtpDataInizio_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
            SignalControlChangedEvent();
        }

        private void m_dtpDataFine_ValueChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
            SignalControlChangedEvent();
        }

        private void m_ckbIsCurrentRetribuzione_CheckedChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
            SignalControlChangedEvent();
        }

    }
      
}
