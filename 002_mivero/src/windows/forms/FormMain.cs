/*
 * Acts as a base main window that, when constructed, builds entity handlers and validators by
 * reflection from two configuration sections and keeps them in dictionaries keyed by entity
 * schema. Handlers are created first because each validator is then linked to this form and to the
 * handler with the same schema. Handlers are also added to the shared EntityHandler.EntityHandlers
 * map, so other code can reach them without this form. Errors go through SafeLog, which chooses a
 * logging target, and NotifyError also shows a modal exception dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Data.Utility;
using MiveRo.Framework.Data.Metadata;

using mivero.windows.forms.CommonForms;

using mivero.undo;

namespace mivero.windows.forms  {
	public class FormMain : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;

        #region Proprietà

        /// <summary>
        /// Propietà che tiene il riferimento all'undo manager
        /// </summary>
        public UndoManager UndoManager {
            // The field starts with a new UndoManager, so this returns a usable instance unless a
            // caller sets it to null.
            get { return m_oUndoManager; }
            set { m_oUndoManager = value; }
        }



        /// <summary>
        /// There is no setter, and this class never assigns the backing field, so it stays null
        /// unless a derived class sets m_oApplicationLogger.
        /// </summary>
        public Logger.ILogger ApplicationLogger {
            get { return m_oApplicationLogger; }
        }

        /// <summary>
        /// Mappa fra Entity e Datahandler
        /// </summary>
        public virtual Dictionary<string, IEntityHandler> EntityHandlers {
            // Returns the live dictionary, not a copy. It is null for FormMainAutoMDI instances,
            // because their constructor skips the initialization.
            get { return m_aoEntityHandlers; }
        }

        public virtual Dictionary<string, EntityValidator> EntityValidators {
            get { return m_aoEntityValidators; }
        }



        #endregion


        /// <summary>
        /// Utility methods to log on the registered loggers and, if not available, on application logger
        /// </summary>
        protected virtual void SafeLog(string sLogMessage, Logger.LogLevels oLogLevel) {
            // Registered listeners take priority. The form's own logger is used only when no
            // listener is registered, and the diagnostic warning is written only when neither
            // exists, in which case the message itself is lost.
            if (Logger.LogListener.RegisteredLoggersCount > 0) {
                Logger.LogListener.Log(sLogMessage, oLogLevel);
                return;
            }

            if (this.m_oApplicationLogger != null) {
                this.m_oApplicationLogger.Log(sLogMessage, oLogLevel);
                return;
            }

            Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                Logger.ApplicationLayers.Framework
                , Logger.SeverityLevels.Warning
                , "Logger non disponibile per " + this.ToString()
                , null
                , "L'applicazione non ha un logger");
        }


        protected virtual void NotifyError(Exception oException) {
            // Message and stack trace are logged as two separate entries at Error level before the
            // dialog opens, so they are recorded even if the dialog fails.
            SafeLog("Eccezione: " + oException.Message, Logger.LogLevels.Error);
            SafeLog("Stack Trace: " + oException.StackTrace, Logger.LogLevels.Error);

            mivero.windows.forms.CommonForms.FormException oFormException = 
                new mivero.windows.forms.CommonForms.FormException();

            oFormException.SetException(oException);

            // ShowDialog is modal, so the caller is blocked until the user closes the exception
            // window.
            oFormException.ShowDialog();

        }


        /// <summary>
        /// Logs and shows the dialog in the same way as the single-argument overload.
        /// </summary>
        protected virtual void NotifyError(Exception oException, string sMailSubject) {
            SafeLog("Eccezione: " + oException.Message, Logger.LogLevels.Error);
            SafeLog("Stack Trace: " + oException.StackTrace, Logger.LogLevels.Error);

            mivero.windows.forms.CommonForms.FormException oFormException =
                new mivero.windows.forms.CommonForms.FormException();

            oFormException.SetException(oException);

            oFormException.ShowDialog();
        }



        /// <summary>
        /// Costruisce l'elenco di EntityHandler - Da sovrascrivere nei sottoderivati
        /// </summary>
        protected virtual void InitializeEntityHanlders() {

            // A new dictionary replaces any previous one on every call, so calling this again
            // drops earlier entries from this form's map, but not from the shared static map.
            m_aoEntityHandlers = new Dictionary<string, IEntityHandler>();

            System.Collections.Specialized.NameValueCollection oEntityHandlerConfig =
                System.Configuration.ConfigurationManager.GetSection(m_sDataHandlersConfigSectionName) 
                    as System.Collections.Specialized.NameValueCollection;

            if (oEntityHandlerConfig != null) {
                string[] asEntityHandlerData;
                IEntityHandler oEntityHandler;
                System.Runtime.Remoting.ObjectHandle oObjectHandle;

                foreach (string sEntitySchema in oEntityHandlerConfig.Keys) {
                    // Each value has the form "assembly;type". For example,
                    // "MyLib;MyLib.OrderHandler" splits into two parts and loads from "MyLib.dll".
                    // A value with no ';', or with two of them, gives 1 or 3 parts and falls to
                    // the else branch.
                    asEntityHandlerData = oEntityHandlerConfig[sEntitySchema].Split(';');


                    if (asEntityHandlerData.Length == 2) {
                        oEntityHandler = null;
                        try {
                            oObjectHandle = null;
                            // The check is case-sensitive, so a name ending in ".DLL" still gets
                            // ".dll" appended, which gives "X.DLL.dll".
                            if (asEntityHandlerData[0].EndsWith(".exe") || asEntityHandlerData[0].EndsWith(".dll")) {
                                oObjectHandle =
                                    System.Activator.CreateInstanceFrom(
                                    asEntityHandlerData[0], 
                                    asEntityHandlerData[1]);
                            } else { 
                                oObjectHandle =
                                    System.Activator.CreateInstanceFrom(
                                    asEntityHandlerData[0] + ".dll",
                                    asEntityHandlerData[1]);
                            }

                            if (oObjectHandle != null) {
                                // If the created object does not implement IEntityHandler, the
                                // cast yields null, and the entry is skipped without any log
                                // message.
                                oEntityHandler = oObjectHandle.Unwrap() as IEntityHandler;
                            }
                        } catch (Exception oEx) {
                            Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                                Logger.ApplicationLayers.UserInterface
                                , Logger.SeverityLevels.Error
                                , "Impossibile creare un DataHandler [" + asEntityHandlerData[0] + "," + asEntityHandlerData[1] + "]"
                                , null
                                , oEx.ToString()
                                , "C'è un errore nell'app.config: il nome dell'assembly o della classe sono sbagliati"
                                , "Lo stesso DataHandler potrebbe essere stato aggiunto più di una volta"
                                , "La costruzione dell'handler, o di uno dei suoi inner handler, potrebbe lanciare una eccezione per un comando di cui non si è fatto il new");

                            oEntityHandler = null;
                        }

                        if (oEntityHandler != null) {
                            // The indexer overwrites any earlier entry for the same schema in this
                            // form's map.
                            m_aoEntityHandlers[sEntitySchema] = oEntityHandler;
                            // Add throws if the schema is already in the shared map. That call is
                            // outside the try, so the exception reaches the constructor's catch,
                            // and validator initialization is skipped.
                            EntityHandler.EntityHandlers.Add(sEntitySchema, oEntityHandler);
                        }
                    } else {
                        Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                            Logger.ApplicationLayers.UserInterface
                            , Logger.SeverityLevels.Error
                            , "Configurazione dei Data Handler non valida"

                            , null
                            , "Nell'app.config c'è una riga dei data handler che non ha il ;"
                            , "Nell'app.config c'è una riga dei data handler che splittando sul ; torna più di una stringa");
                    }
                }
            } else {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    Logger.ApplicationLayers.UserInterface
                    , Logger.SeverityLevels.Warning
                    , "Non esiste la sezione dei DataHandler nell'app.config"
                    , null
                    , "O il progetto non ha DataHandler o vanno aggiunti nell'app.config");
            }
        }



        /// <summary>
        /// Costruisce l'elenco degli Entity Validator
        /// </summary>
        protected virtual void InitializeEntityValidators() {

            // The section name here is fixed, unlike the handler section, whose name comes from
            // m_sDataHandlersConfigSectionName.
            m_aoEntityValidators = new Dictionary<string, EntityValidator>();

            System.Collections.Specialized.NameValueCollection oEntityHandlerConfig =
                System.Configuration.ConfigurationManager.GetSection("EntityValidators")
                    as System.Collections.Specialized.NameValueCollection;

            if (oEntityHandlerConfig != null) {
                string[] asEntityHandlerData;
                EntityValidator oEntityValidator;
                System.Runtime.Remoting.ObjectHandle oObjectHandle;

                foreach (string sEntitySchema in oEntityHandlerConfig.Keys) {
                    asEntityHandlerData = oEntityHandlerConfig[sEntitySchema].Split(';');


                    if (asEntityHandlerData.Length == 2) {
                        oEntityValidator = null;
                        try {
                            // ".dll" is always appended here, so a validator cannot be loaded from
                            // an ".exe" file name as a handler can.
                            oObjectHandle =
                                System.Activator.CreateInstanceFrom(
                                    asEntityHandlerData[0] + ".dll",
                                    asEntityHandlerData[1]);

                            // A failed cast gives null, and the validator is then skipped
                            // silently, in the same way as for handlers.
                            oEntityValidator = oObjectHandle.Unwrap() as EntityValidator;
                        } catch (Exception oEx) {
                            Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                                 Logger.ApplicationLayers.UserInterface
                                , Logger.SeverityLevels.Error
                                , "Impossibile creare l'istanza di un EntityValidator"
                                , null
                                , oEx.ToString()
                                , "Controllare lo spelling del validatore e dell'assebmly nell'app.config, sezione EntityValidators");

                            oEntityValidator = null;
                        }

                        if (oEntityValidator != null) {
                            m_aoEntityValidators[sEntitySchema] = oEntityValidator;
                            // Each validator gets a back-reference to this form before its handler
                            // is attached.
                            oEntityValidator.MainForm = this;

                            // Depends on m_aoEntityHandlers already being filled, which the
                            // constructor ensures by calling InitializeEntityHanlders first. A
                            // validator whose schema has no handler is kept without one.
                            if (m_aoEntityHandlers.ContainsKey(sEntitySchema)) {
                                oEntityValidator.EntityHandler = m_aoEntityHandlers[sEntitySchema];
                            }
                        }
                    } else {
                        Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                            Logger.ApplicationLayers.UserInterface
                            , Logger.SeverityLevels.Warning
                            , "Configurazione dei Validatori non valida"

                            , null
                            , "Nell'app.config c'è un validatore senza il ;"
                            , "Nell'app.config c'è un validatore per il quale splittando sul ; si ottengono più di 2 stringhe");
                    }
                }
            } else {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    Logger.ApplicationLayers.UserInterface
                    , Logger.SeverityLevels.Warning
                    , "Nell'app.config non c'è la sezione dei validatori"
                    , null
                    , "O l'applicazione non utilizza validatori oppure vanno aggiunti nell'app.config");
            }
        }

        /// <summary>
        /// Created when the field is initialized, so each form has its own undo history until the
        /// property setter replaces it.
        /// </summary>
        private UndoManager m_oUndoManager = new UndoManager();


        /// <summary>
        /// Il logger della form/classe
        /// </summary>
        protected mivero.Logger.ILogger m_oApplicationLogger;




        /// <summary>
        /// Mappa fra schema e datahandler
        /// </summary>
        protected Dictionary<string, IEntityHandler> m_aoEntityHandlers;

        /// <summary>
        /// Mappa fra schema e validatore
        /// </summary>
        protected Dictionary<string, EntityValidator> m_aoEntityValidators;

        /// <summary>
        /// Read during the base constructor, so a value assigned in a derived constructor body
        /// arrives after the handlers have already been loaded.
        /// </summary>
        protected string m_sDataHandlersConfigSectionName = "DataHandlers";


		/// <summary>
		/// Virtual initializers are called from this constructor, so any overrides run before the
		/// derived class's constructor body.
		/// </summary>
		public FormMain() {
            try {
                InitializeComponent();

                //se sono una form del main autoembedded di fw non ho datahandler, altrimenti si
                if (!(this is FormMainAutoMDI)) {
                    InitializeEntityHanlders();
                    InitializeEntityValidators();
                }
            } catch (Exception oEx) {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(
                    Logger.ApplicationLayers.UserInterface
                    , Logger.SeverityLevels.Error
                    , "Errore nell'inizializzazione della form principale"
                    , null
                    , oEx.ToString());
            }
		}
		
		/// <summary>
		/// Applicazioni: arresto della form principale 
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Designer components are released only on explicit disposal, not when called from the
			// finalizer. The base call is always made.
			if (disposing) {
				if (components != null) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.SuspendLayout();
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 410);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "Application";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
