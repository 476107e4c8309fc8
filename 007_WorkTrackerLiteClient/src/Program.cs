/*
 * Entry point plus shared static settings and helpers. Main rewrites the autostart registry entry
 * when the first argument is "-autorun". It then routes unhandled UI-thread exceptions to a modal
 * FormException dialog, turns on visual styles and runs FormWorkTrackerLiteClient as the main
 * form. The class also holds registry key paths, two limit constants and the SoftwareActivated
 * flag read by the About form. Further helpers look up the Internet Explorer path, test internet
 * connectivity and detect Vista or later.
 */
using System;
using System.Windows.Forms;
using mivero.windows.forms.CommonForms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace WorkTrackerLiteClient
{
	static class Program
	{
        #region MEMBERS
        #region PUBLICS
        public static String s_sPubblicationPath = "http://www.deploy-host.example/deploy/WorkTrackerLiteClient/WorkTrackerLiteClient.application#WorkTrackerLiteClient.application";
        public static string s_sExplorerRegistryKey = @"Software\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE";
        public static string s_sWTLClientRegistryKey = @"Software\MiveRo Software\WTLClient";
        public static string s_sWindowsRunRegistryKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        public static string s_sWTLAdminRegistryKey = @"Software\MiveRo Software\WTLAdmin";
        public const int MAX_ATTIVITA_FREE_VER = 6;
        public const int DEFAULT_CONTEX_MENU_ITEMS = 6;
        /// <summary>
        /// Starts false; FormWTLClientAbout reads it to choose between the version number and the
        /// free-version title.
        /// </summary>
        public static bool SoftwareActivated = false;
        #endregion
        #endregion

        #region INTERNET CHECK
        /// <summary>
        /// Native wininet call that returns true when the system reports an internet connection;
        /// its out flags describe the connection type.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        #endregion

        #region ENTRY POINT
		[STAThread]
		static void Main(string[] args)
		{
            // if there is autorun parameter then we set rebuild the registry for the auto run key 
            if (args.Length > 0 && args[0] == "-autorun")
            {
                FormWorkTrackerLiteClient.AddApplicationAutoStartRegKey();
            }
            // Handlers are attached before Application.Run, so exceptions on the UI thread during
            // the main form's lifetime reach the dialog below.
            Application.ThreadException += Application_ThreadException;
            Application.ApplicationExit += Application_ApplicationExit;
			Application.EnableVisualStyles();
			// Must run before any window is created, which is why it comes before the main form is
			// built.
			Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormWorkTrackerLiteClient());
		}
        #endregion

        #region METHODS
        /// <summary>
        /// Search the Windows Explorer registry entry to load the 
        /// embedded WebBrowser control object instance
        /// </summary>
        /// <returns></returns>
        public static string GetExplorerPath()
        {
            // Stays "" when the key is missing or any exception is swallowed; if the key exists
            // without a default value, GetValue returns null instead.
            String paths = "";
            try
            {
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(s_sExplorerRegistryKey);
                if (regKey != null)
                {
                    // An empty name reads the key's unnamed default value, which holds the
                    // executable path.
                    paths = (string)regKey.GetValue("");
                }
            }
            catch
            {
            }
            return paths;
        }
        /// <summary>
        /// Test for internet status
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectedToInternet()
        {
            int Desc;
            // The connection flags are discarded; only the boolean result is returned.
            return InternetGetConnectedState(out Desc, 0);
        } 
        #endregion

        #region EVENT HANDLERS
        /// <summary>
        /// ApplicationExit event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ThreadException event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // ShowDialog blocks until the user closes the dialog; once this handler returns, the
            // application keeps running instead of terminating.
            FormException form = new FormException();

            form.SetException(e.Exception);
            form.ShowDialog();            
        } 
        #endregion

        /// <summary>
        /// Checks if we are running under vista
        /// </summary>
        /// <returns>true if running under vista</returns>
        public static Boolean IsWindowsVista()
        {
            // Major version 6 is Vista, and 6.1 (Windows 7) also passes, so this means Vista or
            // later; XP is 5.1 and returns false.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT
                && Environment.OSVersion.Version.Major >= 6)
                return true;
            return false;
        }
    }
}
