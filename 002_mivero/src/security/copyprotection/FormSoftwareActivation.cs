/*
 * Shows an activation dialog that gathers a name, surname and license code. Callers may prefill
 * name and surname through the properties, show the form, and after DialogResult.OK read the three
 * values back. Activate keeps the form open while the code box is empty and marks it with the
 * error provider. Editing that box clears the mark, and Cancel closes with DialogResult.Cancel.
 */
namespace mivero.security.copyprotection {
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Form di attivazione del software.
	/// </summary>
	public class FormSoftwareActivation : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_lblName;
		private System.Windows.Forms.Label m_lblSurname;
		private System.Windows.Forms.TextBox m_txtName;
		private System.Windows.Forms.TextBox m_txtSurname;
		private System.Windows.Forms.Label m_lblCustomerCode;
		private System.Windows.Forms.TextBox m_txtCustomerCode;
		private System.Windows.Forms.Button m_btnActivate;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.ErrorProvider m_epErrorProvider;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox m_gbInfos;
		private string m_sUserName = "";
		private string m_sUserSurname = "";
		private string m_sCustomerCode = "";

		public string UserName {
			get{ return m_sUserName; }
			set{ 
				// A null value is ignored, so both the field and the text box keep their previous
				// contents.
				if(value!=null)
				{
					m_sUserName = value; 
					m_txtName.Text = m_sUserName;
				}
			}
		}

		public string UserSurname {
			get{ return m_sUserSurname; }
			set{ 
				if(value!=null)
				{
					m_sUserSurname = value; 
					m_txtSurname.Text = m_sUserSurname;
				}
			}
		}

		public string CustomerCode {
			get{ return m_sCustomerCode; }
			// Unlike the two setters above, this one does not fill the text box, so a successful
			// Activate replaces a preset code with whatever the box holds.
			set{ m_sCustomerCode = value; }
		}


		public FormSoftwareActivation()
		{
			//
			// Necessario per il supporto della Finestra di progettazione
			//
			InitializeComponent();
		}

		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void m_btnActivate_Click(object sender, System.EventArgs e)
		{
			bool bError = false;
			// Only an exact empty string fails this check, so a code made only of spaces is
			// accepted.
			if(m_txtCustomerCode.Text==""){
				m_epErrorProvider.SetError(m_txtCustomerCode,"Please Set A Customer Code");
				bError = true;
			}

			if(bError)
				return;

			DialogResult = DialogResult.OK;
			// The fields are copied from the boxes only here, so after Cancel the properties still
			// hold their preset values.
			m_sCustomerCode = m_txtCustomerCode.Text;
			m_sUserName = m_txtName.Text;
			m_sUserSurname = m_txtSurname.Text;

			Close();
		}

		private void m_txtCustomerCode_TextChanged(object sender, System.EventArgs e)
		{
			m_epErrorProvider.SetError(m_txtCustomerCode,"");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo richiesto per il supporto della Finestra di progettazione - non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSoftwareActivation));
			this.m_lblName = new System.Windows.Forms.Label();
			this.m_lblSurname = new System.Windows.Forms.Label();
			this.m_txtName = new System.Windows.Forms.TextBox();
			this.m_txtSurname = new System.Windows.Forms.TextBox();
			this.m_lblCustomerCode = new System.Windows.Forms.Label();
			this.m_txtCustomerCode = new System.Windows.Forms.TextBox();
			this.m_btnActivate = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_epErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.m_gbInfos = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).BeginInit();
			this.m_gbInfos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lblName
			// 
			this.m_lblName.AutoSize = true;
			this.m_lblName.Location = new System.Drawing.Point(8, 23);
			this.m_lblName.Name = "m_lblName";
			this.m_lblName.Size = new System.Drawing.Size(35, 13);
			this.m_lblName.TabIndex = 0;
			this.m_lblName.Text = "Name";
			// 
			// m_lblSurname
			// 
			this.m_lblSurname.AutoSize = true;
			this.m_lblSurname.Location = new System.Drawing.Point(8, 49);
			this.m_lblSurname.Name = "m_lblSurname";
			this.m_lblSurname.Size = new System.Drawing.Size(49, 13);
			this.m_lblSurname.TabIndex = 1;
			this.m_lblSurname.Text = "Surname";
			// 
			// m_txtName
			// 
			this.m_txtName.Location = new System.Drawing.Point(93, 20);
			this.m_txtName.Name = "m_txtName";
			this.m_txtName.Size = new System.Drawing.Size(183, 20);
			this.m_txtName.TabIndex = 2;
			// 
			// m_txtSurname
			// 
			this.m_txtSurname.Location = new System.Drawing.Point(93, 46);
			this.m_txtSurname.Name = "m_txtSurname";
			this.m_txtSurname.Size = new System.Drawing.Size(183, 20);
			this.m_txtSurname.TabIndex = 3;
			// 
			// m_lblCustomerCode
			// 
			this.m_lblCustomerCode.AutoSize = true;
			this.m_lblCustomerCode.Location = new System.Drawing.Point(8, 75);
			this.m_lblCustomerCode.Name = "m_lblCustomerCode";
			this.m_lblCustomerCode.Size = new System.Drawing.Size(72, 13);
			this.m_lblCustomerCode.TabIndex = 4;
			this.m_lblCustomerCode.Text = "License Code";
			// 
			// m_txtCustomerCode
			// 
			this.m_txtCustomerCode.Location = new System.Drawing.Point(93, 72);
			this.m_txtCustomerCode.Name = "m_txtCustomerCode";
			this.m_txtCustomerCode.Size = new System.Drawing.Size(183, 20);
			this.m_txtCustomerCode.TabIndex = 5;
			this.m_txtCustomerCode.TextChanged += new System.EventHandler(this.m_txtCustomerCode_TextChanged);
			// 
			// m_btnActivate
			// 
			this.m_btnActivate.Location = new System.Drawing.Point(256, 199);
			this.m_btnActivate.Name = "m_btnActivate";
			this.m_btnActivate.Size = new System.Drawing.Size(75, 23);
			this.m_btnActivate.TabIndex = 6;
			this.m_btnActivate.Text = "Activate";
			this.m_btnActivate.UseVisualStyleBackColor = true;
			this.m_btnActivate.Click += new System.EventHandler(this.m_btnActivate_Click);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(175, 199);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
			this.m_btnCancel.TabIndex = 7;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// m_epErrorProvider
			// 
			this.m_epErrorProvider.ContainerControl = this;
			// 
			// m_gbInfos
			// 
			this.m_gbInfos.Controls.Add(this.m_txtCustomerCode);
			this.m_gbInfos.Controls.Add(this.m_lblName);
			this.m_gbInfos.Controls.Add(this.m_lblSurname);
			this.m_gbInfos.Controls.Add(this.m_txtName);
			this.m_gbInfos.Controls.Add(this.m_lblCustomerCode);
			this.m_gbInfos.Controls.Add(this.m_txtSurname);
			this.m_gbInfos.Location = new System.Drawing.Point(28, 80);
			this.m_gbInfos.Name = "m_gbInfos";
			this.m_gbInfos.Size = new System.Drawing.Size(286, 108);
			this.m_gbInfos.TabIndex = 8;
			this.m_gbInfos.TabStop = false;
			this.m_gbInfos.Text = "Activation Info";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(-2, -2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(346, 69);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// FormSoftwareActivation
			// 
			this.AcceptButton = this.m_btnActivate;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.ClientSize = new System.Drawing.Size(343, 234);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.m_gbInfos);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnActivate);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSoftwareActivation";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Software Activation";
			((System.ComponentModel.ISupportInitialize)(this.m_epErrorProvider)).EndInit();
			this.m_gbInfos.ResumeLayout(false);
			this.m_gbInfos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
