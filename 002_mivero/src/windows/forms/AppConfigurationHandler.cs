/*
 * Reads the application's configuration section into a new AppConfiguration. Create walks the
 * section's direct children and hands each recognized element to a Read method, and each Read
 * method copies values obtained through XMLHelper onto the same AppConfiguration instance. A value
 * that is absent or unreadable leaves its property at whatever AppConfiguration already holds, and
 * a repeated element overwrites what an earlier copy set. Loggers goes beyond reading: each valid
 * Logger child is built and registered with LogListener while the section is parsed. The
 * connection string can be redirected to the current user's registry with a REG:: prefix, and a
 * static default is used whenever no usable value is found.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Configuration;

using MiveRo.Framework.Data.Utility;

using System.Windows.Forms;

using mivero.Logger;
using System.Deployment.Application;

namespace mivero.windows.forms {
    /// <summary>
    /// Handler della configurazione generale dell'applicazione
    /// </summary>
    public class AppConfigurationHandler : IConfigurationSectionHandler {
        /// <summary>
        /// Applicazione di default di una stringa di connessione
        /// </summary>
        public static string s_sDefaultConnectionString = "Server=SERVER;Database=;Integrated Security=True";

        /// <summary>
        /// Costruttore
        /// </summary>
        public AppConfigurationHandler() {
            // NOP
        }

        /// <summary>
        /// Legge la sezione di configurazione sezione
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="configContext"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public object Create(object parent, object configContext, XmlNode section) {
            // costruzione dell'oggetto di configurazione
            AppConfiguration oConfig = new AppConfiguration();

            // lettura delle sezioni di sezione
            foreach (XmlNode oNode in section.ChildNodes) {
                // Matching is by exact, case-sensitive element name. Children with any other name,
                // XML comments included, fall through the switch without a warning.
                switch (oNode.Name) {
                    case "FormProgressTopMost":
                        this.ReadFormProgressTopMost(oNode, oConfig);
                        break;
                    case "ErrorSignalSystem":
                        this.ReadErrorSignalSystem(oNode, oConfig);
                        break;
                    case "SplashScreen":
                        this.ReadSplashScreen(oNode, oConfig);
                        break;
                    case "Loggers":
                        this.ReadLoggers(oNode, oConfig);
                        break;
                    case "ConnectionString":
                        this.ReadConnectionString(oNode, oConfig);
                        break;
                    case "FormConnect":
                        this.ReadFormConnect(oNode, oConfig);
                        break;
                    case "AutoDbHandler":
                        // AutoDbHandler is the only element whose presence alone changes a
                        // setting, because ReadAutoDbHandler turns UseAutoDbHandler on before it
                        // reads any of its values.
                        this.ReadAutoDbHandler(oNode, oConfig);
                        break;
                }
            }
            // Settings whose elements were absent keep the values assigned by the AppConfiguration
            // constructor.
            return oConfig;
        }

        #region Parse xml

        /// <summary>
        /// Copies the node's boolean into FormProgressTopMost. When XMLHelper returns no boolean,
        /// the property is left unchanged rather than forced to a value.
        /// </summary>
        private void ReadFormProgressTopMost(XmlNode oNode, AppConfiguration oConfig) {
            // controllo argomenti null
            if (null == oNode) {
                // The null guards in this and every following Read method only log and return, so
                // a bad argument never throws out of configuration loading.
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione: il nodo FormProgressTopMost è null: imposto true di default", null, "Aggiungere il nodo per cambiare la configurazione");
                return;
            }
            if (null == oConfig) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: l'oggetto oConfig è null: impossibile impostare la configurazione", null);
                return;
            }


            // lettura del valore (di tipo booleano) all'interno del nodo
            bool? bFormProgressTopMost = XMLHelper.ReadBooleanValue(oNode);

            // valorizzazione dell'oggetto oConfig
            if (bFormProgressTopMost.HasValue) {
                oConfig.FormProgressTopMost = bFormProgressTopMost.Value;
            }
        }
        /// <summary>
        /// Stores the node's text in FormConnectClassAndPath only when a string is read. The text
        /// is kept as written and is not resolved to a type here.
        /// </summary>
        private void ReadFormConnect(XmlNode oNode, AppConfiguration oConfig) {
            // controllo argomenti null
            if (null == oNode) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione: il nodo ReadFormConnect è null: imposto la form connect standard", null, "Aggiungere il nodo per cambiare la form connect da utilizzare");
                return;
            }
            if (null == oConfig) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: l'oggetto oConfig è null: impossibile impostare la configurazione", null);
                return;
            }
            string sFormConnectClass = XMLHelper.ReadStringValue(oNode);

            // valorizzazione dell'oggetto oConfig
            if (sFormConnectClass != null) {
                oConfig.FormConnectClassAndPath = sFormConnectClass;
            }
        }

        /// <summary>
        /// Legge le impostazioni dell'AutoDbHandler
        /// </summary>
        /// <param name="oNode"></param>
        /// <param name="oConfig"></param>
        private void ReadAutoDbHandler(XmlNode oNode, AppConfiguration oConfig) {
            // controllo argomenti null
            if (null == oNode) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione: il nodo ReadFormConnect è null: imposto la form connect standard", null, "Aggiungere il nodo per cambiare la form connect da utilizzare");
                return;
            }
            if (null == oConfig) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: l'oggetto oConfig è null: impossibile impostare la configurazione", null);
                return;
            }
            // flaggare usa l'auto db handler e pompare il db config file
            oConfig.UseAutoDbHandler = true;
            // Every value below is optional and overwrites only its own property, so an element
            // that gives only some values changes only those settings.
            string sDbConfigFile;
            sDbConfigFile =
                XMLHelper.ReadStringValue(oNode, "dbconfig");
            if (sDbConfigFile != null) {
                oConfig.DbConfigFile = sDbConfigFile;
            }

            // SERVER
            string sServer = XMLHelper.ReadStringValue(oNode, "server");
            // server takes an assembly;type pair. For example, Data.dll;Data.SqlServer splits into
            // assembly Data.dll and type Data.SqlServer. A third part is ignored, and a value with
            // no semicolon leaves both properties unchanged.
            if (sServer != null) {
                string[] aTypes = sServer.Split(';');
                if (aTypes != null && aTypes.Length >= 2) {
                    oConfig.DatabaseServerAssembly = aTypes[0];
                    oConfig.DatabaseServerType = aTypes[1];
                }
            }
            // HANDLER
            string sHandler = XMLHelper.ReadStringValue(oNode, "handler");
            // Uses the same assembly;type format as server, but fills the handler assembly and
            // type.
            if (sHandler != null) {
                string[] aTypes = sHandler.Split(';');
                if (aTypes != null && aTypes.Length >= 2) {
                    oConfig.DatabaseServerHandlerAssembly = aTypes[0];
                    oConfig.DatabaseServerHandlerType = aTypes[1];
                }

            }
            // DEFAULT USER
            string sDefaultUser = XMLHelper.ReadStringValue(oNode, "user");
            if (sDefaultUser != null) {
                oConfig.DefaultUser = sDefaultUser;
            }
            // HIDDEN PASSWORD
            string sDefaultPassword = XMLHelper.ReadStringValue(oNode, "password");
            if (sDefaultPassword != null) {
                oConfig.DefaultPassword = sDefaultPassword;
            }
            // INTEGRATED AUTH
            bool? bIntegratedAuth = XMLHelper.ReadBooleanValue(oNode, "auth");
            // auth is read as a nullable boolean, so a missing or unparsable value keeps the
            // current DefaultIntegratedAuth instead of switching it off.
            if (bIntegratedAuth != null) {
                oConfig.DefaultIntegratedAuth = bIntegratedAuth.Value;
            }
            // WEB PATH
            string sWebPath = XMLHelper.ReadStringValue(oNode, "webpath");
            // webpath and localfilename are stored as given, with no check that the path or file
            // exists.
            if (sWebPath != null) {
                oConfig.DbSetupWebPath = sWebPath;
            }
            // LOCAL FILE NAME
            string sLocalFile = XMLHelper.ReadStringValue(oNode, "localfilename");
            if (sLocalFile != null) {
                oConfig.DbSetupLocalFileName = sLocalFile;
            }
        }

        /// <summary>
        /// Legge la sezione categoria di errore
        /// </summary>
        /// <param name="oNode"></param>
        /// <param name="oConfig"></param>
        private void ReadErrorSignalSystem(XmlNode oNode, AppConfiguration oConfig) {
            // controllo argomenti null
            if (null == oNode) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione: il nodo ErrorSignalSystem è null: imposto i valori di default", null, "Aggiungere il nodo per cambiare la configurazione");
                return;
            }
            if (null == oConfig) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: l'oggetto oConfig è null: impossibile impostare la configurazione", null);
                return;
            }

            // lettura delle sezioni di 
            // SignalExceptionInMantis
            // UseWebServices
            // MantisProject
            // MantisCategory

            foreach (XmlNode oChildNode in oNode.ChildNodes) {
                // Inside this switch, continue moves straight to the next child node. Each
                // recognized child sets one ErrorSignal property, a value XMLHelper cannot read is
                // skipped, and unknown child names are ignored.
                switch (oChildNode.Name) {
                    case "SignalExceptionInMantis": {
                            bool? bRead = XMLHelper.ReadBooleanValue(oChildNode);
                            if (bRead == null)
                                continue;
                            oConfig.ErrorSignalExceptionInMantis = bRead.Value;
                            continue;
                        }

                    case "UseWebServices": {
                            bool? bRead = XMLHelper.ReadBooleanValue(oChildNode);
                            if (bRead == null)
                                continue;
                            oConfig.ErrorSignalUseWebServices = bRead.Value;
                            continue;
                        }

                    case "MantisProject": {
                            string sRead = XMLHelper.ReadStringValue(oChildNode);
                            if (sRead == null)
                                continue;
                            oConfig.ErrorSignalMantisProject = sRead;
                            continue;
                        }
                    case "MantisCategory": {
                            string sRead = XMLHelper.ReadStringValue(oChildNode);
                            if (sRead != null)
                                oConfig.ErrorSignalMantisCategory = sRead;
                            continue;
                        }
                }// switch
            }// foreach node
        }// ReadErrorSignalSystem

        /// <summary>
        /// Legge la sezione delle impostazioni dello splash screen
        /// </summary>
        /// <param name="oNode"></param>
        /// <param name="oConfig"></param>
        private void ReadSplashScreen(XmlNode oNode, AppConfiguration oConfig) {
            // controllo argomenti null
            if (null == oNode) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione: il nodo SplashScreen è null: imposto i valori di default", null, "Aggiungere il nodo per cambiare la configurazione");
                return;
            }
            if (null == oConfig) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: l'oggetto oConfig è null: impossibile impostare la configurazione", null);
                return;
            }

            // lettura delle sezioni di 
            // SplashScreenMode
            // SplashScreenSoftwareName
            // SplashScreenImage

            foreach (XmlNode oChildNode in oNode.ChildNodes) {
                // Only the three child names below are recognized; any other child is skipped
                // without a warning.
                switch (oChildNode.Name) {
                    case "SplashScreenMode": {
                            // SplashScreenMode holds an integer code: 0 selects NoSplash, 1
                            // selects OpenOnlySplash and 2 selects OpenCloseSplash.
                            int? iRead = XMLHelper.ReadIntValue(oChildNode);
                            if (iRead == null)
                                continue;
                            // Because of this preset, any other integer, such as 3 or -1, falls
                            // back to NoSplash. A missing or non-integer value skips the
                            // assignment altogether and leaves SplashOptions unchanged.
                            ShowSplashScreenOptions oOption = ShowSplashScreenOptions.NoSplash;
                            switch (iRead) {
                                case 0:
                                    oOption = ShowSplashScreenOptions.NoSplash;
                                    break;
                                case 1:
                                    oOption = ShowSplashScreenOptions.OpenOnlySplash;
                                    break;
                                case 2:
                                    oOption = ShowSplashScreenOptions.OpenCloseSplash;
                                    break;
                            }
                            oConfig.SplashOptions = oOption;
                            continue;
                        }
                    case "SplashScreenSoftwareName": {
                            string sRead = XMLHelper.ReadStringValue(oChildNode);
                            if (sRead == null)
                                continue;
                            oConfig.SplashSoftwareName = sRead;
                            continue;
                        }
                    // SplashImage is stored as the raw string; no image is loaded or checked here.
                    case "SplashScreenImage": {
                            string sRead = XMLHelper.ReadStringValue(oChildNode);
                            if (sRead != null)
                                oConfig.SplashImage = sRead;
                            continue;
                        }
                }// switch
            }// foreach node
        }// SplashMode

        /// <summary>
        /// Imposta attraverso la sezione Loggers i logger attivi
        /// </summary>
        /// <param name="oNode"></param>
        /// <param name="oConfig"></param>
        private void ReadLoggers(XmlNode oNode, AppConfiguration oConfig) {
            // controllo argomenti oParams null
            if (null == oNode) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione: il nodo Loggers è null: non verranno impostati logger", null
                    , "Aggiungere il nodo per cambiare la configurazione");
                return;
            }
            if (null == oConfig) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: l'oggetto oConfig è null: impossibile impostare la configurazione", null);
                return;
            }

            // loglevel is read once from the Loggers element and applied to every logger inside
            // it. When it is missing, each logger gets filtraSoloUltimo.
            int? iLogLevel = XMLHelper.ReadIntValue(oNode, "loglevel");
            LogLevels oLogLevel = LogLevels.filtraSoloUltimo;
            if (iLogLevel!=null) {
                // The integer is cast directly to LogLevels, so it must use the enum's numeric
                // values. An integer that matches no member still casts without error.
                oLogLevel = (LogLevels)iLogLevel.Value;
            }


            // Each logger is registered with LogListener as soon as it is built, so reading this
            // section has a global effect. A second Loggers element registers its loggers in
            // addition to the first set.
            foreach (XmlNode oChildNode in oNode.ChildNodes) {
                if (oChildNode.Name == "Logger") {
                    ILogger oLogger = this.GetLoggerFromNode(oChildNode);
                    if (oLogger != null) {
                        // The level is assigned before RegisterLogger, so the logger is already
                        // registered with the section's level.
                        oLogger.ApplicationLogLevel = oLogLevel;
                        LogListener.RegisterLogger(oLogger);
                    } else {
                        // GetLoggerFromNode returns null only after logging the reason, so a bad
                        // Logger element produces two warnings.
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Impossibile creare il logger legato al nodo" + oChildNode.ToString(), null, "Il logger potrebbe essere configurato male nell'app.config");
                    }
                } else {
                    // Any child not named Logger, including an XML comment that XmlNode reports as
                    // #comment, gets a warning instead of being skipped silently. ND is logged
                    // when the name is empty.
                    string sNodeName = "ND";
                    if (!string.IsNullOrEmpty(oChildNode.Name))
                        sNodeName = oChildNode.Name;
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Il nodo " + sNodeName + " non è stato riconosciuto: dovrebbero solo esserci nodi Logger", null);
                }
            }//foreach childnode
        }

        /// <summary>
        /// Creazione del logger attraverso la lettura di un nodo
        /// </summary>
        /// <param name="oNode"></param>
        /// <returns></returns>
        private ILogger GetLoggerFromNode(XmlNode oNode) {
            // Returns null unless type is exactly TxtLogger or SqlLogger; the comparison is
            // case-sensitive.
            ILogger oLogger = null;

            // cerco il tipo del logger
            string sType = XMLHelper.ReadStringValue(oNode, "type");
            if (sType != null) {
                if (sType == "TxtLogger") {
                    // nuovo logger su file di testo
                    string sFileName = "auto";
                    // If there are several FileName children, the last one wins. With none, the
                    // literal auto is kept and selects the automatic file name, and a FileName
                    // whose text is auto does the same.
                    foreach (XmlNode oChildNode in oNode.ChildNodes) {
                        if (oChildNode.Name == "FileName")
                            sFileName = XMLHelper.ReadStringValue(oChildNode);
                    }// childnode
                    if (sFileName == "auto") {
                        sFileName = GetLoggerAutoFileName();
                    }

                    TxtFileLogger oTxtLogger = new TxtFileLogger(sFileName);
                    oLogger = oTxtLogger;
                } else if (sType == "SqlLogger") {
                    // nuovo logger su database
                    string sConnectionString = null;
                    // ConnectionString and BufferLimit children are optional, the last of each
                    // wins, and anything not given keeps the SQLDbLogger defaults. The connection
                    // string is used as written; the REG:: redirection in ReadConnectionString
                    // does not apply here.
                    int? iBufferLimit = null;
                    foreach (XmlNode oChildNode in oNode.ChildNodes) {
                        if (oChildNode.Name == "ConnectionString")
                            sConnectionString = XMLHelper.ReadStringValue(oChildNode);
                        if (oChildNode.Name == "BufferLimit")
                            iBufferLimit = XMLHelper.ReadIntValue(oChildNode);
                    }// childnode

                    SQLDbLogger oSqlLogger = new SQLDbLogger();
                    if (sConnectionString != null) {
                        oSqlLogger.ConnectionString = sConnectionString;
                    }
                    if (iBufferLimit != null) {
                        oSqlLogger.BufferLimit = iBufferLimit.Value;
                    }

                    oLogger = oSqlLogger;
                } else {
                    // non ho riconosciuto il logger
                    string sNode = "ND";
                    // sType is not null in this branch, so ND appears only when type is an empty
                    // string.
                    if (!string.IsNullOrEmpty(sType))
                        sNode = sType;
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Il nodo [" + oNode.ToString() + "] ha un attributo type non riconosciuto [" + sNode + "]: i tipi ammessi sono SqlLogger e TxtLogger", null
                        , "Controllare lo spelling dell'attributo type nell'app.config");
                }
            } else {
                // non ho trovato l'attributo "type"
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Il nodo [" + oNode.ToString() + "] dovrebbe essere un logger ma non ha l'attributo type", null);
            }

            return oLogger;
        }

        /// <summary>
        /// Derives the default log path from the executable path by changing the extension, so
        /// C:\Apps\Tool.exe becomes C:\Apps\Tool.fol. Replace changes every occurrence but only the
        /// exact spellings .EXE and .exe, so a mixed-case extension such as .Exe stays as it is.
        /// </summary>
        private string GetLoggerAutoFileName(){
            // file di default
            string sDefaultLoggerLogFile = Application.ExecutablePath;

            // EXE alias FOL
            sDefaultLoggerLogFile = sDefaultLoggerLogFile.Replace(".EXE", ".fol");
            sDefaultLoggerLogFile = sDefaultLoggerLogFile.Replace(".exe", ".fol");
            // For a ClickOnce network deployment, the path is replaced by the deployment's data
            // directory, giving DataDirectory\logfile.fol whatever the executable is called.
            if (ApplicationDeployment.IsNetworkDeployed) {
                sDefaultLoggerLogFile = ApplicationDeployment.CurrentDeployment.DataDirectory + "\\logfile.fol";
            }
            return sDefaultLoggerLogFile;
        }

        /// <summary>
        /// Recupera e parsa la stringa di connessione
        /// </summary>
        /// <param name="oNode"></param>
        /// <param name="oConfig"></param>
        private void ReadConnectionString(XmlNode oNode, AppConfiguration oConfig) {
            // controllo argomenti null
            if (null == oNode) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "Configurazione: il nodo ConnectionString è null: imposto true di default", null
                    , "Aggiungere il nodo per cambiare la configurazione");
                return;
            }
            if (null == oConfig) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: l'oggetto oConfig è null: impossibile impostare la configurazione", null);
                return;
            }

            // Connection string recuperata dal nodo
            string sConnectionString = XMLHelper.ReadStringValue(oNode);

            // check sul registro: la stringa di connessione comincia per REG::
            if (sConnectionString != null && sConnectionString.StartsWith("REG::")) {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Verbose, "Configurazione: la stringa di connessione è nel registro", null);
                // Registry errors, such as access to a key being denied or a value of the wrong
                // type, are caught below and replaced by the default connection string.
                try {
                    // leggo la chiave dal registro dell'utente corrente
                    string sKey = sConnectionString.Remove(0, 5);

                    // REG:: is five characters long, so REG::Software\Example\Db opens the subkey
                    // Software\Example\Db under HKEY_CURRENT_USER. The key is opened read-only,
                    // and its ConnectionString value is then read.
                    Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sKey);
                    if (reg != null) {
                        // The cast throws if the value is not a string, for example a DWORD, and
                        // the catch then falls back to the default.
                        string sConfig = (string)reg.GetValue("ConnectionString");

                        // Only whether a value was found is logged, never the connection string
                        // itself.
                        string sConnReggLog = "null";
                        if (!string.IsNullOrEmpty(sConfig)) {
                            sConnReggLog = "impostata";
                            sConnectionString = sConfig;
                        } else {
                            sConnectionString = s_sDefaultConnectionString;
                        }

                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Verbose, "Configurazione: la stringa di connessione è " + sConnReggLog, null);
                    } else {
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Warning, "La chiave di registro " + sKey + " non esiste", null);
                        // Every registry failure path, whether an empty value, a missing key or an
                        // exception, ends with s_sDefaultConnectionString, so a REG:: entry always
                        // gives a non-null connection string.
                        sConnectionString = s_sDefaultConnectionString;
                    }
                } catch (Exception ex) {
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Other, SeverityLevels.Error, "Configurazione: eccezione nella lettura della stringa di connessione dal registro", null, ex.ToString());
                    sConnectionString = s_sDefaultConnectionString;
                }
            }


            // valorizzazione dell'oggetto oConfig
            if (sConnectionString != null) {
                // A value without the REG:: prefix is used exactly as written. Only a node with no
                // readable text falls back to s_sDefaultConnectionString. That field is public,
                // static and writable, so other code can change the default before the section is
                // read.
                oConfig.ConnectionString = sConnectionString;
            } else {
                oConfig.ConnectionString = s_sDefaultConnectionString;
            }
        }
        #endregion
    }
}
