/*
 * Shows and edits a client (Cliente) in an entity dialog with a company-name box and a phone box.
 * OnSetEntity fills the boxes from the client, or empties them on null. OnGetEntity validates
 * first, then writes both texts back and hands off to the base class. Typing in either box clears
 * its error and marks the entity changed.
 */
using System;
using System.Windows.Forms;

using mivero.windows.forms;

using MiveRo.Framework.Business;

using WorkTrackerLite.Properties;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite
{
    public partial class FormClienteDetails : FormEntityDialog
    {
        public FormClienteDetails()
        {
            InitializeComponent();
        }

        protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
        {
            if( oNewEntity == null )
            {
                this.m_txtRagioneSociale.Text = "";
                this.m_txtNumeroTelefonico.Text = "";
                return;
            }

            Cliente oCliente = oNewEntity as Cliente;

            this.m_txtRagioneSociale.Text = oCliente.RagioneSociale;
            this.m_txtNumeroTelefonico.Text = oCliente.Telefono;
          
        }

        protected override bool OnGetEntity(ref BusinessEntity oEntity)
        {
            if( oEntity != null )
            {
                // Checks set this flag after reporting an error on their control, and one early
                // return follows them, so the client is written only when every check passes.
                Boolean bError = false;

                // Only an empty name fails here; a name made of spaces passes.
                if( String.IsNullOrEmpty( this.m_txtRagioneSociale.Text ) )
                {
                    SignalControlError( Resources.FormClienteDetails_scer_m_txtRagioneSociale, this.m_txtRagioneSociale );
                    bError = true;
                }              
                
                if( bError )
                    return false;

                Cliente oCliente = oEntity as Cliente;
                oCliente.RagioneSociale = m_txtRagioneSociale.Text;
                oCliente.Telefono = m_txtNumeroTelefonico.Text;
                

            }
            else
                return false;

            return base.OnGetEntity(ref oEntity);
        }

        private void m_txtRagioneSociale_TextChanged(object sender, EventArgs e)
        {
            ClearError( sender as Control );
            SetEnityAsChanged();
        }

        /// <summary>
        /// Unlike the pay-rate control, these handlers do not raise a control-changed event.
        /// </summary>
        private void m_txtNumeroTelefonico_TextChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }
    }
}
