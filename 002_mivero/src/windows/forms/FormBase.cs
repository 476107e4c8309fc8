namespace mivero.windows.forms {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;
	using mivero.Logger;
	using mivero.undo;
	using mivero.windows.forms.CommonForms;
	
	/// <summary>
	/// Classe base form
	/// </summary>
	public class FormBase : System.Windows.Forms.Form , IUserInterfaceObject{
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
			// FormBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "FormBase";
			this.Text = "FormBase";
			((System.ComponentModel.ISupportInitialize)(this.m_epErrorMessage)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Indica il FormMain dal quale e' stato lanciato
		/// Tramite questo Form si può risalire all'anagrafica dalla quale si è arrivati in 
		/// questo FormBase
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

		public FormBase() : base(){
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
		/// <param name="bValue">Valore binario che indica se la form è in ReadOnly o no</param>
		public virtual void OnSetReadOnly (bool bValue) {
			// By default this disables the whole form, so no child control accepts input. Override
			// it to keep some controls usable in read-only mode.
			Enabled = !bValue;
		}
		#endregion
		#region Main applicativo

		// Metodo che registra un messaggio nel log applicativo
		// Cerca prima di scrivere sul log disponibile ereditato dalla ApplicationBase dell'applicazione
		// Se non ha nessun log, prova con il logger disponibile nel FormBase
		protected void SafeLog(string sLogMessage, LogLevels oLogLevel) {
			// Globally registered loggers take precedence, and the form's own logger is used only
			// when none are registered. If neither exists, only a diagnostic entry is written and
			// the message itself is not logged.
			if (LogListener.RegisteredLoggersCount > 0) {
				LogListener.Log(sLogMessage, oLogLevel) ;
			}
			else if (m_oLogger!=null) {
				m_oLogger.Log(sLogMessage, oLogLevel);
			}
			else
			{
				VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Error, "Logger non disponibile per " + ToString(), null, new string[] { "L'applicazione non ha un logger" });
			}

		}
		
		protected void SafeLog(string sLogMessage) {
			// The single-argument form always logs at Info level.
			SafeLog(sLogMessage, LogLevels.Info);
		}
		#endregion
		#region Gestione errori

		/// <summary>
		/// Notifica un'eccezione generica
		/// </summary>
		/// <param name="oException">l'eccezione lanciata</param>
		protected virtual void NotifyError(Exception oException) {

            // Scrive il log di base
            SafeLog("Eccezione: " + oException.Message, LogLevels.Error);
            // Both lines are logged before the modal dialog opens, so the log is written even if
            // the user never closes it.
            SafeLog("Stack Trace: " + oException.StackTrace, LogLevels.Error);
			
			FormException oFormException = new FormException();
			oFormException.SetException(oException);
			// This blocks the caller until the exception dialog is closed.
			oFormException.ShowDialog();
		}
		protected virtual void NotifyError(Exception oException, string sMailSubject) {

            // Scrive il log di base
            SafeLog("Eccezione: " + oException.Message, LogLevels.Error);
            SafeLog("Stack Trace: " + oException.StackTrace, LogLevels.Error);

			FormException oFormException = new FormException();
			oFormException.SetException(oException);
			oFormException.ShowDialog();
		}
		
		/// <summary>
		/// Cancella il messaggio di errore di un controllo 
		/// </summary>
		/// <param name="oControl">Il controllo sul quale visualizzare l'errore</param>
		protected void ClearError (Control oControl) {
			// Passing null removes the icon and message for this control only.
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

			// The negative padding pulls the icon inside the control's top-right corner. ComboBox,
			// DateTimePicker and NumericUpDown get -32 instead of -16, which moves the icon
			// further left.
			m_epErrorMessage.SetIconAlignment(oControl,ErrorIconAlignment.TopRight);
			if ((oControl is ComboBox)||(oControl is DateTimePicker)||(oControl is NumericUpDown)) {
				m_epErrorMessage.SetIconPadding(oControl,-32);
			} else {
				m_epErrorMessage.SetIconPadding(oControl,-16);
			}
		}


		#endregion
		#region Inizializzazioni

		/// <summary>
		/// Procedura che svuota il contenuto di un controllo e dei suoi contenuti. Imposta il controllo a non attivo.
		/// </summary>
		/// <param name="oControl">Controllo sul quale effettuare l'inizializzazione</param>
		protected void SetEmpty(Control oControl) {
			// A null control is ignored. Buttons and labels are skipped along with their children,
			// so they keep their text and enabled state. Only controls without children have their
			// text cleared, so container captions survive, and every visited control ends up
			// disabled.
			if (oControl!=null && !(oControl is Button || oControl is Label)) {
				if (oControl.Controls.Count==0) {
					oControl.Text="";
				}
				foreach (Control oControlToEmpty in oControl.Controls) {
					SetEmpty(oControlToEmpty);
				}
				oControl.Enabled=false;
			}
		}
		
		/// <summary>
		/// Procedura che imposta tutti i controlli come abilitati o disabilitati a seconda del
		/// valore del parametro
		/// </summary>
		/// <param name="oControls">I controlli da abilitare o disabilitare</param>
		/// <param name="bEnabled">Se true abilita il controllo, se false lo disabilita</param>
		protected void EnableControls(Control.ControlCollection oControls, bool bEnabled) {
			// Unlike SetEmpty, this recurses into every control, buttons and labels included.
			foreach (Control oControlToEmpty in oControls) {
				oControlToEmpty.Enabled = bEnabled;
				EnableControls(oControlToEmpty.Controls,bEnabled);
			}
		}
		#endregion
	}
}
