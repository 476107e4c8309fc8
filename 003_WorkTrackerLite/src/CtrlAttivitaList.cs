/*
 * A list control built on ControlEntityStandardList that, while Program.SoftwareActivated is
 * false, trims the list to Program.MAX_ATTIVITA_FREE_VER entries and disables the add button once
 * that cap is reached. The check runs both after the list is filled and after each save.
 */
using System;
using System.Windows.Forms;

using mivero.windows.forms.Controls;
using MiveRo.Framework.Business;



namespace WorkTrackerLite
{
    public partial class CtrlAttivitaList : ControlEntityStandardList
    {
        #region COSTRUTTORI

        public CtrlAttivitaList()
            : base()
        {
            InitializeComponent();
        }

        #endregion //COSTRUTTORI

        #region METODI

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //METODI

        private void CtrlAttivitaList_Load(object sender, EventArgs e)
        {

        }

        private void m_btnDeleteEntity_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// base.InitializeList runs first so the items exist before trimming. With the cap at 2 and
        /// 5 items loaded, the loop removes indexes 4, 3 and 2 from the end. With exactly 2 items
        /// the loop does nothing, but adding is still disabled.
        /// </summary>
        protected override void InitializeList()
        {
            base.InitializeList();
            if (!Program.SoftwareActivated && m_lvEntitiesList.Items.Count >= Program.MAX_ATTIVITA_FREE_VER)
            {//tolgo le voci che eccedono    
                while (m_lvEntitiesList.Items.Count > Program.MAX_ATTIVITA_FREE_VER)
                {
                    m_lvEntitiesList.Items.RemoveAt(m_lvEntitiesList.Items.Count - 1);
                }
                m_btnAddEntity.Enabled = false;
            }
        }

        /// <summary>
        /// The check runs after base.SaveEntity, so the count includes the entry just saved. This
        /// method only disables the add button and never enables it again.
        /// </summary>
        protected override void SaveEntity(BusinessEntity oEntity)
        {
            base.SaveEntity(oEntity);
            if (!Program.SoftwareActivated && m_lvEntitiesList.Items.Count >= Program.MAX_ATTIVITA_FREE_VER)
            {//tolgo le voci che eccedono    
                m_btnAddEntity.Enabled = false;
            }
        }


    }
}
