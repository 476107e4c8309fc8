/*
 * Builds an about dialog on FormDialog with two tabs: an empty information page for subclasses to
 * fill, and a components page. The components page lists each assembly loaded in the current
 * AppDomain with its version when the form loads.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// Dialog "Informazioni su": una scheda m_tpAbout (riempita dalle classi derivate) e una
    /// scheda con i componenti caricati e la loro versione. Le classi derivate aggiungono altre
    /// schede a m_tabAbout.
    /// </summary>
    public class FormAbout : FormDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.TabControl m_tabAbout;
        protected System.Windows.Forms.TabPage m_tpAbout;
        protected System.Windows.Forms.TabPage m_tpVersion;
        protected System.Windows.Forms.ListView m_lvComponents;
        protected System.Windows.Forms.ColumnHeader m_lvchName;
        protected System.Windows.Forms.ColumnHeader m_lvVersion;

        public FormAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Riempie l'elenco dei componenti con gli assembly caricati
        /// </summary>
        private void FormAbout_Load(object sender, EventArgs e)
        {
            // Clearing first leaves only the assemblies found by this pass in the list.
            m_lvComponents.Items.Clear();
            foreach (Assembly oAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                AssemblyName oName = oAssembly.GetName();
                ListViewItem oItem = new ListViewItem(oName.Name);
                // Version may be null, so the column gets an empty string instead of a call on
                // null.
                oItem.SubItems.Add(oName.Version != null ? oName.Version.ToString() : "");
                m_lvComponents.Items.Add(oItem);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Layout

        /// <summary>
        /// m_btnOk and m_btnCancel are not created here; they come from FormDialog. Cancel is
        /// hidden but is still CancelButton, so Esc closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabAbout = new System.Windows.Forms.TabControl();
            this.m_tpAbout = new System.Windows.Forms.TabPage();
            this.m_tpVersion = new System.Windows.Forms.TabPage();
            this.m_lvComponents = new System.Windows.Forms.ListView();
            this.m_lvchName = new System.Windows.Forms.ColumnHeader();
            this.m_lvVersion = new System.Windows.Forms.ColumnHeader();
            this.m_tabAbout.SuspendLayout();
            this.m_tpVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabAbout
            // 
            this.m_tabAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabAbout.Controls.Add(this.m_tpAbout);
            this.m_tabAbout.Controls.Add(this.m_tpVersion);
            this.m_tabAbout.Location = new System.Drawing.Point(0, 0);
            this.m_tabAbout.Name = "m_tabAbout";
            this.m_tabAbout.SelectedIndex = 0;
            this.m_tabAbout.Size = new System.Drawing.Size(341, 310);
            this.m_tabAbout.TabIndex = 2;
            // 
            // m_tpAbout
            // 
            this.m_tpAbout.Location = new System.Drawing.Point(4, 22);
            this.m_tpAbout.Name = "m_tpAbout";
            this.m_tpAbout.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpAbout.Size = new System.Drawing.Size(333, 284);
            this.m_tpAbout.TabIndex = 0;
            this.m_tpAbout.Text = "Informazioni";
            this.m_tpAbout.UseVisualStyleBackColor = true;
            // 
            // m_tpVersion
            // 
            this.m_tpVersion.Controls.Add(this.m_lvComponents);
            this.m_tpVersion.Location = new System.Drawing.Point(4, 22);
            this.m_tpVersion.Name = "m_tpVersion";
            this.m_tpVersion.Padding = new System.Windows.Forms.Padding(3);
            this.m_tpVersion.Size = new System.Drawing.Size(333, 284);
            this.m_tpVersion.TabIndex = 1;
            this.m_tpVersion.Text = "Componenti";
            this.m_tpVersion.UseVisualStyleBackColor = true;
            // 
            // m_lvComponents
            // 
            this.m_lvComponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvchName,
            this.m_lvVersion});
            this.m_lvComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvComponents.FullRowSelect = true;
            this.m_lvComponents.Name = "m_lvComponents";
            this.m_lvComponents.TabIndex = 0;
            this.m_lvComponents.View = System.Windows.Forms.View.Details;
            // 
            // m_lvchName
            // 
            this.m_lvchName.Text = "Nome";
            this.m_lvchName.Width = 200;
            // 
            // m_lvVersion
            // 
            this.m_lvVersion.Text = "Versione";
            this.m_lvVersion.Width = 100;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Location = new System.Drawing.Point(254, 316);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Visible = false;
            // 
            // FormAbout
            // 
            this.AcceptButton = this.m_btnOk;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(341, 344);
            this.Controls.Add(this.m_tabAbout);
            this.Name = "FormAbout";
            this.Text = "Informazioni su";
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.m_tabAbout.ResumeLayout(false);
            this.m_tpVersion.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
