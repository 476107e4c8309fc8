/*
 * Binds a named command to a user-interface object that is created by reflection on demand.
 * SearchResources reads the class name and image from a ResourceManager, or SetResourcesInfo
 * supplies them directly, and either marks the activator initialized. Only after that do
 * AddTrigger calls wire menu items or controls to OnTriggerFire. Activation checks the required
 * role and creates and caches the instance if needed. It then raises a cancellable activating
 * event, lets the derived class show the object, and raises the activated event. Repeated
 * activations reuse the cached object until it is cleared.
 */
namespace mivero.windows.forms.Activators
{
    using mivero.Logger;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.Remoting;
    using System.Security;
    using System.Security.Permissions;
    using System.Security.Policy;
    using System.Windows.Forms;

    public abstract class UserInterfaceActivator
    {
        public static Dictionary<string, UserInterfaceActivator> CommandBinders = new Dictionary<string, UserInterfaceActivator>();
        private string m_sUIClassType;
        /// <summary>
        /// Defaults to the running executable, so UI classes are loaded from the main program
        /// unless UIClassAssembly names another file.
        /// </summary>
        private string m_sUIClassAssembly = Application.ExecutablePath;
        /// <summary>
        /// An empty string disables the role check in ActivateUIObject; any other value is demanded
        /// from the current principal.
        /// </summary>
        private string m_sRequestedRole = "";
        private FormMain m_frmMain;
        private ResourceManager m_oResourceManager;
        /// <summary>
        /// Left unset here; each derived class supplies it, and SearchResources refuses to run
        /// while it is null.
        /// </summary>
        protected string m_sUIObjectSuffix;
        protected string m_sCommandName;
        private Bitmap m_oCommandImage;
        /// <summary>
        /// Gates AddTrigger; becomes true through SetResourcesInfo, a successful SearchResources or
        /// the Initialized setter, and nothing in this class resets it to false.
        /// </summary>
        private bool m_bInitialized;
        private List<ToolStripItem> m_aoToolStripActivators;
        private List<Control> m_aoControlActivators;
        /// <summary>
        /// Cached instance shared with derived classes; null means the next activation creates a
        /// new one.
        /// </summary>
        protected IUserInterfaceObject m_oUIObject;

        public event EventHandler<ActivatingEventArgs> UIObjectActivating;

        public event EventHandler<ActivatedEventArgs> UIObjectActivated;

        public event EventHandler<ActivatedEventArgs> UIObjectClosed;

        /// <summary>
        /// Raised by the derived activators when the activated object is closed.
        /// </summary>
        protected void OnUIObjectClosed(ActivatedEventArgs e)
        {
            if (this.UIObjectClosed != null)
            {
                this.UIObjectClosed(this, e);
            }
        }

        /// <summary>
        /// This constructor leaves the command name null. CommandName must therefore be set before
        /// SearchResources, or the lookup key becomes just "_Form".
        /// </summary>
        public UserInterfaceActivator(FormMain frmMain)
        {
            this.m_frmMain = frmMain;
            this.m_oCommandImage = null;
            this.m_sCommandName = null;
            this.m_bInitialized = false;
            this.m_aoToolStripActivators = new List<ToolStripItem>(2);
            this.m_aoControlActivators = new List<Control>();
        }

        /// <summary>
        /// Like the other constructor, this leaves the class type and resource manager unset, so
        /// SearchResources or SetResourcesInfo must run before triggers are accepted.
        /// </summary>
        public UserInterfaceActivator(FormMain frmMain, string sCommandName)
        {
            this.m_frmMain = frmMain;
            this.m_oCommandImage = null;
            this.m_sCommandName = sCommandName;
            this.m_bInitialized = false;
            this.m_aoToolStripActivators = new List<ToolStripItem>(2);
            this.m_aoControlActivators = new List<Control>();
        }

        public void AddTrigger(ToolStripItem oTrigger)
        {
            this.AddTrigger(oTrigger, true);
        }

        /// <summary>
        /// Before initialization the trigger is ignored without wiring or logging, unlike the
        /// Control overload. Afterwards the image is shared both ways: an existing command image is
        /// pushed onto the item, and if there is none the item's own image becomes the command
        /// image.
        /// </summary>
        public void AddTrigger(ToolStripItem oTrigger, bool bSetItemImage)
        {
            if (oTrigger == null)
            {
                throw new ArgumentNullException("oActivator", "Has a null value");
            }
            if (this.m_bInitialized)
            {
                this.m_aoToolStripActivators.Add(oTrigger);
                if (bSetItemImage)
                {
                    if (this.m_oCommandImage != null)
                    {
                        oTrigger.Image = this.m_oCommandImage;
                    }
                    else
                    {
                        // The first item that supplies an image thereby sets it for later triggers
                        // and for the form icon built by FormActivator.
                        this.m_oCommandImage = (Bitmap) oTrigger.Image;
                    }
                }
                oTrigger.Click += new EventHandler(this.OnTriggerFire);
            }
        }

        public void AddTrigger(Control oTrigger)
        {
            if (oTrigger == null)
            {
                throw new ArgumentNullException("oActivator", "Has a null value");
            }
            // An uninitialized activator only logs a warning naming the class type and command,
            // with NULL for missing values; the control is not wired.
            if (!this.m_bInitialized)
            {
                string diagnosticMessage = "Impossibile aggiungere il trigger. UIClassType = ";
                if (this.m_sUIClassType != null)
                {
                    diagnosticMessage = diagnosticMessage + this.m_sUIClassType;
                }
                else
                {
                    diagnosticMessage = diagnosticMessage + "NULL";
                }
                diagnosticMessage = diagnosticMessage + " Nome del comando =  ";
                if (this.m_sCommandName != null)
                {
                    diagnosticMessage = diagnosticMessage + this.m_sCommandName;
                }
                else
                {
                    diagnosticMessage = diagnosticMessage + "NULL";
                }
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Warning, diagnosticMessage, null, new string[] { "Probabilmente non è stato possibile creare la form e quindi non si può aggiungere il trigger", "Potrebbe non essere stata chiamata la SearchResources sul command Activator" });
            }
            else
            {
                this.m_aoControlActivators.Add(oTrigger);
                oTrigger.Click += new EventHandler(this.OnTriggerFire);
            }
        }

        /// <summary>
        /// Creates the UI object with its public parameterless constructor. A relative
        /// UIClassAssembly path is resolved against the executable's folder, because the current
        /// directory is set there first. Failures are logged as critical and rethrown. A result
        /// that is not an IUserInterfaceObject leaves the cache null and logs a warning. A created
        /// object receives the main form, logger and undo manager when a main form exists.
        /// </summary>
        protected virtual IUserInterfaceObject CreateUIInstance()
        {
            object obj2 = null;
            ObjectHandle handle = null;
            try
            {
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
                handle = Activator.CreateInstanceFrom(this.m_sUIClassAssembly, this.m_sUIClassType);
                if (handle != null)
                {
                    obj2 = handle.Unwrap();
                }
            }
            catch (Exception exception)
            {
                string message = "Impossibile creare l'istanza della classe";
                if (this.m_sUIClassAssembly != null)
                {
                    message = message + " Class Assembly " + this.m_sUIClassAssembly;
                }
                if (this.m_sUIClassType != null)
                {
                    message = message + " Class Type " + this.m_sUIClassType;
                }
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Critical, message, null, new string[] { exception.ToString(), "Potrebbero essere sbagliati i nomi dell'assembly o della classe", "L'applicazione al momento potrebbe trovarsi in una cartella diversa da quella in cui c'è l'exe" });
                throw exception;
            }
            if ((obj2 != null) && (obj2 is IUserInterfaceObject))
            {
                this.m_oUIObject = obj2 as IUserInterfaceObject;
                if (this.m_frmMain != null)
                {
                    this.m_oUIObject.MainForm = this.m_frmMain;
                    this.m_oUIObject.Logger = this.m_frmMain.ApplicationLogger;
                    this.m_oUIObject.UndoManager = this.m_frmMain.UndoManager;
                }
            }
            else
            {
                this.m_oUIObject = null;
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Warning, "UserInterfaceActivator.CreateUIInstance: impossibile istanziare la form oppure la form non è un IUserInterfaceObject; m_sUIClassType = " + this.m_sUIClassType, null, new string[] { "La form potrebbe non derivare da FormEntity" });
            }
            return this.m_oUIObject;
        }

        /// <summary>
        /// Passes aParameters to the matching constructor of the class. Unlike the parameterless
        /// overload, this one logs nothing on failure and injects only the logger and undo manager,
        /// not MainForm.
        /// </summary>
        protected virtual IUserInterfaceObject CreateUIInstance(params object[] aParameters)
        {
            object obj2 = null;
            ObjectHandle handle = null;
            try
            {
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
                handle = Activator.CreateInstanceFrom(this.m_sUIClassAssembly, this.m_sUIClassType, false, BindingFlags.CreateInstance, null, aParameters, null, new object[0], new Evidence());
                if (handle != null)
                {
                    obj2 = handle.Unwrap();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            if ((obj2 != null) && (obj2 is IUserInterfaceObject))
            {
                this.m_oUIObject = obj2 as IUserInterfaceObject;
                if (this.m_frmMain != null)
                {
                    this.m_oUIObject.Logger = this.m_frmMain.ApplicationLogger;
                    this.m_oUIObject.UndoManager = this.m_frmMain.UndoManager;
                }
            }
            else
            {
                this.m_oUIObject = null;
            }
            return this.m_oUIObject;
        }

        /// <summary>
        /// Unsubscribing a handler that was never attached, or removing an item that is not in the
        /// list, has no effect.
        /// </summary>
        public void RemoveTrigger(ToolStripItem oTrigger)
        {
            if (oTrigger == null)
            {
                throw new ArgumentNullException("oActivator", "Has a null value");
            }
            oTrigger.Click -= new EventHandler(this.OnTriggerFire);
            this.m_aoToolStripActivators.Remove(oTrigger);
        }

        public void RemoveTrigger(Control oTrigger)
        {
            if (oTrigger == null)
            {
                throw new ArgumentNullException("oActivator", "Has a null value");
            }
            oTrigger.Click -= new EventHandler(this.OnTriggerFire);
            this.m_aoControlActivators.Remove(oTrigger);
        }

        /// <summary>
        /// A missing instance is created here, before ActivateUIObject checks the role; if creation
        /// returns null, ActivateUIObject tries once more.
        /// </summary>
        private void OnTriggerFire(object sender, EventArgs e)
        {
            if (this.m_oUIObject == null)
            {
                this.CreateUIInstance();
            }
            this.ActivateUIObject();
        }

        /// <summary>
        /// Bypasses the resource lookup. A null image keeps any image already held, and the
        /// activator is marked initialized even when sUIClassType is null.
        /// </summary>
        public void SetResourcesInfo(string sUIClassType, Bitmap oImage)
        {
            this.m_sUIClassType = sUIClassType;
            if (oImage != null)
            {
                this.m_oCommandImage = oImage;
            }
            this.m_bInitialized = true;
        }

        /// <summary>
        /// Builds keys from the command name. For command "Customers" with suffix "Form", the class
        /// name comes from "Customers_Form" and the image from "Customers_Image". The method
        /// returns false without changing state when the suffix or resource manager is missing. A
        /// missing class name also returns false but leaves Initialized as it was. An exception
        /// clears both the class type and the image.
        /// </summary>
        public bool SearchResources()
        {
            bool flag = false;
            if (this.m_sUIObjectSuffix == null)
            {
                this.SafeLog("UserInterfaceActivator.SearchResources: failing because UI object suffix is not set", LogLevels.Error);
                string diagnosticMessage = "UserInterfaceActivator.SearchResources: Impossibile trovare le risorse in quanto non è stato impostato l'UI object suffix";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Warning, diagnosticMessage, null, new string[] { "Impostare un suffisso all'oggetto (lo imposta la classe derivata)" });
                return flag;
            }
            if (this.m_oResourceManager == null)
            {
                this.SafeLog("UserInterfaceActivator.SearchResources: failing because the reource manager is not set", LogLevels.Error);
                string str2 = "UserInterfaceActivator.SearchResources: Impossibile trovare le risorse in quanto non è stato impostato il Resource Manager";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Warning, str2, null, new string[] { "Impostare il Resource Manager (il file resx in cui sono elencate le form)" });
                return flag;
            }
            try
            {
                // Cleared first so the previous class type does not survive a lookup that throws.
                this.m_sUIClassType = null;
                this.m_sUIClassType = this.m_oResourceManager.GetString(string.Format("{0}_{1}", this.m_sCommandName, this.m_sUIObjectSuffix));
                if (this.m_sUIClassType != null)
                {
                    // Cleared before the lookup, so a command without an image resource ends with
                    // no image, even one set earlier, and a non-Bitmap resource is ignored.
                    this.m_oCommandImage = null;
                    object obj2 = this.m_oResourceManager.GetObject(string.Format("{0}_Image", this.m_sCommandName));
                    if ((obj2 != null) && (obj2 is Bitmap))
                    {
                        this.m_oCommandImage = (Bitmap) obj2;
                    }
                    flag = true;
                }
                else
                {
                    flag = false;
                    string str3 = "Impossibile creare la form; non si trovano le risorse. UIClassType = ";
                    if (this.m_sUIClassType != null)
                    {
                        str3 = str3 + this.m_sUIClassType;
                    }
                    else
                    {
                        str3 = str3 + "NULL";
                    }
                    str3 = str3 + " Nome del comando =  ";
                    if (this.m_sCommandName != null)
                    {
                        str3 = str3 + this.m_sCommandName;
                    }
                    else
                    {
                        str3 = str3 + "NULL";
                    }
                    VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Warning, str3, null, new string[] { "La form potrebbe non essere nell'elenco del file di risorse (tipicamente Commands.resx)", "Il nome del comando della form potrebbe avere uno spelling diverso rispetto a quello nell'elenco delle form" });
                }
            }
            catch (Exception exception)
            {
                if ((this.Main != null) && (this.Main.ApplicationLogger != null))
                {
                    this.Main.ApplicationLogger.DebugLog("Error searching the resources: " + exception.ToString());
                }
                string str4 = "Eccezione nella searchResources: impossibile creare la form ";
                if (this.m_sCommandName != null)
                {
                    str4 = str4 + this.m_sCommandName;
                }
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Critical, str4, null, new string[] { exception.ToString(), "Il nome della form nell'elenco delle risorse potrebbe essere sbagliato" });
                this.m_sUIClassType = null;
                this.m_oCommandImage = null;
                flag = false;
            }
            if (flag)
            {
                string str5 = "SearchResources: form correttamente inizializzata [";
                if (this.m_sCommandName != null)
                {
                    str5 = str5 + this.m_sCommandName;
                }
                else
                {
                    str5 = str5 + "null";
                }
                str5 = str5 + "]";
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Ignore, str5, null, new string[0]);
                this.m_bInitialized = true;
            }
            return flag;
        }

        /// <summary>
        /// The role is demanded with a null user name, so only membership of the current principal
        /// in the role is checked. A denial shows SecurityError and returns null before any
        /// instance is created here.
        /// </summary>
        public virtual IUserInterfaceObject ActivateUIObject()
        {
            if (this.m_sRequestedRole != "")
            {
                try
                {
                    new PrincipalPermission(null, this.m_sRequestedRole).Demand();
                }
                catch (SecurityException)
                {
                    this.SecurityError();
                    return null;
                }
            }
            // Returns null when no instance exists and creation fails.
            if ((this.m_oUIObject == null) && (this.CreateUIInstance() == null))
            {
                return null;
            }
            ActivatingEventArgs e = new ActivatingEventArgs(this.m_oUIObject);
            if (this.UIObjectActivating != null)
            {
                this.UIObjectActivating(this, e);
            }
            // A cancelled activation also discards the cached object, so the next attempt builds a
            // new one.
            if (e.Cancel)
            {
                this.m_oUIObject = null;
                return null;
            }
            // "ND" stands in for a null or empty command name in the debug log line.
            string str = "ND";
            if (!string.IsNullOrEmpty(this.m_sCommandName))
            {
                str = this.m_sCommandName;
            }
            LogListener.Log("UserInterfaceActivator.ActivateUIObject: Attivo la form " + str, LogLevels.Debug);
            // The derived class shows the object. With FormActivator a dialog is modal, so the
            // activated event fires only after the dialog closes.
            this.InternalActivateUIObject(this.m_oUIObject);
            ActivatedEventArgs args2 = new ActivatedEventArgs(this.m_oUIObject);
            if (this.UIObjectActivated != null)
            {
                this.UIObjectActivated(this, args2);
            }
            return this.m_oUIObject;
        }

        /// <summary>
        /// Overridable; the default shows a blocking error message box.
        /// </summary>
        protected virtual void SecurityError()
        {
            string text = "L'utente non ha i diritti per accedere a questa finestra";
            string caption = "Accesso Negato";
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Applies to every registered trigger of both kinds, including triggers added before the
        /// call.
        /// </summary>
        public virtual void SetTriggerVisibility(bool bVisible)
        {
            using (List<ToolStripItem>.Enumerator enumerator = this.m_aoToolStripActivators.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    enumerator.Current.Visible = bVisible;
                }
            }
            using (List<Control>.Enumerator enumerator2 = this.m_aoControlActivators.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    enumerator2.Current.Visible = bVisible;
                }
            }
        }

        protected abstract void InternalActivateUIObject(IUserInterfaceObject oUIObject);

        /// <summary>
        /// Prefers the LogListener when any logger is registered, then the main form's application
        /// logger. With neither, the message itself is dropped and only a warning that no logger
        /// exists is written.
        /// </summary>
        public void SafeLog(string sMessage, LogLevels oLevel)
        {
            if (LogListener.RegisteredLoggersCount > 0)
            {
                LogListener.Log(sMessage, oLevel);
            }
            else if ((this.Main != null) && (this.Main.ApplicationLogger != null))
            {
                this.Main.ApplicationLogger.Log(sMessage, oLevel);
            }
            else
            {
                VSDiagnosticLogger.Diagnostic.DiagnosticLog(ApplicationLayers.Presentation, SeverityLevels.Warning, "UserInterfaceActivator: Logger non disponibile", null, new string[] { "Non è stato aggiunto nessun logger all'applicazione" });
            }
        }

        /// <summary>
        /// Setting this does not mark the activator initialized; SetResourcesInfo does both.
        /// </summary>
        public string UIClassType
        {
            get
            {
                return this.m_sUIClassType;
            }
            set
            {
                this.m_sUIClassType = value;
            }
        }

        public string UIClassAssembly
        {
            get
            {
                return this.m_sUIClassAssembly;
            }
            set
            {
                this.m_sUIClassAssembly = value;
            }
        }

        public string RequestedRole
        {
            get
            {
                return this.m_sRequestedRole;
            }
            set
            {
                this.m_sRequestedRole = value;
            }
        }

        public FormMain Main
        {
            get
            {
                return this.m_frmMain;
            }
        }

        public ResourceManager ResourceManager
        {
            get
            {
                return this.m_oResourceManager;
            }
            set
            {
                this.m_oResourceManager = value;
            }
        }

        public string CommandName
        {
            get
            {
                return this.m_sCommandName;
            }
            set
            {
                this.m_sCommandName = value;
            }
        }

        public Bitmap CommandImage
        {
            get
            {
                return this.m_oCommandImage;
            }
            set
            {
                this.m_oCommandImage = value;
            }
        }

        /// <summary>
        /// Setting true lets AddTrigger wire triggers without any resource lookup.
        /// </summary>
        public bool Initialized
        {
            get
            {
                return this.m_bInitialized;
            }
            set
            {
                this.m_bInitialized = value;
            }
        }

        /// <summary>
        /// Null before the first creation, after a cancelled activation, and after FormActivator
        /// sees the form close.
        /// </summary>
        public IUserInterfaceObject UIObject
        {
            get
            {
                return this.m_oUIObject;
            }
        }
    }
}
