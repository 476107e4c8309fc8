/*
 * Edits a WorkTrackerLiteOptions object in a dialog. The caller assigns the options property and
 * calls RenderForm to copy its values into the controls; ReadEntity copies them back, and both do
 * nothing while the property is null. OK closes the form only when the lunch-break duration text
 * passes AttivitaSviluppatore.TryParseTime; otherwise the ErrorProvider flags the box, and the
 * flag clears on the next edit. The two checkboxes enable or disable the inputs that depend on
 * them.
 */
namespace WorkTrackerLite
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using WorkTrackerLite.BusinessLayer;
	using WorkTrackerLiteClient.Properties;



	public class FormOpzioniDetails : System.Windows.Forms.Form
	{
		#region private declarations
		/// <summary>
		/// Shared by RenderForm, ReadEntity and the Load handler; each of them skips its work while
		/// this is null.
		/// </summary>
		private WorkTrackerLiteOptions m_oWorkTrackerLiteOptions;
		#endregion

		#region public properties
		public WorkTrackerLiteOptions WorkTrackerLiteOptions
		{
			get {return m_oWorkTrackerLiteOptions;}
			set {m_oWorkTrackerLiteOptions = value;}
		}
		#endregion

		private System.Windows.Forms.GroupBox m_gbPausaPranzo;
		private System.Windows.Forms.Label m_lblDurata;
		private System.Windows.Forms.Label m_lblInizioPausa;
		private System.Windows.Forms.CheckBox m_cbPausaPranzo;
		private System.Windows.Forms.DateTimePicker m_dtOraInizioPranzo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox m_txtDurataPausaPranzo;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.ErrorProvider m_epError;
		private System.Windows.Forms.GroupBox m_gbAltro;
		private System.Windows.Forms.NumericUpDown m_nuoMinAutoSave;
		private System.Windows.Forms.Label m_lblDurataSalvataggio;
		private System.Windows.Forms.NumericUpDown m_nupMinutiNotificaInattivita;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox m_cbAbilitaNotificaInattivita;
		private System.ComponentModel.IContainer components;

				public FormOpzioniDetails()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}

		#region event handling
		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set before Close so that the code that showed the dialog can tell
			// Cancel from OK.
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void m_btnOk_Click(object sender, System.EventArgs e)
		{
			// On a failed check the form stays open and DialogResult is left unchanged.
			if (CheckCampiNecessari())
			{
				DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		#endregion

		#region check
		/// <summary>
		/// Only the duration text needs checking, because the other inputs are checkboxes, a picker
		/// and bounded up-down controls. Any text that TryParseTime rejects sets the error icon and
		/// makes this return false.
		/// </summary>
		private bool CheckCampiNecessari()
		{
			int iMinutes = 0;
			bool bIsError = false;

			if (!AttivitaSviluppatore.TryParseTime(m_txtDurataPausaPranzo.Text, out iMinutes))
			{
				m_epError.SetError(m_txtDurataPausaPranzo, WorkTrackerLiteClient.Properties.Resources.FormOptions_Err_TimeFormat);
				bIsError = true;
			}

			return  !bIsError;
		}
		#endregion

		private void m_txtDurataPausaPranzo_TextChanged(object sender, System.EventArgs e)
		{
			// An empty message removes the error icon, so a flagged duration loses its mark as
			// soon as the user types.
			m_epError.SetError(m_txtDurataPausaPranzo, "");
		}

		#region public methods
		public void RenderForm()
		{
			if (null == WorkTrackerLiteOptions )
				return;

			m_cbPausaPranzo.Checked = WorkTrackerLiteOptions.AttivaPausaPranzo;
			// The minutes are shown through FormatMinutes so that TryParseTime in
			// CheckCampiNecessari and ReadEntity can read the text back.
			m_txtDurataPausaPranzo.Text = AttivitaSviluppatore.FormatMinutes(WorkTrackerLiteOptions.MinutiDurataPausaPranzo);
			m_dtOraInizioPranzo.Value = WorkTrackerLiteOptions.InizioPausaPranzo;
			// NumericUpDown.Value throws if the number lies outside the control's Minimum and
			// Maximum, and the notification box has a maximum of 180.
			m_nuoMinAutoSave.Value = WorkTrackerLiteOptions.MinutiSalvataggioAutomatico;
			m_nupMinutiNotificaInattivita.Value = WorkTrackerLiteOptions.MinutiAttesaNotificaInattivita;
			m_cbAbilitaNotificaInattivita.Checked = WorkTrackerLiteOptions.NotificaInattivita;
		}

		public void ReadEntity()
		{
			if (null == WorkTrackerLiteOptions )
				return;

			WorkTrackerLiteOptions.AttivaPausaPranzo = m_cbPausaPranzo.Checked;
			WorkTrackerLiteOptions.InizioPausaPranzo = m_dtOraInizioPranzo.Value;

			int iMinutes = 0;

			// If the text does not parse, the previous duration is kept while the other fields are
			// still copied.
			if (AttivitaSviluppatore.TryParseTime(m_txtDurataPausaPranzo.Text, out iMinutes)) 
			{
				WorkTrackerLiteOptions.MinutiDurataPausaPranzo = iMinutes;
			}

			WorkTrackerLiteOptions.MinutiSalvataggioAutomatico = (int)m_nuoMinAutoSave.Value;
			WorkTrackerLiteOptions.NotificaInattivita = m_cbAbilitaNotificaInattivita.Checked;
			WorkTrackerLiteOptions.MinutiAttesaNotificaInattivita = (int)m_nupMinutiNotificaInattivita.Value;
		}
		#endregion

		private void m_cbPausaPranzo_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires only when Checked actually changes, so the Load handler also
			// sets this enabled state from the options.
			m_dtOraInizioPranzo.Enabled = m_cbPausaPranzo.Checked;
			m_txtDurataPausaPranzo.Enabled = m_cbPausaPranzo.Checked;
		}

		private void FormOpzioniDetails_Load(object sender, System.EventArgs e)
		{
			if (null != m_oWorkTrackerLiteOptions)
			{
				m_dtOraInizioPranzo.Enabled = m_oWorkTrackerLiteOptions.AttivaPausaPranzo;
				m_txtDurataPausaPranzo.Enabled = m_oWorkTrackerLiteOptions.AttivaPausaPranzo;
			}
		}

		private void m_cbAbilitaNotificaInattivita_CheckedChanged(object sender, System.EventArgs e)
		{
			// The waiting-minutes box is usable only while inactivity notification is ticked.
			m_nupMinutiNotificaInattivita.Enabled = this.m_cbAbilitaNotificaInattivita.Checked;
			
		}

		#region  Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components such as the ErrorProvider live in this container and are released only on
			// an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOpzioniDetails));
            this.m_gbPausaPranzo = new System.Windows.Forms.GroupBox();
            this.m_txtDurataPausaPranzo = new System.Windows.Forms.TextBox();
            this.m_dtOraInizioPranzo = new System.Windows.Forms.DateTimePicker();
            this.m_lblDurata = new System.Windows.Forms.Label();
            this.m_lblInizioPausa = new System.Windows.Forms.Label();
            this.m_cbPausaPranzo = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_gbAltro = new System.Windows.Forms.GroupBox();
            this.m_nupMinutiNotificaInattivita = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cbAbilitaNotificaInattivita = new System.Windows.Forms.CheckBox();
            this.m_nuoMinAutoSave = new System.Windows.Forms.NumericUpDown();
            this.m_lblDurataSalvataggio = new System.Windows.Forms.Label();
            this.m_gbPausaPranzo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epError)).BeginInit();
            this.m_gbAltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupMinutiNotificaInattivita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nuoMinAutoSave)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gbPausaPranzo
            // 
            this.m_gbPausaPranzo.AccessibleDescription = null;
            this.m_gbPausaPranzo.AccessibleName = null;
            resources.ApplyResources(this.m_gbPausaPranzo, "m_gbPausaPranzo");
            this.m_gbPausaPranzo.BackgroundImage = null;
            this.m_gbPausaPranzo.Controls.Add(this.m_txtDurataPausaPranzo);
            this.m_gbPausaPranzo.Controls.Add(this.m_dtOraInizioPranzo);
            this.m_gbPausaPranzo.Controls.Add(this.m_lblDurata);
            this.m_gbPausaPranzo.Controls.Add(this.m_lblInizioPausa);
            this.m_gbPausaPranzo.Controls.Add(this.m_cbPausaPranzo);
            this.m_epError.SetError(this.m_gbPausaPranzo, resources.GetString("m_gbPausaPranzo.Error"));
            this.m_gbPausaPranzo.Font = null;
            this.m_epError.SetIconAlignment(this.m_gbPausaPranzo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_gbPausaPranzo.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_gbPausaPranzo, ((int)(resources.GetObject("m_gbPausaPranzo.IconPadding"))));
            this.m_gbPausaPranzo.Name = "m_gbPausaPranzo";
            this.m_gbPausaPranzo.TabStop = false;
            // 
            // m_txtDurataPausaPranzo
            // 
            this.m_txtDurataPausaPranzo.AccessibleDescription = null;
            this.m_txtDurataPausaPranzo.AccessibleName = null;
            resources.ApplyResources(this.m_txtDurataPausaPranzo, "m_txtDurataPausaPranzo");
            this.m_txtDurataPausaPranzo.BackgroundImage = null;
            this.m_epError.SetError(this.m_txtDurataPausaPranzo, resources.GetString("m_txtDurataPausaPranzo.Error"));
            this.m_txtDurataPausaPranzo.Font = null;
            this.m_epError.SetIconAlignment(this.m_txtDurataPausaPranzo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_txtDurataPausaPranzo.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_txtDurataPausaPranzo, ((int)(resources.GetObject("m_txtDurataPausaPranzo.IconPadding"))));
            this.m_txtDurataPausaPranzo.Name = "m_txtDurataPausaPranzo";
            this.m_txtDurataPausaPranzo.TextChanged += new System.EventHandler(this.m_txtDurataPausaPranzo_TextChanged);
            // 
            // m_dtOraInizioPranzo
            // 
            this.m_dtOraInizioPranzo.AccessibleDescription = null;
            this.m_dtOraInizioPranzo.AccessibleName = null;
            resources.ApplyResources(this.m_dtOraInizioPranzo, "m_dtOraInizioPranzo");
            this.m_dtOraInizioPranzo.BackgroundImage = null;
            this.m_dtOraInizioPranzo.CalendarFont = null;
            this.m_epError.SetError(this.m_dtOraInizioPranzo, resources.GetString("m_dtOraInizioPranzo.Error"));
            this.m_dtOraInizioPranzo.Font = null;
            this.m_dtOraInizioPranzo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_epError.SetIconAlignment(this.m_dtOraInizioPranzo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_dtOraInizioPranzo.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_dtOraInizioPranzo, ((int)(resources.GetObject("m_dtOraInizioPranzo.IconPadding"))));
            this.m_dtOraInizioPranzo.Name = "m_dtOraInizioPranzo";
            this.m_dtOraInizioPranzo.ShowUpDown = true;
            this.m_dtOraInizioPranzo.TabStop = false;
            this.m_dtOraInizioPranzo.Value = new System.DateTime(2007, 11, 8, 0, 0, 0, 0);
            // 
            // m_lblDurata
            // 
            this.m_lblDurata.AccessibleDescription = null;
            this.m_lblDurata.AccessibleName = null;
            resources.ApplyResources(this.m_lblDurata, "m_lblDurata");
            this.m_epError.SetError(this.m_lblDurata, resources.GetString("m_lblDurata.Error"));
            this.m_lblDurata.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblDurata, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblDurata.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblDurata, ((int)(resources.GetObject("m_lblDurata.IconPadding"))));
            this.m_lblDurata.Name = "m_lblDurata";
            // 
            // m_lblInizioPausa
            // 
            this.m_lblInizioPausa.AccessibleDescription = null;
            this.m_lblInizioPausa.AccessibleName = null;
            resources.ApplyResources(this.m_lblInizioPausa, "m_lblInizioPausa");
            this.m_epError.SetError(this.m_lblInizioPausa, resources.GetString("m_lblInizioPausa.Error"));
            this.m_lblInizioPausa.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblInizioPausa, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblInizioPausa.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblInizioPausa, ((int)(resources.GetObject("m_lblInizioPausa.IconPadding"))));
            this.m_lblInizioPausa.Name = "m_lblInizioPausa";
            // 
            // m_cbPausaPranzo
            // 
            this.m_cbPausaPranzo.AccessibleDescription = null;
            this.m_cbPausaPranzo.AccessibleName = null;
            resources.ApplyResources(this.m_cbPausaPranzo, "m_cbPausaPranzo");
            this.m_cbPausaPranzo.BackgroundImage = null;
            this.m_epError.SetError(this.m_cbPausaPranzo, resources.GetString("m_cbPausaPranzo.Error"));
            this.m_cbPausaPranzo.Font = null;
            this.m_epError.SetIconAlignment(this.m_cbPausaPranzo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_cbPausaPranzo.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_cbPausaPranzo, ((int)(resources.GetObject("m_cbPausaPranzo.IconPadding"))));
            this.m_cbPausaPranzo.Name = "m_cbPausaPranzo";
            this.m_cbPausaPranzo.UseVisualStyleBackColor = true;
            this.m_cbPausaPranzo.CheckedChanged += new System.EventHandler(this.m_cbPausaPranzo_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.m_epError.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
            this.pictureBox1.Font = null;
            this.m_epError.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
            this.m_epError.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // m_btnOk
            // 
            this.m_btnOk.AccessibleDescription = null;
            this.m_btnOk.AccessibleName = null;
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.BackgroundImage = null;
            this.m_epError.SetError(this.m_btnOk, resources.GetString("m_btnOk.Error"));
            this.m_btnOk.Font = null;
            this.m_epError.SetIconAlignment(this.m_btnOk, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnOk.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_btnOk, ((int)(resources.GetObject("m_btnOk.IconPadding"))));
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.AccessibleDescription = null;
            this.m_btnCancel.AccessibleName = null;
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.BackgroundImage = null;
            this.m_epError.SetError(this.m_btnCancel, resources.GetString("m_btnCancel.Error"));
            this.m_btnCancel.Font = null;
            this.m_epError.SetIconAlignment(this.m_btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btnCancel.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_btnCancel, ((int)(resources.GetObject("m_btnCancel.IconPadding"))));
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_epError
            // 
            this.m_epError.ContainerControl = this;
            resources.ApplyResources(this.m_epError, "m_epError");
            // 
            // m_gbAltro
            // 
            this.m_gbAltro.AccessibleDescription = null;
            this.m_gbAltro.AccessibleName = null;
            resources.ApplyResources(this.m_gbAltro, "m_gbAltro");
            this.m_gbAltro.BackgroundImage = null;
            this.m_gbAltro.Controls.Add(this.m_nupMinutiNotificaInattivita);
            this.m_gbAltro.Controls.Add(this.label1);
            this.m_gbAltro.Controls.Add(this.m_cbAbilitaNotificaInattivita);
            this.m_gbAltro.Controls.Add(this.m_nuoMinAutoSave);
            this.m_gbAltro.Controls.Add(this.m_lblDurataSalvataggio);
            this.m_epError.SetError(this.m_gbAltro, resources.GetString("m_gbAltro.Error"));
            this.m_gbAltro.Font = null;
            this.m_epError.SetIconAlignment(this.m_gbAltro, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_gbAltro.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_gbAltro, ((int)(resources.GetObject("m_gbAltro.IconPadding"))));
            this.m_gbAltro.Name = "m_gbAltro";
            this.m_gbAltro.TabStop = false;
            // 
            // m_nupMinutiNotificaInattivita
            // 
            this.m_nupMinutiNotificaInattivita.AccessibleDescription = null;
            this.m_nupMinutiNotificaInattivita.AccessibleName = null;
            resources.ApplyResources(this.m_nupMinutiNotificaInattivita, "m_nupMinutiNotificaInattivita");
            this.m_epError.SetError(this.m_nupMinutiNotificaInattivita, resources.GetString("m_nupMinutiNotificaInattivita.Error"));
            this.m_nupMinutiNotificaInattivita.Font = null;
            this.m_epError.SetIconAlignment(this.m_nupMinutiNotificaInattivita, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_nupMinutiNotificaInattivita.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_nupMinutiNotificaInattivita, ((int)(resources.GetObject("m_nupMinutiNotificaInattivita.IconPadding"))));
            this.m_nupMinutiNotificaInattivita.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.m_nupMinutiNotificaInattivita.Name = "m_nupMinutiNotificaInattivita";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.m_epError.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.m_epError.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.m_epError.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // m_cbAbilitaNotificaInattivita
            // 
            this.m_cbAbilitaNotificaInattivita.AccessibleDescription = null;
            this.m_cbAbilitaNotificaInattivita.AccessibleName = null;
            resources.ApplyResources(this.m_cbAbilitaNotificaInattivita, "m_cbAbilitaNotificaInattivita");
            this.m_cbAbilitaNotificaInattivita.BackgroundImage = null;
            this.m_epError.SetError(this.m_cbAbilitaNotificaInattivita, resources.GetString("m_cbAbilitaNotificaInattivita.Error"));
            this.m_cbAbilitaNotificaInattivita.Font = null;
            this.m_epError.SetIconAlignment(this.m_cbAbilitaNotificaInattivita, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_cbAbilitaNotificaInattivita.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_cbAbilitaNotificaInattivita, ((int)(resources.GetObject("m_cbAbilitaNotificaInattivita.IconPadding"))));
            this.m_cbAbilitaNotificaInattivita.Name = "m_cbAbilitaNotificaInattivita";
            this.m_cbAbilitaNotificaInattivita.UseVisualStyleBackColor = true;
            this.m_cbAbilitaNotificaInattivita.CheckedChanged += new System.EventHandler(this.m_cbAbilitaNotificaInattivita_CheckedChanged);
            // 
            // m_nuoMinAutoSave
            // 
            this.m_nuoMinAutoSave.AccessibleDescription = null;
            this.m_nuoMinAutoSave.AccessibleName = null;
            resources.ApplyResources(this.m_nuoMinAutoSave, "m_nuoMinAutoSave");
            this.m_epError.SetError(this.m_nuoMinAutoSave, resources.GetString("m_nuoMinAutoSave.Error"));
            this.m_nuoMinAutoSave.Font = null;
            this.m_epError.SetIconAlignment(this.m_nuoMinAutoSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_nuoMinAutoSave.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_nuoMinAutoSave, ((int)(resources.GetObject("m_nuoMinAutoSave.IconPadding"))));
            this.m_nuoMinAutoSave.Name = "m_nuoMinAutoSave";
            // 
            // m_lblDurataSalvataggio
            // 
            this.m_lblDurataSalvataggio.AccessibleDescription = null;
            this.m_lblDurataSalvataggio.AccessibleName = null;
            resources.ApplyResources(this.m_lblDurataSalvataggio, "m_lblDurataSalvataggio");
            this.m_epError.SetError(this.m_lblDurataSalvataggio, resources.GetString("m_lblDurataSalvataggio.Error"));
            this.m_lblDurataSalvataggio.Font = null;
            this.m_epError.SetIconAlignment(this.m_lblDurataSalvataggio, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lblDurataSalvataggio.IconAlignment"))));
            this.m_epError.SetIconPadding(this.m_lblDurataSalvataggio, ((int)(resources.GetObject("m_lblDurataSalvataggio.IconPadding"))));
            this.m_lblDurataSalvataggio.Name = "m_lblDurataSalvataggio";
            // 
            // FormOpzioniDetails
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_gbAltro);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_gbPausaPranzo);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "FormOpzioniDetails";
            this.Load += new System.EventHandler(this.FormOpzioniDetails_Load);
            this.m_gbPausaPranzo.ResumeLayout(false);
            this.m_gbPausaPranzo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_epError)).EndInit();
            this.m_gbAltro.ResumeLayout(false);
            this.m_gbAltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nupMinutiNotificaInattivita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nuoMinAutoSave)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
