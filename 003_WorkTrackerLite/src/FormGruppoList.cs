/*
 * Lists group entities in the inherited list-view form, adding one resource-configured column and
 * registering IdGruppo as the key field that identifies each listed entity; everything else comes
 * from the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WorkTrackerLite
{
    /// <summary>
    /// Classe FormGruppoList
    /// </summary>
    public class FormGruppoList : mivero.windows.forms.FormListViewEntityItems
    {
        #region private column members
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The single list-view column, added to the inherited m_lvItems in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        #endregion

        #region public properties
        #endregion
        //========================================================
        #region constructors
        /// <summary>
        /// Construttore della classe FormGruppoList
        /// </summary>
        public FormGruppoList()
        {
            // Builds the column and registers the IdGruppo key; the base class reads the key to
            // identify entities.
            InitializeComponent();
        }
        #endregion
        //========================================================
        #region private methods
        #endregion
        //========================================================
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components here, so the null check below keeps
            // disposal from throwing.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGruppoList));
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_btnRefresh
            // 
            resources.ApplyResources(this.m_btnRefresh, "m_btnRefresh");
            // 
            // m_lvItems
            // 
            this.m_lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            // 
            // m_btnCopy
            // 
            resources.ApplyResources(this.m_btnCopy, "m_btnCopy");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.EntityKeyFields.Add("IdGruppo");
            this.Name = "FormGruppoList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
