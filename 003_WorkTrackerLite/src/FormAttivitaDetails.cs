/*
 * Wraps the activity editing control in an entity dialog. The base dialog pushes an entity in
 * through OnSetEntity, which hands it to the control, and reads it back through OnGetEntity, which
 * returns whatever entity the control holds.
 */
using System;
using System.Windows.Forms;
using MiveRo.Framework.Business;

namespace WorkTrackerLite
{
    public partial class FormAttivitaDetails : mivero.windows.forms.FormEntityDialog
    {
        #region Constructor

        public FormAttivitaDetails()
            : base()
        {
            InitializeComponent();
        }

        private void FormAttivitaDetails_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region overrides

        protected override void InitializeForm()
        {
            // The control gets the main form before the base initialization runs.
            m_ctrlAttivitaControl.MainForm = MainForm;

            base.InitializeForm();
        }

        protected override bool OnGetEntity(ref BusinessEntity oEntity)
        {
            oEntity = m_ctrlAttivitaControl.Entity;

            // A null entity from the control makes the read report failure.
            if (oEntity == null)
            {
                return false;
            }

            return true;
        }

        protected override void OnSetEntity(ref BusinessEntity oOldEntity, BusinessEntity oNewEntity)
        {
            m_ctrlAttivitaControl.Entity = oNewEntity;
        }
        #endregion
    }
}
