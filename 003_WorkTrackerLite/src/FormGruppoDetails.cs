/*
 * Lets the user edit a group's one field, its description, inside a FormEntityDialog. OnSetEntity
 * copies the entity's Descrizione into the text box. OnGetEntity rejects an empty description,
 * writes the text back and then hands over to the base class. Each text edit clears the field's
 * error mark and flags the entity as changed.
 */
using System;
using System.Windows.Forms;

using mivero.windows.forms;

using MiveRo.Framework.Business;

using WorkTrackerLite.Properties;
using WorkTrackerLite.BusinessLayer;

namespace WorkTrackerLite
{
    /// <summary>
    /// Dettaglio di un gruppo: la sola descrizione, obbligatoria.
    /// </summary>
    public partial class FormGruppoDetails : FormEntityDialog
    {
        public FormGruppoDetails()
        {
            InitializeComponent();
        }

        protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
        {
            // A null entity leaves the box empty rather than showing the previous entity's text.
            if (oNewEntity == null)
            {
                this.m_txtDescrizione.Text = "";
                return;
            }

            Gruppo oGruppo = oNewEntity as Gruppo;

            this.m_txtDescrizione.Text = oGruppo.Descrizione;
        }

        protected override bool OnGetEntity(ref BusinessEntity oEntity)
        {
            // A null entity gives false, as an empty description does, and never reaches the base
            // OnGetEntity.
            if (oEntity != null)
            {
                // La descrizione è obbligatoria: vuota, l'entità non viene modificata.
                if (String.IsNullOrEmpty(this.m_txtDescrizione.Text))
                {
                    SignalControlError(Resources.FormGruppoDetails_scer_m_txtDescrizione, this.m_txtDescrizione);
                    return false;
                }

                Gruppo oGruppo = oEntity as Gruppo;
                oGruppo.Descrizione = m_txtDescrizione.Text;
            }
            else
                return false;

            // This is reached only after the description has been copied, so the base logic sees
            // the updated entity.
            return base.OnGetEntity(ref oEntity);
        }

        private void m_txtDescrizione_TextChanged(object sender, EventArgs e)
        {
            ClearError(sender as Control);
            SetEnityAsChanged();
        }
    }
}
