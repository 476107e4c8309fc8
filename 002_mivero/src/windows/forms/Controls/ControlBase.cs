namespace mivero.windows.forms.Controls {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using mivero.Logger;
	using mivero.undo;

	/// <summary>
	/// Classe base dei controlli: gemella UserControl di <see cref="FormBase"/>
	/// </summary>
	public class ControlBase : System.Windows.Forms.UserControl, IUserInterfaceObject {
		private System.ComponentModel.IContainer components;
		private FormMain		m_oMainForm;
		private ILogger			m_oLogger;
		private UndoManager		m_oUndoManager;
		private bool m_bReadOnly=false;
		private System.Windows.Forms.ErrorProvider m_epErrorMessage;
		private string m_sCommandName="";

		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_epErrorMessage = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_epErrorMessage)).BeginInit();
			this.SuspendLayout();
			// 
			// m_epErrorMessage
			// 
			this.m_epErrorMessage.ContainerControl = this;
			// 
			// ControlBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ControlBase";
			((System.ComponentModel.ISupportInitialize)(this.m_epErrorMessage)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Indica il FormMain dal quale e' stato lanciato
		/// </summary>
		public mivero.windows.forms.FormMain MainForm {
			get { 
				return m_oMainForm; 
			}
			set {
				m_oMainForm = value; 
			}
		}

		/// <summary>
		/// Proprietà relativa al logger
		/// </summary>
		public ILogger Logger {
			get { 
				return m_oLogger; 
			}
			set { 
				m_oLogger = value; 
			}
		}

		/// <summary>
		/// Proprietà relativa allo UndoManager
		/// </summary>
		public UndoManager UndoManager {
			get { 
				return m_oUndoManager; 
			}
			set { 
				m_oUndoManager = value; 
			}
		}

		public string CommandName {
			get { 
				return m_sCommandName; 
			}
			set { 
				m_sCommandName = value; 
			}
		}

		public System.Windows.Forms.ErrorProvider ErrorProvider
		{
			get{ return m_epErrorMessage; }
		}

		public ControlBase() : base(){
			//
			// Supporto designer
			//
			InitializeComponent();
		}

		#region Interfaccia IUserInterfaceObject

		/// <summary>
		/// Setting the value always calls OnSetReadOnly, even when it does not change.
		/// </summary>
		virtual public bool ReadOnly {
			set {
				m_bReadOnly = value;
				OnSetReadOnly(m_bReadOnly);
			}
			get {
				return m_bReadOnly; 
			}
		}

		/// <summary>
		/// Metodo che viene aggiornato dall'interfaccia IUserInterfaceObject
		/// </summary>
		/// <param name="bValue">Valore binario che indica se il controllo è in ReadOnly o no</param>
		public virtual void OnSetReadOnly (bool bValue) {
			// By default this disables the whole control, as FormBase does for a form.
			Enabled = !bValue;
		}
		#endregion
		#region Gestione errori

		/// <summary>
		/// Cancella il messaggio di errore di un controllo 
		/// </summary>
		/// <param name="oControl">Il controllo sul quale visualizzare l'errore</param>
		protected void ClearError (Control oControl) {
			m_epErrorMessage.SetError(oControl,null);
		}
		
		/// <summary>
		/// Evidenzia un controllo sul quale è stato riscontrato un errore e visualizza il messaggio relativo
		/// tramite l'ErrorProvider
		/// </summary>
		/// <param name="sDescription">La descrizione dell'errore da visualizzare</param>
		/// <param name="oControl">Il controllo sul quale visualizzare l'errore</param>
		protected void SignalControlError(string sDescription, Control oControl) {
			m_epErrorMessage.SetError(oControl,sDescription);

			m_epErrorMessage.SetIconAlignment(oControl,ErrorIconAlignment.TopRight);
			if ((oControl is ComboBox)||(oControl is DateTimePicker)||(oControl is NumericUpDown)) {
				m_epErrorMessage.SetIconPadding(oControl,-32);
			} else {
				m_epErrorMessage.SetIconPadding(oControl,-16);
			}
		}
		#endregion
	}
}
