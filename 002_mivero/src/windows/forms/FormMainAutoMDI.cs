/*
 * Builds an MDI main window whose data handlers, validators, toolbar, menus and startup database
 * steps are all driven by sections of the application configuration. The constructor reads the
 * application configuration into a shared static and applies splash, progress-bar and error-signal
 * options. The Load handler then runs in a fixed order: it creates entity handlers by reflection,
 * checks the connection or the database, pushes the connection string into the handlers, loads
 * validators, and builds activators, toolbar buttons and menu items from the forms map. Activators
 * are registered by command name in a shared command-binder map, which is used later to open forms
 * and to wire entity-list forms to their handler, validator and details command. Connection
 * strings entered by the user can be written back either to the executable's config file or to a
 * current-user registry key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Xml;
using System.IO;
using MiveRo.Framework.Data;
using MiveRo.Framework.Business.Logic;
using MiveRo.Framework.Windows;
using mivero.windows.forms.Activators;
using mivero.windows.forms.Controls;
using MiveRo.Framework.Data.Metadata;
using MiveRo.Framework.Data.Utility;
using Microsoft.Win32;
using mivero.windows.forms.CommonForms;
using mivero.undo;
using mivero.Logger;
using MiveRo.Framework.Business.EventArgs;

namespace mivero.windows.forms
{
    /// <summary>
    /// <see cref="mivero.windows.forms.FormMainAutoMDI"/> fornisce l'infrastruttura di base mDI per le form di tipo MDI.
    /// Questa form è un'estensione della form <see cref="mivero.windows.forms.FormMain"/>.
    /// </summary>
    public class FormMainAutoMDI : FormMain
    {
        /// <summary>
        /// Container that owns the design-time components, here the image list; Dispose releases it
        /// before the base form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Image list whose keys are matched against each form's ResImage value, giving that form's
        /// activator and toolbar button an image when the key exists.
        /// </summary>
        protected ImageList m_ilImmagini;
        /// <summary>
        /// Receives one ToolStripButton for each form in the forms map that is flagged IsInToolbar.
        /// </summary>
        protected ExToolStrip m_tsMainToolStrip;
        /// <summary>
        /// Receives one top-level item for each menu group found in the forms map, with one child
        /// item per form in that group.
        /// </summary>
        protected ExMenuStrip m_menuMainMenu;
        /// <summary>
        /// Filled by the constructor from the configuration section and also stored in
        /// AppConfiguration.Current. It stays null when the section is missing or reading it
        /// throws, and several later steps check for null and skip their work in that case.
        /// </summary>
        protected AppConfiguration m_oAppConfiguration;

        UndoManager m_oUndoManager = new UndoManager();
        /// <summary>
        /// Configuration section read as a NameValueCollection: each key is an entity name and each
        /// value has the form "assembly;type", for example key "Customer" with value
        /// "Data.Handlers;Data.Handlers.CustomerHandler".
        /// </summary>
        protected string m_sDataHandlersSection = "MazingaSettings/DataHandlers";
        /// <summary>
        /// Same key and value format as the data handler section; a validator key is matched
        /// against handler keys so that both can be paired.
        /// </summary>
        protected string m_sEntityValidatorsSection = "MazingaSettings/EntityValidators";
        /// <summary>
        /// Backing field for LastDialogResult. It starts at None and, in this class, changes only
        /// through the property setter.
        /// </summary>
        DialogResult m_oLastDialogResult = DialogResult.None;


        /// <summary>
        /// Costruttore vuoto
        /// </summary>
        public FormMainAutoMDI()
        {
            // Any exception thrown during construction, including one from InitializeComponent, is
            // shown in an exception dialog instead of escaping the constructor.
            try
            {
                // Configuration, splash and option setup are skipped when the designer hosts the
                // form; InitializeComponent still runs in both cases.
                if (!DesignMode)
                {
                    // A separate try block, so that an unreadable configuration section is
                    // reported and construction continues with m_oAppConfiguration still null.
                    try
                    {
                        //Inizializzo l'AppConfiguration, se c'è la legge, secondo le istruzioni dell'app.config
                        m_oAppConfiguration = (AppConfiguration)ConfigurationManager.GetSection("MazingaSettings/AppConfiguration");
                        // Publishes the configuration as the shared current instance;
                        // CreateFormConnect and InstallDb read their settings through
                        // AppConfiguration.Current.
                        AppConfiguration.Current = m_oAppConfiguration;
                    }
                    catch(Exception ex)
                    {
                        FormException frmCheckAssemblies = new FormException();
                        frmCheckAssemblies.SetException(ex);
                        frmCheckAssemblies.ShowDialog();
                    }
                    // Without a configuration there is no splash, and the progress-bar and
                    // error-signal statics keep their prior values.
                    if (m_oAppConfiguration != null)
                    {
                        // The splash is shown for both OpenCloseSplash and OpenOnlySplash. The
                        // Load handler closes it only for OpenCloseSplash, while
                        // CheckConnectionString closes it for either option before opening its
                        // dialog.
                        if (m_oAppConfiguration.SplashOptions == ShowSplashScreenOptions.OpenCloseSplash ||
                            m_oAppConfiguration.SplashOptions == ShowSplashScreenOptions.OpenOnlySplash)
                        {
                            SplashScreen.SoftwareName = m_oAppConfiguration.SplashSoftwareName;
                            SplashScreen.ShowSplashScreen();
                        }
                        SplashScreen.SetStatus("Initializing ProgressBar");
                        InitializeProgressBar(m_oAppConfiguration);
                        SplashScreen.SetStatus("Initializing ErrorSignalSystem");
                        InitializeErrorSignalSystem(m_oAppConfiguration);
                    }
                }
                // InitializeComponent runs last, so the controls exist before the Load handler
                // builds menus and toolbar items on them.
                SplashScreen.SetStatus("Initializing Components");
                //Questo è in ultimo perchè, nello startup, la form non sembra inizializzata
                InitializeComponent();
            }
            catch (System.Exception ex)
            {
                // Reports the construction failure modally; the constructor then returns normally.
                FormException frmEx = new FormException();
                frmEx.SetException(ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Standard dispose pattern: owned components are released only on explicit disposal, then
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the menu strip sits at y=0 with a height of 24 and the toolbar at y=24,
        /// the form becomes an MDI container, and Load is hooked to FormMainAutoMDI_Load, which
        /// drives all the configuration-based setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainAutoMDI));
            this.m_tsMainToolStrip = new mivero.windows.forms.Controls.ExToolStrip();
            this.m_menuMainMenu = new mivero.windows.forms.Controls.ExMenuStrip();
            this.m_ilImmagini = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_tsMainToolStrip
            // 
            this.m_tsMainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.m_tsMainToolStrip.Name = "m_tsMainToolStrip";
            this.m_tsMainToolStrip.Size = new System.Drawing.Size(784, 25);
            this.m_tsMainToolStrip.TabIndex = 1;
            this.m_tsMainToolStrip.Text = "toolStrip1";
            // 
            // m_menuMainMenu
            // 
            this.m_menuMainMenu.Location = new System.Drawing.Point(0, 0);
            this.m_menuMainMenu.Name = "m_menuMainMenu";
            this.m_menuMainMenu.Size = new System.Drawing.Size(784, 24);
            this.m_menuMainMenu.TabIndex = 2;
            this.m_menuMainMenu.Text = "menuStrip1";
            // 
            // m_ilImmagini
            // 
            this.m_ilImmagini.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilImmagini.ImageStream")));
            this.m_ilImmagini.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ilImmagini.Images.SetKeyName(0, "ImportaIncidenti");
            this.m_ilImmagini.Images.SetKeyName(1, "ImportaTabelleAppoggio");
            this.m_ilImmagini.Images.SetKeyName(2, "PavimentazioniList");
            // 
            // FormMainAutoMDI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.m_tsMainToolStrip);
            this.Controls.Add(this.m_menuMainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.m_menuMainMenu;
            this.Name = "FormMainAutoMDI";
            this.Load += new System.EventHandler(this.FormMainAutoMDI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the last dialog result recorded by whoever sets it; nothing in this class reads
        /// it.
        /// </summary>
        public DialogResult LastDialogResult
        {
            get
            {
                return m_oLastDialogResult;
            }
            set
            {
                m_oLastDialogResult = value;
            }
        }

        /// <summary>
        /// Raised through OnOpeningConnectionStringForm before the manual connection check. A
        /// subscriber that sets Cancel makes the Load handler skip CheckConnectionString.
        /// </summary>
        public event EventHandler<MiveRo.Framework.Business.EventArgs.NullableEventArgs> OpeningConnectionStringForm;

        #region MainForm Members
        /// <summary>
        /// Routes base-class logging to LogListener at the given level.
        /// </summary>
        protected override void SafeLog(string sLogMessage, LogLevels oLogLevel)
        {
            LogListener.Log(sLogMessage, oLogLevel);
        }

        /// <summary>
        /// Logs the message and the stack trace as two error entries, then blocks on a modal
        /// exception dialog until the user closes it.
        /// </summary>
        protected override void NotifyError(Exception oException)
        {
            SafeLog("Eccezione: " + oException.Message, LogLevels.LogLevelError);
            SafeLog("Stack Trace: " + oException.StackTrace, LogLevels.LogLevelError);

            FormException oFormException = new FormException();
            oFormException.SetException(oException);
            oFormException.ShowDialog();
        }
        #endregion

        #region DB1.5
        #region Entity Handlers: manage Entity Handlers
        /// <summary>
        /// Reads the handler section and, for each key, loads the type named in "assembly;type",
        /// creates it through its parameterless constructor and stores it in the static
        /// EntityHandler.EntityHandlers map under that key. Bad lines are logged and skipped so the
        /// remaining lines are still processed. This must run before InitializeConnectionString and
        /// InitializeEntityValidators, because both of them read the map.
        /// </summary>
        protected override void InitializeEntityHanlders()
        {
            NameValueCollection oHandlers = System.Configuration.ConfigurationManager.GetSection(m_sDataHandlersSection) as NameValueCollection;
            // A missing or non-collection section only produces a warning; the handler map is left
            // as it was.
            if (oHandlers != null)
            {
                string[] o2Tokens;
                MiveRo.Framework.Data.Interfaces.IEntityHandler oHandler;
                foreach (string sKey in oHandlers.Keys)
                {
                    // Splitting on ';' must give exactly two parts: "Lib;Ns.Type" gives 2 and is
                    // accepted, while "Lib" gives 1 and "Lib;Ns.Type;x" gives 3, and both go to
                    // the invalid-configuration branch.
                    o2Tokens = oHandlers[sKey].Split(new char[] { ';' });
                    if (o2Tokens.Length == 2)
                    {
                        oHandler = null;

                        try
                        {
                            System.Runtime.Remoting.ObjectHandle objHandle = null;

                            // A first token without an .exe or .dll suffix gets ".dll" appended,
                            // so "Data.Handlers" is loaded from "Data.Handlers.dll" and "App.exe"
                            // is used unchanged.
                            if (o2Tokens[0].EndsWith(".exe") || o2Tokens[0].EndsWith(".dll"))
                            {
                                // CreateInstanceFrom loads the assembly from a file path, where a
                                // relative path resolves against the current directory, and
                                // returns a handle to the new instance.
                                objHandle = Activator.CreateInstanceFrom(o2Tokens[0],
                                                                                o2Tokens[1]);
                            }
                            else
                            {
                                objHandle = Activator.CreateInstanceFrom(o2Tokens[0] + ".dll",
                                                                                o2Tokens[1]);
                            }
                            if (objHandle != null)
                            {
                                // The "as" cast yields null when the type does not implement
                                // IEntityHandler, which sends it to the "handler is null" warning
                                // below.
                                oHandler = objHandle.Unwrap() as MiveRo.Framework.Data.Interfaces.IEntityHandler;
                            }
                        }
                        catch (System.Exception oEx)
                        {
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                        SeverityLevels.Error,
                                                                        "Impossibile creare un DataHandler [" +
                                                                            o2Tokens[0] + "," +
                                                                            o2Tokens[1] + "]",
                                                                        null,
                                                                        oEx.ToString(),
                                                                        "C'è un errore nell'app.config: il nome dell'assembly o della classe sono sbagliati",
                                                                        "Lo stesso DataHandler potrebbe essere stato aggiunto più di una volta",
                                                                        "La costruzione dell'handler, o di uno dei suoi inner handler, potrebbe lanciare una eccezione per un comando di cui non si è fatto il new");
                            // On any failure to load or construct, the entry falls through to the
                            // null-handler warning instead of being registered.
                            oHandler = null;
                        }

                        if (oHandler != null)
                        {
                            // The first occurrence of a key is added; a later line with the same
                            // key replaces the earlier handler and logs a warning, so the last
                            // matching line wins.
                            if (!EntityHandler.EntityHandlers.ContainsKey(sKey))
                            {
                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                          SeverityLevels.Information,
                                                                          "L'handler con chiave " + sKey + " è stato correttamente inizializzato",
                                                                          null);
                                EntityHandler.EntityHandlers.Add(sKey, oHandler);
                            }
                            else
                            {
                                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                          SeverityLevels.Warning,
                                                                          "L'handler con chiave " + sKey + " esiste già: sovrascrive il precedente",
                                                                          null,
                                                                          "La riga relativa a questo data handler è duplicata nell'app.config",
                                                                          "Due righe dei data handler nell'app.config fanno riferimento alla stessa entità");
                                EntityHandler.EntityHandlers[sKey] = oHandler;
                            }
                        }
                        else
                        {
                            // Reached when the handle was null, the cast failed or construction
                            // threw; the key stays absent from the map.
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                        SeverityLevels.Warning,
                                                                        "L'handler con chiave " + sKey + " non è stato creato: oHandler è null",
                                                                        null,
                                                                        "Il Data Handler potrebbe non implementare IEntityHandler");
                        }
                    }
                    else
                    {
                        // Logged as an error but not thrown, so one malformed line does not stop
                        // the other handlers from loading.
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                SeverityLevels.Error,
                                                                "Configurazione dei Data Handler non valida",
                                                                null,
                                                                "Nell'app.config c'è una riga dei data handler che non ha il ;",
                                                                "Nell'app.config c'è una riga dei data handler che splittando sul ; torna più di una stringa");
                    }
                }
            }
            else
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                        SeverityLevels.Warning,
                                                                        "Non esiste la sezione dei DataHandler nell'app.config",
                                                                        null,
                                                                        "O il progetto non ha DataHandler o vanno aggiunti nell'app.config");
            }
        }
        #endregion

        #region Validators
        /// <summary>
        /// Loads validators from their section with the same "assembly;type" rules as the handlers.
        /// Each validator goes into both the static EntityValidator.EntityValidators map and this
        /// form's m_aoEntityValidators map, gets this form as MainForm, and gets the handler
        /// registered under the same key. Handlers are loaded first in the Load handler, which is
        /// why that pairing can find them.
        /// </summary>
        protected override void InitializeEntityValidators()
        {
            NameValueCollection oValidators = System.Configuration.ConfigurationManager.GetSection(m_sEntityValidatorsSection) as NameValueCollection;
            if (oValidators != null)
            {
                string[] o2Tokens;
                EntityValidator oValidator;
                foreach (string sKey in oValidators.Keys)
                {
                    o2Tokens = oValidators[sKey].Split(new char[] { ';' });
                    // The same two-token rule as for handlers; any other count is only logged as a
                    // warning.
                    if (o2Tokens.Length == 2)
                    {
                        oValidator = null;

                        try
                        {
                            System.Runtime.Remoting.ObjectHandle objHandle = null;

                            // Names without an .exe or .dll suffix get ".dll" appended here too.
                            if (o2Tokens[0].EndsWith(".exe") || o2Tokens[0].EndsWith(".dll"))
                            {
                                objHandle = Activator.CreateInstanceFrom(o2Tokens[0],
                                                                                o2Tokens[1]);
                            }
                            else
                            {
                                objHandle = Activator.CreateInstanceFrom(o2Tokens[0] + ".dll",
                                                                                o2Tokens[1]);
                            }
                            if (objHandle != null)
                            {
                                // Any object that is an EntityValidator, or derives from one, is
                                // accepted. Other types become null and are skipped without a
                                // separate log entry.
                                oValidator = objHandle.Unwrap() as EntityValidator;
                            }
                        }
                        catch (System.Exception oEx)
                        {
                            // Logs the load or construction failure; the key is then left out of
                            // both validator maps.
                            VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                        SeverityLevels.Error,
                                                                        "Impossibile creare l'istanza di un EntityValidator",
                                                                        null,
                                                                        oEx.ToString(),
                                                                        "Controllare lo spelling del validatore e dell'assebmly nell'app.config, sezione EntityValidators");
                            oValidator = null;
                        }

                        if (oValidator != null)
                        {
                            // Indexer assignment, so a duplicate key silently replaces the earlier
                            // validator in the static map, without the warning that handlers get.
                            EntityValidator.EntityValidators[sKey] = oValidator; //lo aggiungo alla collezione static della classe
                            // Created lazily, on the first validator that loads successfully.
                            if (m_aoEntityValidators == null)
                            {
                                m_aoEntityValidators = new Dictionary<string, EntityValidator>();
                            }
                            m_aoEntityValidators[sKey] = oValidator; //lo aggiungo alla collezione dei validatori di questa applicazione
                            oValidator.MainForm = this;
                            // When no handler has the same key, the validator's EntityHandler is
                            // not assigned here.
                            if (EntityHandler.EntityHandlers.ContainsKey(sKey))
                            {
                                oValidator.EntityHandler = EntityHandler.EntityHandlers[sKey];
                            }
                        }
                    }
                    else
                    {
                        // Malformed validator lines are logged as warnings and skipped.
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                SeverityLevels.Warning,
                                                                "Configurazione dei Validatori non valida",
                                                                null,
                                                                "Nell'app.config c'è un validatore senza il ;",
                                                                "Nell'app.config c'è un validatore per il quale splittando sul ; si ottengono più di 2 stringhe");
                    }
                }
            }
            else
            {
                // A missing section is treated as "no validators" and only logged.
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                        SeverityLevels.Warning,
                                                                        "Nell'app.config non c'è la sezione dei validatori",
                                                                        null,
                                                                        "O l'applicazione non utilizza validatori oppure vanno aggiunti nell'app.config");
            }
        }
        #endregion

        #region Forms
        /// <summary>
        /// Builds the UI from the forms map in three passes. The first pass groups menu-bound forms
        /// by MenuGroup. The second pass creates one activator per form, adds toolbar buttons and
        /// registers each activator by command name. The third pass builds the menu items from the
        /// groups, looking activators up by command. The menu pass depends on the second pass,
        /// because it finds activators only through UserInterfaceActivator.CommandBinders.
        /// </summary>
        protected virtual void InitializeUserInterfaceLayer()
        {
            //creo la collezione
            List<FormInfo> offiForms = (List<FormInfo>)ConfigurationManager.GetSection("MazingaSettings/FormsMap");
            // Without a forms map, no activators, toolbar buttons or menus are created.
            if (offiForms == null) return;
            
            //mi preparo la collezione per creare il menù
            Dictionary<string, List<FormInfo>> oMenuInfo = new Dictionary<string, List<FormInfo>>();
            /* chiave = nome dell'elemento principale del menù
             * valore = collezione di form + titolo per creare i sottoelementi */
            foreach (FormInfo foi in offiForms)
            {
                // Only forms flagged for the menu are grouped here; every form, whether in the
                // menu or not, still gets an activator in the next loop.
                if (foi.IsInMenu)
                {
                    //controllo se c'è o no il s.e. nel menù per poterlo creare
                    if (!String.IsNullOrEmpty(foi.MenuGroup))
                    {
                        //aggiungo la chiave se non c'è
                        if (!oMenuInfo.ContainsKey(foi.MenuGroup))
                        {
                            // Creates the list for a group the first time it is seen. For example,
                            // forms A and B in group "Anag" and form C in group "Rep" give two
                            // keys, with lists [A, B] and [C].
                            oMenuInfo.Add(foi.MenuGroup, new List<FormInfo>());
                        }
                        //recupero la collezione...
                        List<FormInfo> c = oMenuInfo[foi.MenuGroup];
                        //...e ci aggiungo l'oggetto
                        c.Add(foi);
                    }
                    else
                    {
                        // A form flagged for the menu with an empty group is logged and left out
                        // of the menu, but it keeps its activator and any toolbar button.
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                             SeverityLevels.Warning,
                                                             "InitializeUserInterfaceLayer: impossibile aggiungere al menu la form " + foi.FormCommand,
                                                             null,
                                                             "La form potrebbe avere IsInMenu = true ma non avere un gruppo di menu");
                    }
                }
            }

            //creo i trigger, le forms per gli eventi e registro nel binder, e inserisco anche il tooltip dello strip
            foreach (FormInfo foi in offiForms)
            {
                // Entity-list forms need the list-specific activator so that EntityType,
                // DetailsCommand and the activating hook can be set on it below; all other form
                // types use the plain activator.
                FormActivator oActivator = null;
                if (foi.FormType == FormTypes.EntityList)
                {
                    oActivator = new FormEntityListActivator(this);
                }
                else
                {
                    oActivator = new FormActivator(this);
                }
                oActivator.CommandName = foi.FormCommand;
                oActivator.UIClassAssembly = foi.Assembly;
                Bitmap bmp = null;
                // The image is copied into a new Bitmap only when the image list has the ResImage
                // key; otherwise the activator receives a null bitmap.
                if (m_ilImmagini.Images.ContainsKey(foi.ResImage))
                {
                    bmp = new Bitmap(m_ilImmagini.Images[foi.ResImage]);
                }
                oActivator.SetResourcesInfo(foi.ClassName, bmp);
                // The role is set only when the configuration gives one, so the activator's
                // default remains in place otherwise.
                if (!String.IsNullOrEmpty(foi.RequestedRole))
                {
                    oActivator.RequestedRole = foi.RequestedRole;
                }
                //creo l'elemento della tooltip e aggiungo l'ActivateUIObject allo svolgimento dell'evento
                if (foi.IsInToolbar)
                {
                    // The button is added for toolbar-flagged forms. It switches to an image-only
                    // style only when an image key was found, so forms without an image keep the
                    // default style that shows the title text.
                    ToolStripItem oToolbarItem = new ToolStripButton();
                    oToolbarItem.ToolTipText = foi.Description;
                    oToolbarItem.Text = foi.Title;
                    if (m_ilImmagini.Images.ContainsKey(foi.ResImage))
                    {
                        oToolbarItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    }
                    m_tsMainToolStrip.Items.Add(oToolbarItem);
                    // AddTrigger connects the button to the activator, so clicking it opens the
                    // form.
                    oActivator.AddTrigger(oToolbarItem);
                }
                // The cast below cannot fail, because entity-list forms got a
                // FormEntityListActivator in the branch above.
                if (foi.FormType == FormTypes.EntityList)
                {
                    FormEntityListActivator objFELActivator = (FormEntityListActivator)oActivator;
                    objFELActivator.EntityType = foi.EntityType;
                    if (!String.IsNullOrEmpty(foi.DetailsCommand))
                    {
                        objFELActivator.DetailsCommand = foi.DetailsCommand;
                    }
                    else
                    {
                        // Without a DetailsCommand the list form still opens, but, as the log text
                        // says, no details form will be opened from it.
                        VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                    SeverityLevels.Warning,
                                                                    "La form dell'app.config [" + foi.ToString() + "] è di tipo entitylist ma non ha specificato il DetailsCommand.",
                                                                    null,
                                                                    "Aggiungere il DetailsCommand nell'app.config altrimenti non verrà aperta la form di dettaglio");
                    }
                    // Lets oActivator_UIObjectActivating attach the entity handler and the
                    // validator each time this list form is activated.
                    oActivator.UIObjectActivating += new EventHandler<ActivatingEventArgs>(oActivator_UIObjectActivating);
                }
                // Registered under its command name; this is the key used by the menu pass, by
                // ActivateUserInterfaceObject and by oActivator_UIObjectActivating.
                UserInterfaceActivator.CommandBinders.Add(oActivator.CommandName, oActivator);
            }

            //Creo il menu
            foreach (string sKey in oMenuInfo.Keys)
            {
                // One top-level menu item per group, titled with the group name.
                ToolStripMenuItem oMenuStripItem = new ToolStripMenuItem(sKey);
                List<FormInfo> foi = oMenuInfo[sKey];
                foreach (FormInfo f in foi)
                {
                    // Resolves the activator registered in the second pass for this form's
                    // command.
                    FormActivator oActivator = (FormActivator)UserInterfaceActivator.CommandBinders[f.FormCommand];
                    if (oActivator != null)
                    {
                        // The child item shows the form's title and is wired as a second trigger
                        // of the same activator, so the menu and the toolbar open the same form.
                        ToolStripMenuItem oMenuStripItemChild = new ToolStripMenuItem(f.Title);
                        oActivator.AddTrigger(oMenuStripItemChild);
                        oMenuStripItem.DropDownItems.Add(oMenuStripItemChild);
                    }
                    m_menuMainMenu.Items.Add(oMenuStripItem);
                }
            }
        }
        #endregion
        #region Validators
        /// <summary>
        /// Returns the registered validator for the key, or a new default EntityValidator when the
        /// static map has no such key, so callers are not handed null.
        /// </summary>
        private EntityValidator GetValidator(string sKey)
        {
            if (EntityValidator.EntityValidators.ContainsKey(sKey))
            {
                return m_aoEntityValidators[sKey];
            }
            else
            {
                return new EntityValidator();
            }
        }
        #endregion

        /// <summary>
        /// Runs as an entity-list form is being activated. It finds the form's activator by the
        /// form's CommandName and, when a handler exists for the activator's EntityType, passes the
        /// details command, the handler and a validator to the form. Objects that are not
        /// FormEntityItems are ignored.
        /// </summary>
        private void oActivator_UIObjectActivating(object sender, ActivatingEventArgs e)
        {
            if (e.UserInterfaceObject is FormEntityItems)
            {
                FormEntityItems frmItems = e.UserInterfaceObject as FormEntityItems;
                FormEntityListActivator oActivator = (FormEntityListActivator)UserInterfaceActivator.CommandBinders[frmItems.CommandName];
                if (oActivator != null)
                {
                    // The handler map is keyed by entity type, the same keys as in the handler
                    // section, so EntityType must match a configured handler key exactly.
                    if (EntityHandler.EntityHandlers.ContainsKey(oActivator.EntityType))
                    {
                        frmItems.DetailsForm = oActivator.DetailsCommand;
                        frmItems.EntityHandler = EntityHandler.EntityHandlers[oActivator.EntityType];
                        frmItems.EntityValidator = GetValidator(oActivator.EntityType);
                        // Returning here skips the warning below, which is only for a missing
                        // handler.
                        return;
                    }
                    // "N.D." stands in for an empty EntityType in the log text so the message
                    // stays readable.
                    string sEntityType = "N.D.";
                    if (!String.IsNullOrEmpty(oActivator.EntityType))
                    {
                        sEntityType = oActivator.EntityType;
                    }
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.UserInterface,
                                                                SeverityLevels.Warning,
                                                                "Impossibile trovare l'entity handler associato al tipo [" + sEntityType + "]",
                                                                null,
                                                                "Il tipo dell'entità gestita potrebbe essere scritto male",
                                                                "Il data handler potrebbe non essere stato aggiunto nell'app.config");
                }
            }
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Startup sequence in dependency order: handlers, then the connection or database check,
        /// then the connection string pushed into the handlers, then validators. After these come
        /// the UI layer, the InitializeApplication hook, the version suffix on the title, and
        /// closing the splash. The UI layer and InitializeApplication run even in design mode.
        /// </summary>
        private void FormMainAutoMDI_Load(object sender, System.EventArgs e)
        {
            if (! DesignMode)
            {
                SplashScreen.SetStatus("Initializing Entity Handlers");
                InitializeEntityHanlders();
                // When the automatic database handler is off, the manual path is taken:
                // subscribers may cancel, otherwise the connection is tested and the user is
                // prompted. When it is on, CheckDatabase handles first-run installation, the
                // connection check and updates.
                if (m_oAppConfiguration != null && !m_oAppConfiguration.UseAutoDbHandler)
                {
                    // True unless a subscriber to OpeningConnectionStringForm set Cancel.
                    bool needToRegisterStringConnection = OnOpeningConnectionStringForm();
                    if (needToRegisterStringConnection)
                    {
                        // A failed or cancelled check only shows an error box; startup continues
                        // with whatever string the configuration holds.
                        if (!CheckConnectionString())
                        {
                            MessageBox.Show(MiveRo.Framework.Windows.Properties.Resources.FormMainAutoMdi_Msg_Text_ConnectionStringError,
                                            MiveRo.Framework.Windows.Properties.Resources.FormMainAutoMdi_Msg_Title_ConnectionStringError,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                }
                else if (m_oAppConfiguration != null)
                {
                    CheckDatabase();
                }
                // Runs after either path, so every handler receives the connection string as it
                // stands now, including one typed into the connect dialog.
                InitializeConnectionString();
                SplashScreen.SetStatus("Initializing Entity Validators");
                // Validators load after handlers so that each one can be paired with the handler
                // registered under the same key.
                InitializeEntityValidators();
            }
            InitializeUserInterfaceLayer();
            InitializeApplication();
            this.Text += " v. " + Application.ProductVersion;
            // Only OpenCloseSplash closes the splash here; OpenOnlySplash leaves it open.
            if (m_oAppConfiguration != null && 
                m_oAppConfiguration.SplashOptions == ShowSplashScreenOptions.OpenCloseSplash)
            {
                SplashScreen.CloseForm();
            }
        }
        /// <summary>
        /// Applies the configured connection string to all handlers, or only logs a warning when
        /// there is no configuration.
        /// </summary>
        protected void InitializeConnectionString()
        {
            if (m_oAppConfiguration != null)
            {
                InitializeConnectionString(m_oAppConfiguration.ConnectionString);
            }
            else
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Warning,
                                                             "InitializeConnectionString: m_oAppConfiguration è null, impossibile ottenere la stringa di connession",
                                                             null);
            }
        }
        /// <summary>
        /// Sets the string on each DataEntityHandler through SetConnectionString and on each
        /// SqlEntityHandler through its property; handlers of other types are not touched. Because
        /// the try block wraps the whole loop, an exception stops the updates for the remaining
        /// handlers.
        /// </summary>
        protected void InitializeConnectionString(string sConnectionString)
        {
            try
            {
                foreach (MiveRo.Framework.Data.Interfaces.IEntityHandler oHandler in MiveRo.Framework.Data.EntityHandler.EntityHandlers.Values)
                {
                    if (oHandler is MiveRo.Framework.Data.Handlers.DataEntityHandler)
                    {
                        MiveRo.Framework.Data.Handlers.DataEntityHandler oDataHandler = oHandler as MiveRo.Framework.Data.Handlers.DataEntityHandler;
                        oDataHandler.SetConnectionString(sConnectionString);
                    }
                    else if (oHandler is MiveRo.Framework.Data.SqlEntityHandler)
                    {
                        MiveRo.Framework.Data.SqlEntityHandler oSqlHandler = oHandler as MiveRo.Framework.Data.SqlEntityHandler;
                        oSqlHandler.ConnectionString = sConnectionString;
                    }
                }
            }
            catch (System.Exception ex)
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                             mivero.Logger.SeverityLevels.Error,
                                             "Eccezione nella InitializeConnectionString: la stringa di connessione potrebbe non essere impostata correttamente",
                                             null,
                                             ex.ToString(),
                                             "La stringa di connessione del DataLayer, nella configurazione dell'applicazione, potrebbe essere sbagliata");
            }
        }

        /// <summary>
        /// Ritorna true se la stringa di connessione è corretta e può connettersi al db, false altrimenti
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckConnectionString()
        {
            // While true, the inner loop keeps testing and prompting; a cancelled dialog sets it
            // to false, which also stops the while loop for every later handler.
            bool bContinue = true;
            // Becomes true once the connect dialog has replaced the configured string; only then
            // is the user asked to save it after a successful test.
            bool bWasSaved = false;
            // With no handlers there is nothing to test, so the method logs and returns false.
            if (MiveRo.Framework.Data.EntityHandler.EntityHandlers.Values.Count > 0)
            {
                foreach (MiveRo.Framework.Data.Interfaces.IEntityHandler oHandler in MiveRo.Framework.Data.EntityHandler.EntityHandlers.Values)
                {
                    // Only the first handler can actually be tested. A DataEntityHandler is
                    // retried until it connects, which returns true, or until the dialog is
                    // cancelled, which breaks out. Any other handler type returns true at once.
                    // For example, if the first test fails and the user then enters a working
                    // string, the second test passes, the save prompt appears, and the method
                    // returns true.
                    while (bContinue)
                    {
                        if (oHandler is MiveRo.Framework.Data.Handlers.DataEntityHandler)
                        {
                            MiveRo.Framework.Data.Handlers.DataEntityHandler oDataHandler = oHandler as MiveRo.Framework.Data.Handlers.DataEntityHandler;
                            //provo impostando la connectionstring
                            try
                            {
                                mivero.Logger.LogListener.Log("FormMainAutoMDI.CheckConnectionString: Imposto la stringa di connessione");
                                // The current configured string is reapplied before each test, so
                                // a string just entered in the dialog is the one tested on the
                                // next pass.
                                oDataHandler.SetConnectionString(m_oAppConfiguration.ConnectionString);
                            }
                            catch { }
                            //provo la connessione e se ci riesco torno true
                            if (oDataHandler.TestConnection())
                            {
                                // A string that worked straight from the configuration is not
                                // saved again.
                                if (bWasSaved)
                                {
                                    //chiedo all'utente di salvare. Se conferma, salvo la stringa nell'app.config
                                    try
                                    {
                                        if (MessageBox.Show(MiveRo.Framework.Windows.Properties.Resources.FormMainAutoMdi_Msg_Text_SaveConnectionString,
                                                            MiveRo.Framework.Windows.Properties.Resources.FormMainAutoMdi_Msg_Title_SaveConnectionString,
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            SaveConnectionStringToAppConfig();
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // If showing the prompt throws, the string is saved
                                        // without asking.
                                        mivero.Logger.LogListener.Log("FormMainAutoMDI.CheckConnectionString: Eccezione nella richiesta salvataggio Connection String: " + ex.ToString());
                                        //non dovrebbe succedere mai, quindi salvo direttamente la stringa
                                        SaveConnectionStringToAppConfig();
                                    }
                                }

                                //ok ... è tutto verificato e correttamente salvato!
                                return true;
                            }
                            // The splash is closed before the modal connect dialog opens, for both
                            // splash options that showed it.
                            if (m_oAppConfiguration != null)
                            {
                                if (m_oAppConfiguration.SplashOptions == ShowSplashScreenOptions.OpenCloseSplash ||
		                            m_oAppConfiguration.SplashOptions == ShowSplashScreenOptions.OpenOnlySplash)
                                {
                                    SplashScreen.CloseForm();
                                }
                            }
                            //poi faccio comparire una form
                            FormConnect frmConnect = CreateFormConnect();
                            frmConnect.ConnectionString = m_oAppConfiguration.ConnectionString;
                            if (frmConnect.ShowDialog() == DialogResult.OK)
                            {
                                // Stores the string typed by the user in the configuration object;
                                // the next pass applies it to the handler and tests it.
                                m_oAppConfiguration.ConnectionString = frmConnect.ConnectionString;
                                bWasSaved = true;
                            }
                            else
                            {
                                //l'utente non ha voluto/saputo inserire la connessione. Non ho valori per la connectionstring
                                bContinue = false;
                                // Leaves the while loop with the inner loop's flag set to false,
                                // so later handlers are skipped and the method ends with false.
                                break; //esco dal while
                            }
                        }
                        else
                        {
                            // A first handler that is not a DataEntityHandler cannot be tested
                            // here, and is reported as a success.
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                         mivero.Logger.SeverityLevels.Information,
                                                         "Non ci sono data handler da utilizzare per provare la connessione",
                                                         null,
                                                         "Aggiungere i Data Handler nell'app.config");
            }
            return false;
        }

        //questa metodo prova a caricare l'assembly indicato nell'app.config. Se non può, ritorna una istanza di FormConnect
        protected FormConnect CreateFormConnect()
        {
            // Loads the connect form named by FormConnectClassAndPath as "assembly;type". Unlike
            // the handler entries, no ".dll" is appended, so the assembly token must be a full
            // file name. The default FormConnect is returned whenever the setting is empty,
            // malformed, fails to load, or names a type that is not a FormConnect.
            FormConnect frmConnect = null;
            if (AppConfiguration.Current != null && !string.IsNullOrEmpty(AppConfiguration.Current.FormConnectClassAndPath))
            {
                string[] sTokens = m_oAppConfiguration.FormConnectClassAndPath.Split(';');
                if (sTokens != null)
                {
                    // Exactly two parts are required, for example "Forms.dll;Forms.MyConnect".
                    if (sTokens.Length == 2)
                    {
                        string sUIClassAssembly = sTokens[0];
                        string sUIClassType = sTokens[1];
                        object oObj = null;
                        System.Runtime.Remoting.ObjectHandle handle = null;
                        try
                        {
                            // Makes the executable's folder the process working directory so that
                            // a relative assembly name resolves next to the exe. The change
                            // remains in effect for every later relative path in the process.
                            System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
                            handle = Activator.CreateInstanceFrom(sUIClassAssembly,
                                                                                sUIClassType);
                            if (handle != null)
                            {
                                oObj = handle.Unwrap();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // The log message is built from whichever of the two names are
                            // present.
                            string sEx = "FormMainAutoMDI.CreateFormConnect: Impossibile creare l'istanza della classe";
                            if (sUIClassAssembly != null)
                            {
                                sEx += " Class Assembly " + sUIClassAssembly;
                            }
                            if (sUIClassType != null)
                            {
                                sEx += " Class Type " + sUIClassType;
                            }
                            mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                                         mivero.Logger.SeverityLevels.Error,
                                                                         sEx,
                                                                         null,
                                                                         ex.ToString(),
                                                                         "Potrebbero essere sbagliati i nomi dell'assembly o della classe",
                                                                         "L'applicazione al momento potrebbe trovarsi in una cartella diversa da quella in cui c'è l'exe");
                        }
                        // The "is" test rejects objects of other types, which would otherwise
                        // become a null form.
                        if (oObj != null && oObj is FormConnect)
                        {
                            frmConnect = oObj as FormConnect;
                        }
                        else
                        {
                            mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                                         mivero.Logger.SeverityLevels.Warning,
                                                                         "FormMainAutoMDI.CreateFormConnect: impossibile istanziare la form oppure la form non è una FormConnect; sUIClassType = " + sUIClassType,
                                                                         null,
                                                                         "Verificare che il valore del nodo FormConnect nell'app config sia nella forma assembly.[exe|dll];classtype",
                                                                         "Assicurarsi che la form specificata derivi da FormConnect");
                        }
                    }
                    else
                    {
                        mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                                     mivero.Logger.SeverityLevels.Warning,
                                                                     "FormMainAutoMDI.CreateFormConnect: impossibile istanziare la form;",
                                                                     null,
                                                                     "Verificare che il valore del nodo FormConnect nell'app config sia nella forma assembly.[exe|dll];classtype");
                    }
                }
                else
                {
                    mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                                mivero.Logger.SeverityLevels.Warning,
                                                                "FormMainAutoMDI.CreateFormConnect: impossibile istanziare la form; lo split su ';' del valore del nodo ha tornato null",
                                                                null,
                                                                "Verificare che il valore del nodo FormConnect nell'app config sia nella forma assembly.[exe|dll];classtype");
                   
                }
            }
            // The fallback guarantees a non-null form for the caller.
            if (frmConnect == null)
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Information,
                                                             "FormMainAutoMDI.CreateFormConnect: creo la form di default",
                                                             null);
                frmConnect = new FormConnect();
            }
            return frmConnect;
        }
        /// <summary>
        /// Salva la stringa di connessione nell'app.config
        /// </summary>
        protected virtual void SaveConnectionStringToAppConfig()
        {
            // The config file path is the executable path plus ".config"; for example, "App.exe"
            // becomes "App.exe.config".
            string sExecutablePath = System.Windows.Forms.Application.ExecutablePath;
            sExecutablePath += ".config";
            try
            {
                System.Xml.XmlDocument oDoc = new System.Xml.XmlDocument();
                // With a null resolver, external resources such as DTDs referenced by the file are
                // not fetched while loading.
                oDoc.XmlResolver = null;
                oDoc.Load(sExecutablePath);
                // Walks configuration, then MazingaSettings, then AppConfiguration, then
                // ConnectionString, matching element names exactly. If any level is missing, the
                // loops end without saving anything and without logging.
                foreach (XmlNode node in oDoc.ChildNodes)
                {
                    if (node.Name == "configuration")
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            if (node2.Name == "MazingaSettings")
                            {
                                foreach (XmlNode node3 in node2.ChildNodes)
                                {
                                    if (node3.Name == "AppConfiguration")
                                    {
                                        foreach (XmlNode nodeKey in node3.ChildNodes)
                                        {
                                            if (nodeKey.Name == "ConnectionString")
                                            {
                                                //trovato!!!
                                                string sKey = nodeKey.Attributes["value"].InnerText;
                                                //devo controllare se è una chiave del registry
                                                if (sKey.StartsWith("REG::"))
                                                {
                                                    // aggiorno la chiave corrispondente nel registry
                                                    try
                                                    {
                                                        // Strips the five-character "REG::" prefix; for
                                                        // example, "REG::Software\A\B" gives the subkey path
                                                        // "Software\A\B" under the current user.
                                                        string sRegKey = sKey.Remove(0, 5);
                                                        // Opens the subkey writable; when it does not exist,
                                                        // CreateSubKey below creates it and returns a
                                                        // writable key.
                                                        RegistryKey oKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegKey, true);
                                                        if (oKey == null)
                                                        {
                                                            oKey = Registry.CurrentUser.CreateSubKey(sRegKey);
                                                            if (oKey != null)
                                                            {
                                                                oKey.OpenSubKey(sRegKey, true);
                                                            }
                                                        }
                                                        if (oKey != null)
                                                        {
                                                            // The connection string is stored in a value named
                                                            // "ConnectionString" in that key.
                                                            oKey.SetValue("ConnectionString", m_oAppConfiguration.ConnectionString);
                                                        }
                                                        // Returns whether or not a key was obtained, so the
                                                        // registry case never falls through to the file
                                                        // save.
                                                        return;
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        mivero.Logger.LogListener.Log("Eccezione nel tentativo di salvataggio della connection string " + ex.ToString(), LogLevels.LogLevelError);
                                                        return;
                                                    }
                                                }
                                                // For a plain value, the attribute is overwritten
                                                // with the current configuration string and the
                                                // whole file is saved back to the same path.
                                                nodeKey.Attributes["value"].InnerText = m_oAppConfiguration.ConnectionString;
                                                oDoc.Save(sExecutablePath);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any load, save or navigation failure is logged; the caller is not notified.
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Error,
                                                             "SaveConnectionStringToAppConfig: impossibile salvare la stringa di connessione",
                                                             null,
                                                             ex.ToString());
            }
        }
        #endregion

        #region VirtualMethods
        /// <summary>
        /// Subclass hook called by the Load handler after the UI layer is built; it does nothing by
        /// default.
        /// </summary>
        protected virtual void InitializeApplication()
        {
        }

        /// <summary>
        /// Copies the top-most setting into the progress form's static flag, so it applies to
        /// progress forms opened afterwards.
        /// </summary>
        protected virtual void InitializeProgressBar(AppConfiguration oConfig)
        {
            FormProgressBar.SetTopMost = oConfig.FormProgressTopMost;
        }

        /// <summary>
        /// Copies the error-signalling options into static settings. The project and category are
        /// copied only when the first flag is on, so they keep their prior values otherwise; the
        /// web-services flag is always copied.
        /// </summary>
        protected virtual void InitializeErrorSignalSystem(AppConfiguration oConfig)
        {
            ErrorSignalSystems.SignalExceptionInMantis = oConfig.ErrorSignalExceptionInMantis;
            if (ErrorSignalSystems.SignalExceptionInMantis)
            {
                ErrorSignalSystems.MantisProject = oConfig.ErrorSignalMantisProject;
                ErrorSignalSystems.MantisCategory = oConfig.ErrorSignalMantisCategory;
            }
            ErrorSignalSystems.UseWebServices = oConfig.ErrorSignalUseWebServices;
        }
        #endregion

        /// <summary>
        /// Opens the UI object bound to a command; returns null when no binder map exists or no
        /// activator is registered for that command.
        /// </summary>
        internal IUserInterfaceObject ActivateUserInterfaceObject(string sCommand)
        {
            if (UserInterfaceActivator.CommandBinders != null &&
                UserInterfaceActivator.CommandBinders.ContainsKey(sCommand))
            {
                IUserInterfaceObject oUI = UserInterfaceActivator.CommandBinders[sCommand].ActivateUIObject();
                return oUI;
            }
            return null;
        }



        /// <summary>
        /// Returns true when there are no subscribers. Otherwise all subscribers share one argument
        /// object, and the result is true unless the Cancel value left after they all run is set.
        /// </summary>
        protected bool OnOpeningConnectionStringForm()
        {
            NullableEventArgs args = new NullableEventArgs();

            if (OpeningConnectionStringForm != null)
            {
                OpeningConnectionStringForm(this, args);
                return !args.Cancel;
            }
            return true;
        }

        #region Eventi DataBase
        /// <summary>
        /// Verifica se è la prima esecuzione dell'applicazione, altrimenti verifica connessione e nuova versione
        /// </summary>
        protected virtual void CheckDatabase()
        {
            // First-run handling: the splash is hidden while the install dialog runs, then shown
            // again, and the method returns without the version check. On other runs the
            // connection is checked, and the user may supply a new string, before the update
            // check.
            if (IsFirstRun())
            {
                if (m_oAppConfiguration != null && m_oAppConfiguration.SplashOptions == ShowSplashScreenOptions.OpenCloseSplash)
                {
                    SplashScreen.CloseForm();
                }
                InstallDb();
                if (m_oAppConfiguration != null && m_oAppConfiguration.SplashOptions == ShowSplashScreenOptions.OpenCloseSplash)
                {
                    SplashScreen.ShowSplashScreen();
                }
                return;
            }
            else
            {
                // CheckConnectionString may already have shown its own connect dialog; this prompt
                // is a further chance when that check still fails.
                if (!CheckConnectionString())
                {
                    // The default override returns null, so nothing is saved unless a subclass
                    // asks the user.
                    string sConnectionString = AskUserForConnectionString();
                    if (!String.IsNullOrEmpty(sConnectionString))
                    {
                        m_oAppConfiguration.ConnectionString = sConnectionString;
                        SaveConnectionStringToAppConfig();
                    }
                }
            }
            // Reached only when this is not a first run; UpdateDb runs on the first launch of a
            // new network-deployed version.
            if (IsNewVersion())
            {
                UpdateDb();
            }
        }
        /// <summary>
        /// Identifica la prima esecuzione dell'applicazione. Di base ritorna false.
        /// Per testare il comportamento su una applicazione compilata, basta sovrascrivere il metodo e restituire TRUE.
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsFirstRun()
        {
            // Returns false by default, so InstallDb is reached only when a subclass overrides
            // this method.
            return false;
        }
        /// <summary>
        /// Identifica una nuova versione dell'applicazione.
        /// </summary>
        /// <returns>Ritorna true se la versione è una versione deployed (ClickOnce) ed è anche la prima, altrimenti false.</returns>
        protected virtual bool IsNewVersion()
        {
            // The "&&" short-circuit matters: CurrentDeployment is read only when the application
            // is network-deployed, and outside a deployment this simply returns false.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed &&
                System.Deployment.Application.ApplicationDeployment.CurrentDeployment.IsFirstRun)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Permette di installare correttamente un database in caso di FirstRun dell'appplicazione.
        /// Procedura richiesta automaticamente se si possiede una AppConfiguration, se viene attivata la proprietà AutoDB.
        /// </summary>
        /// <returns></returns>
        protected virtual bool InstallDb()
        {
            #region verifico i primi tag
            // Both the server assembly and the server type are required; either one empty stops
            // the install with a warning and false.
            if (string.IsNullOrEmpty(m_oAppConfiguration.DatabaseServerAssembly) ||
                string.IsNullOrEmpty(m_oAppConfiguration.DatabaseServerType))
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Warning,
                                                             "Non ci sono le informazioni sul Server: impossibile installare il db",
                                                             null,
                                                             "Controllare nell'app.config il tag AutoDbHandler");
                return false;
            }

            // The handler assembly and handler type are checked the same way before anything is
            // loaded.
            if (string.IsNullOrEmpty(m_oAppConfiguration.DatabaseServerHandlerAssembly) ||
                string.IsNullOrEmpty(m_oAppConfiguration.DatabaseServerHandlerType))
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Warning,
                                                             "Non ci sono le informazioni sul Server Handler: impossibile installare il db",
                                                             null,
                                                             "Controllare nell'app.config il tag AutoDbHandler");
                return false;
            }
            #endregion

            #region carico il DatabaseServer
            DatabaseServer oServer = null;
            try
            {
                System.Runtime.Remoting.ObjectHandle objHandle = null;
                // Same rule as for entity handlers: ".dll" is appended unless the name already
                // ends in .exe or .dll.
                if (m_oAppConfiguration.DatabaseServerAssembly.EndsWith(".exe") ||
                    m_oAppConfiguration.DatabaseServerAssembly.EndsWith(".dll"))
                {
                    objHandle = Activator.CreateInstanceFrom(m_oAppConfiguration.DatabaseServerAssembly,
                                                                    m_oAppConfiguration.DatabaseServerType);
                }
                else
                {
                    objHandle = Activator.CreateInstanceFrom(m_oAppConfiguration.DatabaseServerAssembly + ".dll",
                                                                    m_oAppConfiguration.DatabaseServerType);
                }
                if (objHandle != null)
                {
                    // A type that is not a DatabaseServer becomes null and is caught by the
                    // combined check further down.
                    oServer = objHandle.Unwrap() as DatabaseServer;
                }
            }
            catch (System.Exception ex)
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Error,
                                                             "Impossibile creare un DatabaseServer [" +
                                                                 m_oAppConfiguration.DatabaseServerAssembly + "," +
                                                                 m_oAppConfiguration.DatabaseServerType + "]",
                                                             null,
                                                             ex.ToString(),
                                                             "C'è un errore nell'app.config: il nome dell'assembly o della classe sono sbagliati",
                                                             "La costruzione del database server potrebbe lanciare una eccezione");
                oServer = null;
            }
            #endregion

            #region carico il DatabaseServerHandler
            IDatabaseServerHandler oHandler = null;
            try
            {
                System.Runtime.Remoting.ObjectHandle objHandle = null;
                // Same loading rule for the server handler, which must implement
                // IDatabaseServerHandler.
                if (m_oAppConfiguration.DatabaseServerHandlerAssembly.EndsWith(".exe") ||
                    m_oAppConfiguration.DatabaseServerHandlerAssembly.EndsWith(".dll"))
                {
                    objHandle = Activator.CreateInstanceFrom(m_oAppConfiguration.DatabaseServerHandlerAssembly,
                                                                     m_oAppConfiguration.DatabaseServerHandlerType);
                }
                else
                {
                    objHandle = Activator.CreateInstanceFrom(m_oAppConfiguration.DatabaseServerHandlerAssembly + ".dll",
                                                                     m_oAppConfiguration.DatabaseServerHandlerType);
                }
                if (objHandle != null)
                {
                    oHandler = objHandle.Unwrap() as IDatabaseServerHandler;
                }
            }
            catch (System.Exception ex)
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Error,
                                                             "Impossibile creare un DatabaseServerHandler [" +
                                                                 m_oAppConfiguration.DatabaseServerHandlerAssembly + "," +
                                                                 m_oAppConfiguration.DatabaseServerHandlerType + "]",
                                                             null,
                                                             ex.ToString(),
                                                             "C'è un errore nell'app.config: il nome dell'assembly o della classe sono sbagliati",
                                                             "La costruzione del database server potrebbe lanciare una eccezione");
                oHandler = null;
            }
            #endregion
            // Install needs both objects; a load failure or a wrong type for either one ends here
            // with false.
            if (oServer == null || oHandler == null)
            {
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Warning,
                                                             "Impossibile installare il db in quanto è impossibile istanziare il server o il server handler",
                                                             null,
                                                             "Controllare nell'app.config il tag AutoDbHandler");
                return false;
            }

            // The database configuration comes from the file named in the application
            // configuration; when it cannot be read, the method logs and returns false.
            DbConfig oConfig = DbConfig.Read(m_oAppConfiguration.DbConfigFile);
            if (oConfig == null)
            {
                // "ND" stands in for an empty file name in the log text.
                string sEx = "ND";
                if (!String.IsNullOrEmpty(m_oAppConfiguration.DbConfigFile))
                {
                    sEx = m_oAppConfiguration.DbConfigFile;
                }
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.UserInterface,
                                                             mivero.Logger.SeverityLevels.Warning,
                                                             "Impossibile installare il db in quanto è impossibile istanziare il db Config [" + sEx + "]",
                                                             null,
                                                             "Controllare nell'app.config il tag AutoDbHandler, attributo dbconfig");
                return false;
            }
            // Only the SQL Server handler takes the setup download address and the local file
            // name, both read from the current shared configuration.
            if (oHandler is MiveRo.Framework.Data.Handlers.SQLServerDatabaseHandler)
            {
                ((MiveRo.Framework.Data.Handlers.SQLServerDatabaseHandler)oHandler).DownloadWebAddress = AppConfiguration.Current.DbSetupWebPath;
                ((MiveRo.Framework.Data.Handlers.SQLServerDatabaseHandler)oHandler).LocalFileName = AppConfiguration.Current.DbSetupLocalFileName;
            }
            // The install dialog gets the default authentication mode, user and password, the
            // server, the handler and the database configuration, and runs modally.
            FormDbHandlerInstall oInstallForm = new FormDbHandlerInstall();
            oInstallForm.DefaultIntegratedAuth = AppConfiguration.Current.DefaultIntegratedAuth;
            oInstallForm.DefaultUserName = AppConfiguration.Current.DefaultUser;
            oInstallForm.DefaultUserPassword = AppConfiguration.Current.DefaultPassword;
            oInstallForm.DatabaseServer = oServer;
            oInstallForm.DatabaseServerHandler = oHandler;
            oInstallForm.DbConfig = oConfig;
            oInstallForm.ShowDialog();
            // A non-null server after the dialog closes is taken as an installed database; its
            // connection string replaces the configured one and is saved through
            // SaveConnectionStringToAppConfig.
            if (oInstallForm.DatabaseServer != null) //qualcosa è stato installato. Logicamente, richiedo al Server la ConnectionString e la salvo nell'app.config
            {
                m_oAppConfiguration.ConnectionString = oInstallForm.DatabaseServer.ConnectionString;
                SaveConnectionStringToAppConfig();
            }
            // Once the dialog has been shown, true is returned whatever the user did in it.
            return true;
        }
        /// <summary>
        /// Aggiorna un database già esistente. Non è possibile in automatico, occorre una sovrascrittura a mano di questo metodo, e della classe Application,
        /// ad esempio: quando rilevo una nuova versione installata, vado a verificare quale versione posseggo, quale versione ho installata, e lancio
        /// metodi di aggiornamento delle tabelle in sequenza temporale che portino la versione a quella corrente.
        /// </summary>
        /// <returns></returns>
        protected virtual bool UpdateDb()
        {
            // Default is a no-op that reports success; a subclass supplies the actual upgrade
            // steps.
            return true;
        }
        /// <summary>
        /// Di base ritorna sempre true; può essere sovrascritto per testare la connessione corrente.
        /// </summary>
        /// <returns></returns>
        protected virtual bool TestConnectionString()
        {
            // Default reports the connection as valid without testing anything.
            return true;
        }
        /// <summary>
        /// Di base ritorna null; può essere sovrascritto per chiedere all'utente la stringa di connessione.
        /// </summary>
        /// <returns></returns>
        protected virtual string AskUserForConnectionString()
        {
            // Null means "no string supplied", which makes CheckDatabase leave the configuration
            // unchanged.
            return null;
        }
        #endregion
    }
}
