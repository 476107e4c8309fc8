using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;

using MiveRo.Framework.Data.Utility;
using MiveRo.Framework.Data.Metadata;


namespace mivero.windows.forms.CommonForms {
	/// <summary>
	/// Base form for testing a database connection. Both DatabaseServer and DatabaseServerHandler
	/// must be set before any TestConnectionString call.
	/// </summary>
	public class FormDbHandlerBase : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;


		#region Metodi accessori

        public DbConfig DbConfig {
            get { return m_oDbConfig; }
            set { m_oDbConfig = value; }
        }

        public DatabaseServer DatabaseServer {
            get { return m_oDatabaseServer; }
            set { m_oDatabaseServer = value; }
        }

        public IDatabaseServerHandler DatabaseServerHandler {
            get { return m_oDatabaseServerHandler; }
            set { m_oDatabaseServerHandler = value; }
        } 
			
		#endregion


        public FormDbHandlerBase() {
            InitializeComponent();
        }


		/// <summary>
		/// Applicazioni: arresto della form principale 
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// .Net: Inserisce i componenti nel container
		/// </summary>
		private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // FormDbHandlerBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 296);
            this.Name = "FormDbHandlerBase";
            this.Text = "FormDbHandlerBase";
            this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// Proprietà protetta che tiene il riferimento al db Config
        /// </summary>
        protected DbConfig m_oDbConfig;

        /// <summary>
        /// Proprietà protetta che tiene il riferimento al databaseserver corrente nella form
        /// </summary>
        protected DatabaseServer m_oDatabaseServer;

        /// <summary>
        /// Proprietà protetta che contiene il riferimento al databaseserverhandler corrente
        /// </summary>
        protected IDatabaseServerHandler m_oDatabaseServerHandler;

        /// <summary>
        /// Metodo di test che verifica che il db Server sia raggiungibile
        /// </summary>
        public virtual bool TestConnectionString() {

            // An empty database name means the server's default connection string.
            return TestConnectionString("");
        }

        /// <summary>
        /// Metodo di test che verifica che il db Server sia raggiungibile
        /// </summary>
        public virtual bool TestConnectionString(string sDb) {

            // A missing handler or server is logged and returns false instead of throwing. The
            // handler is checked first, so a form missing both reports only the handler.
            if (m_oDatabaseServerHandler == null) {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    Logger.ApplicationLayers.UserInterface
                    , Logger.SeverityLevels.Warning
                    , "FormDbHandlerBase.TestConnectionString: il db Handler è null, torno false"
                    , null
                    , "Impostare il DbHandler prima di provare la connectionstring");

                return false;
            }

            if (m_oDatabaseServer == null) {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    Logger.ApplicationLayers.UserInterface
                    , Logger.SeverityLevels.Warning
                    , "FormDbHandlerBase.TestConnectionString: il DatabaseServer è null, torno false"
                    , null
                    , "Impostare il DatabaseServer prima di provare la connectionstring");

                return false;
            }


            string sConnectionString = "";

            // Both null and "" select the parameterless overload, which builds the connection
            // string without a database name.
            if (string.IsNullOrEmpty(sDb)) {
                sConnectionString = m_oDatabaseServer.BuildConnectionString();
            } else {
                sConnectionString = m_oDatabaseServer.BuildConnectionString(sDb);
            }

            // The handler's result is returned unchanged. This base form adds no timeout or retry.
            return m_oDatabaseServerHandler.TestConnectionString(sConnectionString);
        }

        /// <summary>
        /// Metodo di test che verifica che il db Server sia raggiungibile
        /// </summary>
        public virtual bool TestConnectionString(string sDb, string sUser, string sPassword) {

            // These are the same preconditions and the same false result as the single-argument
            // overload.
            if (m_oDatabaseServerHandler == null) {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    Logger.ApplicationLayers.UserInterface
                    , Logger.SeverityLevels.Warning
                    , "FormDbHandlerBase.TestConnectionString: il db Handler è null, torno false"
                    , null
                    , "Impostare il DbHandler prima di provare la connectionstring");

                return false;
            }

            if (m_oDatabaseServer == null) {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    Logger.ApplicationLayers.UserInterface
                    , Logger.SeverityLevels.Warning
                    , "FormDbHandlerBase.TestConnectionString: il DatabaseServer è null, torno false"
                    , null
                    , "Impostare il DatabaseServer prima di provare la connectionstring");

                return false;
            }


            string sConnectionString = "";

            // This overload always passes sDb, even when it is empty, unlike the single-argument
            // one.
            sConnectionString = m_oDatabaseServer.BuildConnectionString(sDb, sUser, sPassword);


            return m_oDatabaseServerHandler.TestConnectionString(sConnectionString);
        }


        /// <summary>
        /// Questo metodo può essere sovrascritto nei sottoderivati: fa
        /// apparire un wizard di Ottieni ConnectionString
        /// </summary>
        public virtual string AskUserForConnectionString() {
            // The base always returns an empty string. Subclasses that show a wizard override
            // this.
            return "";
        }
	}
}
