namespace WorkTrackerLite
{
    partial class FormSviluppatoreDetails : mivero.windows.forms.FormEntityDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_lblNomeSviluppatore;
        private System.Windows.Forms.Label m_lblCognomeSviluppatore;
        private System.Windows.Forms.TextBox m_txtNomeSviluppatore;
        private System.Windows.Forms.TextBox m_txtCognomeSviluppatore;
        private System.Windows.Forms.GroupBox m_gbRetribuzioni;
        private CtrlRetribuzioniList m_oCtrlRetribuzioniList;
        private System.Windows.Forms.Label m_lblListaRetribuzioni;
        private WorkTrackerLite.CtrlRetribuzioniControl m_oCtrlRetribuzioniControl;
        private System.Windows.Forms.Label m_lblUtenteWindows;
        private System.Windows.Forms.TextBox m_txtUtenteWindows;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_cbGruppo;
        private System.Windows.Forms.CheckBox m_ckbIsWTLAdmin;
        private System.Windows.Forms.CheckBox m_ckbIsAnonimo;
        private System.Windows.Forms.TextBox m_txtWtlLogin;
        private System.Windows.Forms.TextBox m_txtWtlPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSviluppatoreDetails));
            this.m_lblNomeSviluppatore = new System.Windows.Forms.Label();
            this.m_lblCognomeSviluppatore = new System.Windows.Forms.Label();
            this.m_txtNomeSviluppatore = new System.Windows.Forms.TextBox();
            this.m_txtCognomeSviluppatore = new System.Windows.Forms.TextBox();
            this.m_gbRetribuzioni = new System.Windows.Forms.GroupBox();
            this.m_oCtrlRetribuzioniControl = new WorkTrackerLite.CtrlRetribuzioniControl();
            this.m_lblListaRetribuzioni = new System.Windows.Forms.Label();
            this.m_lblUtenteWindows = new System.Windows.Forms.Label();
            this.m_txtUtenteWindows = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cbGruppo = new System.Windows.Forms.ComboBox();
            this.m_oCtrlRetribuzioniList = new WorkTrackerLite.CtrlRetribuzioniList();
            this.m_ckbIsWTLAdmin = new System.Windows.Forms.CheckBox();
            this.m_ckbIsAnonimo = new System.Windows.Forms.CheckBox();
            this.m_txtWtlLogin = new System.Windows.Forms.TextBox();
            this.m_txtWtlPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_gbRetribuzioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnApply
            // 
            resources.ApplyResources(this.m_btnApply, "m_btnApply");
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            // 
            // m_lblNomeSviluppatore
            // 
            resources.ApplyResources(this.m_lblNomeSviluppatore, "m_lblNomeSviluppatore");
            this.m_lblNomeSviluppatore.Name = "m_lblNomeSviluppatore";
            // 
            // m_lblCognomeSviluppatore
            // 
            resources.ApplyResources(this.m_lblCognomeSviluppatore, "m_lblCognomeSviluppatore");
            this.m_lblCognomeSviluppatore.Name = "m_lblCognomeSviluppatore";
            // 
            // m_txtNomeSviluppatore
            // 
            resources.ApplyResources(this.m_txtNomeSviluppatore, "m_txtNomeSviluppatore");
            this.m_txtNomeSviluppatore.Name = "m_txtNomeSviluppatore";
            this.m_txtNomeSviluppatore.TextChanged += new System.EventHandler(this.m_txtNomeSviluppatore_TextChanged);
            // 
            // m_txtCognomeSviluppatore
            // 
            resources.ApplyResources(this.m_txtCognomeSviluppatore, "m_txtCognomeSviluppatore");
            this.m_txtCognomeSviluppatore.Name = "m_txtCognomeSviluppatore";
            this.m_txtCognomeSviluppatore.TextChanged += new System.EventHandler(this.m_txtCognomeSviluppatore_TextChanged);
            // 
            // m_gbRetribuzioni
            // 
            this.m_gbRetribuzioni.Controls.Add(this.m_oCtrlRetribuzioniControl);
            resources.ApplyResources(this.m_gbRetribuzioni, "m_gbRetribuzioni");
            this.m_gbRetribuzioni.Name = "m_gbRetribuzioni";
            this.m_gbRetribuzioni.TabStop = false;
            // 
            // m_oCtrlRetribuzioniControl
            // 
            this.m_oCtrlRetribuzioniControl.CommandName = null;
            this.m_oCtrlRetribuzioniControl.Entity = null;
            resources.ApplyResources(this.m_oCtrlRetribuzioniControl, "m_oCtrlRetribuzioniControl");
            this.m_oCtrlRetribuzioniControl.Logger = null;
            this.m_oCtrlRetribuzioniControl.MainForm = null;
            this.m_oCtrlRetribuzioniControl.Name = "m_oCtrlRetribuzioniControl";
            this.m_oCtrlRetribuzioniControl.ReadOnly = false;
            this.m_oCtrlRetribuzioniControl.Sviluppatore = null;
            this.m_oCtrlRetribuzioniControl.UndoManager = null;
            this.m_oCtrlRetribuzioniControl.Load += new System.EventHandler(this.m_oCtrlRetribuzioniControl_Load);
            // 
            // m_lblListaRetribuzioni
            // 
            resources.ApplyResources(this.m_lblListaRetribuzioni, "m_lblListaRetribuzioni");
            this.m_lblListaRetribuzioni.Name = "m_lblListaRetribuzioni";
            // 
            // m_lblUtenteWindows
            // 
            resources.ApplyResources(this.m_lblUtenteWindows, "m_lblUtenteWindows");
            this.m_lblUtenteWindows.Name = "m_lblUtenteWindows";
            // 
            // m_txtUtenteWindows
            // 
            resources.ApplyResources(this.m_txtUtenteWindows, "m_txtUtenteWindows");
            this.m_txtUtenteWindows.Name = "m_txtUtenteWindows";
            this.m_txtUtenteWindows.TextChanged += new System.EventHandler(this.m_txtUtenteWindows_TextChanged);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_cbGruppo
            // 
            this.m_cbGruppo.FormattingEnabled = true;
            resources.ApplyResources(this.m_cbGruppo, "m_cbGruppo");
            this.m_cbGruppo.Name = "m_cbGruppo";
            this.m_cbGruppo.SelectedIndexChanged += new System.EventHandler(this.m_cbGruppo_SelectedIndexChanged);
            // 
            // m_oCtrlRetribuzioniList
            // 
            this.m_oCtrlRetribuzioniList.CommandName = null;
            this.m_oCtrlRetribuzioniList.ConfirmForDelete = true;
            this.m_oCtrlRetribuzioniList.ConfirmForNew = false;
            this.m_oCtrlRetribuzioniList.ConfirmForUpdate = false;
            this.m_oCtrlRetribuzioniList.DetailsForm = null;
            this.m_oCtrlRetribuzioniList.EntityCollection = null;
            this.m_oCtrlRetribuzioniList.EntityControl = null;
            this.m_oCtrlRetribuzioniList.ListViewSortable = true;
            resources.ApplyResources(this.m_oCtrlRetribuzioniList, "m_oCtrlRetribuzioniList");
            this.m_oCtrlRetribuzioniList.Logger = null;
            this.m_oCtrlRetribuzioniList.MainForm = null;
            this.m_oCtrlRetribuzioniList.Name = "m_oCtrlRetribuzioniList";
            this.m_oCtrlRetribuzioniList.ReadOnly = false;
            this.m_oCtrlRetribuzioniList.ShowDeleteButton = true;
            this.m_oCtrlRetribuzioniList.ShowModifyButton = false;
            this.m_oCtrlRetribuzioniList.ShowNewButton = true;
            this.m_oCtrlRetribuzioniList.ShowSaveButton = true;
            this.m_oCtrlRetribuzioniList.UndoManager = null;
            // 
            // m_ckbIsWTLAdmin
            // 
            resources.ApplyResources(this.m_ckbIsWTLAdmin, "m_ckbIsWTLAdmin");
            this.m_ckbIsWTLAdmin.Name = "m_ckbIsWTLAdmin";
            this.m_ckbIsWTLAdmin.UseVisualStyleBackColor = true;
            this.m_ckbIsWTLAdmin.CheckedChanged += new System.EventHandler(this.m_ckbIsWTLAdmin_CheckedChanged);
            // 
            // m_ckbIsAnonimo
            // 
            resources.ApplyResources(this.m_ckbIsAnonimo, "m_ckbIsAnonimo");
            this.m_ckbIsAnonimo.Name = "m_ckbIsAnonimo";
            this.m_ckbIsAnonimo.UseVisualStyleBackColor = true;
            this.m_ckbIsAnonimo.CheckedChanged += new System.EventHandler(this.m_ckbIsAnonimo_CheckedChanged);
            // 
            // m_txtWtlLogin
            // 
            resources.ApplyResources(this.m_txtWtlLogin, "m_txtWtlLogin");
            this.m_txtWtlLogin.Name = "m_txtWtlLogin";
            // 
            // m_txtWtlPassword
            // 
            resources.ApplyResources(this.m_txtWtlPassword, "m_txtWtlPassword");
            this.m_txtWtlPassword.Name = "m_txtWtlPassword";
            this.m_txtWtlPassword.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_txtWtlPassword);
            this.Controls.Add(this.m_txtWtlLogin);
            this.Controls.Add(this.m_ckbIsAnonimo);
            this.Controls.Add(this.m_ckbIsWTLAdmin);
            this.Controls.Add(this.m_cbGruppo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_txtUtenteWindows);
            this.Controls.Add(this.m_lblUtenteWindows);
            this.Controls.Add(this.m_lblListaRetribuzioni);
            this.Controls.Add(this.m_oCtrlRetribuzioniList);
            this.Controls.Add(this.m_gbRetribuzioni);
            this.Controls.Add(this.m_txtCognomeSviluppatore);
            this.Controls.Add(this.m_txtNomeSviluppatore);
            this.Controls.Add(this.m_lblCognomeSviluppatore);
            this.Controls.Add(this.m_lblNomeSviluppatore);
            this.Name = "FormSviluppatoreDetails";
            this.Controls.SetChildIndex(this.m_lblNomeSviluppatore, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_btnOk, 0);
            this.Controls.SetChildIndex(this.m_btnApply, 0);
            this.Controls.SetChildIndex(this.m_lblCognomeSviluppatore, 0);
            this.Controls.SetChildIndex(this.m_txtNomeSviluppatore, 0);
            this.Controls.SetChildIndex(this.m_txtCognomeSviluppatore, 0);
            this.Controls.SetChildIndex(this.m_gbRetribuzioni, 0);
            this.Controls.SetChildIndex(this.m_oCtrlRetribuzioniList, 0);
            this.Controls.SetChildIndex(this.m_lblListaRetribuzioni, 0);
            this.Controls.SetChildIndex(this.m_lblUtenteWindows, 0);
            this.Controls.SetChildIndex(this.m_txtUtenteWindows, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.m_cbGruppo, 0);
            this.Controls.SetChildIndex(this.m_ckbIsWTLAdmin, 0);
            this.Controls.SetChildIndex(this.m_ckbIsAnonimo, 0);
            this.Controls.SetChildIndex(this.m_txtWtlLogin, 0);
            this.Controls.SetChildIndex(this.m_txtWtlPassword, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.m_gbRetribuzioni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
