namespace WorkTrackerLiteClient.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WorkTrackerLiteClient.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject("exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string File_HelpWTLClient {
            get {
                return ResourceManager.GetString("File_HelpWTLClient", resourceCulture);
            }
        }
        
        internal static string File_WorkDayReport {
            get {
                return ResourceManager.GetString("File_WorkDayReport", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap fologomini {
            get {
                object obj = ResourceManager.GetObject("fologomini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FormInserimentoManuale_Err_SelectActivity {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Err_SelectActivity", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Text_Done1 {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_Done1", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Text_Done2 {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_Done2", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Text_InsertTimeError {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_InsertTimeError", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Text_Over24 {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_Over24", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Text_Over8 {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Text_Over8", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Title_Done {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_Done", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Title_InsertTimeError {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_InsertTimeError", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Title_Over24 {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_Over24", resourceCulture);
            }
        }
        
        internal static string FormInserimentoManuale_Msg_Title_Over8 {
            get {
                return ResourceManager.GetString("FormInserimentoManuale_Msg_Title_Over8", resourceCulture);
            }
        }
        
        internal static string FormMain_Msg_Text_ConnectionStringError {
            get {
                return ResourceManager.GetString("FormMain_Msg_Text_ConnectionStringError", resourceCulture);
            }
        }
        
        internal static string FormMain_Msg_Text_SaveConnectionString {
            get {
                return ResourceManager.GetString("FormMain_Msg_Text_SaveConnectionString", resourceCulture);
            }
        }
        
        internal static string FormMain_Msg_Title_ConnectionStringError {
            get {
                return ResourceManager.GetString("FormMain_Msg_Title_ConnectionStringError", resourceCulture);
            }
        }
        
        internal static string FormMain_Msg_Title_SaveConnectionString {
            get {
                return ResourceManager.GetString("FormMain_Msg_Title_SaveConnectionString", resourceCulture);
            }
        }
        
        internal static string FormOptions_Err_TimeFormat {
            get {
                return ResourceManager.GetString("FormOptions_Err_TimeFormat", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Details {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Details", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_DetailsLabel {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_DetailsLabel", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Err_SelectActivity {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Err_SelectActivity", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_ActivationSuccess {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_ActivationSuccess", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_CacheActivityNotAssigned {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_CacheActivityNotAssigned", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_ConfirmClose {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_ConfirmClose", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_DisabledInOffLineMode {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_DisabledInOffLineMode", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_ErrLunchAdmin {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_ErrLunchAdmin", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_FoundServer {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_FoundServer", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Text_NoActivity {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_NoActivity", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Text_NoDb {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_NoDb", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Text_NoServerFound {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_NoServerFound", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_NoSuchUser {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_NoSuchUser", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Text_RiavvarePerConnectionString {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_RiavvarePerConnectionString", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Text_StartException {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_StartException", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Text_SwitchOffLine {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_SwitchOffLine", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Text_UserNotAuthorized {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Text_UserNotAuthorized", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Title_ActivationSuccess {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_ActivationSuccess", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Title_CacheActivityNotAssigned {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_CacheActivityNotAssigned", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Title_ConfirmClose {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_ConfirmClose", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Title_DisabledInOffLineMode {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_DisabledInOffLineMode", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Title_ErrLunchAdmin {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_ErrLunchAdmin", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_Msg_Title_FoundServer {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_FoundServer", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Title_NoDb {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_NoDb", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Title_NoServerFound {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_NoServerFound", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Title_RiavvarePerConnectionString {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_RiavvarePerConnectionString", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_Msg_Title_SwitchOffLine {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_Msg_Title_SwitchOffLine", resourceCulture);
            }
        }

        internal static string FormWorkTrackerLiteClient_State_Lunch {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_State_Lunch", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_State_Running {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_State_Running", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_State_Stopped {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_State_Stopped", resourceCulture);
            }
        }
        
        internal static string FormWorkTrackerLiteClient_State_User {
            get {
                return ResourceManager.GetString("FormWorkTrackerLiteClient_State_User", resourceCulture);
            }
        }

        internal static string FormWTLConnect_Msg_Text_ConnectHelp {
            get {
                return ResourceManager.GetString("FormWTLConnect_Msg_Text_ConnectHelp", resourceCulture);
            }
        }

        internal static string FormWTLConnect_Msg_Title_ConnectHelp {
            get {
                return ResourceManager.GetString("FormWTLConnect_Msg_Title_ConnectHelp", resourceCulture);
            }
        }
        
        internal static string LicenseFile {
            get {
                return ResourceManager.GetString("LicenseFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap navigate_down2 {
            get {
                object obj = ResourceManager.GetObject("navigate_down2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap navigate_up2 {
            get {
                object obj = ResourceManager.GetObject("navigate_up2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_pause {
            get {
                object obj = ResourceManager.GetObject("player_pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap player_play {
            get {
                object obj = ResourceManager.GetObject("player_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Program_FREE_Version {
            get {
                return ResourceManager.GetString("Program_FREE_Version", resourceCulture);
            }
        }
        
        internal static string Program_Msg_Text_NotActivated {
            get {
                return ResourceManager.GetString("Program_Msg_Text_NotActivated", resourceCulture);
            }
        }
        
        internal static string Program_Msg_Title_NotActivated {
            get {
                return ResourceManager.GetString("Program_Msg_Title_NotActivated", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap reload {
            get {
                object obj = ResourceManager.GetObject("reload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon serviceeattime {
            get {
                object obj = ResourceManager.GetObject("serviceeattime", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon servicerunning {
            get {
                object obj = ResourceManager.GetObject("servicerunning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon servicestopped {
            get {
                object obj = ResourceManager.GetObject("servicestopped", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tool_clipboard {
            get {
                object obj = ResourceManager.GetObject("tool_clipboard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
