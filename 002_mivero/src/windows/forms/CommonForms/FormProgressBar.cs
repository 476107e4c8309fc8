using System;
using System.Windows.Forms;
using System.Threading;

namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// This form provides a modeless progress bar that runs in its own thread.
    /// </summary>
    public partial class FormProgressBar : Form
    {
        private static FormProgressBar m_frmProgress = null;
        private static Thread ms_oThread = null;
        public static string ProgressMessage = null;

        public static bool SetTopMost = true;

        private bool m_bCloseProgress = false;

        public bool CloseProgress
        {
            get
            {
                bool bSave;
                // The flag is written by the caller's thread and read by the form's thread.
                lock(this)
                {
                    bSave = m_bCloseProgress;
                }
                return bSave;
            }
            set
            {
                lock(this)
                {
                    m_bCloseProgress = value;
                }
            }
        }


        /// <summary>
        /// default constructor.
        /// </summary>
        public FormProgressBar()
        {
            // InitializeComponent
            InitializeComponent();
            // Start the close timer.
            m_timCloseTimer.Start();
        }


        public static void ShowProgress()
        {
            if (m_frmProgress != null)
                return;

            // Hooks the first open form so that activating it brings the progress window forward
            // again.
            if (Application.OpenForms.Count > 0)
                Application.OpenForms[0].Activated += new EventHandler(FormProgressBar_Activated);

            // Start the progress in its own thread.
            ms_oThread = new Thread(ShowForm);
            // A background thread does not keep the process alive if the application exits while
            // the window is open.
            ms_oThread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment, and it must be set before Start.
            ms_oThread.SetApartmentState(ApartmentState.STA);
            ms_oThread.Start();
        }


        /// <summary>
        /// Display the progress bar with a given message.
        /// </summary>
        /// <param name="sMessage"></param>
        public static void ShowProgress(string sMessage)
        {
            if (m_frmProgress != null)
                return;

            if (Application.OpenForms.Count > 0)
                Application.OpenForms[0].Activated += new EventHandler(FormProgressBar_Activated);

            // Start the progress in its own thread.
            ms_oThread = new Thread(ShowForm);
            ms_oThread.IsBackground = true;
            ms_oThread.SetApartmentState(ApartmentState.STA);
            // A null or empty message falls back to the default text. The parameterless overload
            // keeps whatever message was last set.
            if (!string.IsNullOrEmpty(sMessage))
            {
                ProgressMessage = sMessage;
            }
            else
            {
                ProgressMessage = "Working...";
            }

            ms_oThread.Start();
        }


        static void FormProgressBar_Activated(object sender, EventArgs e)
        {
            FormProgressBar frm = m_frmProgress;
            if (frm != null && frm.IsHandleCreated)
            {
                frm.BeginInvoke(new MethodInvoker(frm.Activate));
                // Needed so that the progress dialog doesn't stay behind the
                // main form if the user clicks on the main form before clicking
                // on the dialog.
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Close the progress window.
        /// </summary>
        public static void HideProgress()
        {
            // Give a small amount of time for thread to startup.'
            Thread.Sleep(100);

            // Wait until the worker thread has created the form so the close flag reaches it.
            while (m_frmProgress == null && ms_oThread != null && ms_oThread.IsAlive)
                Thread.Sleep(10);

            // Unhook the event.
            if (Application.OpenForms.Count > 0)
                Application.OpenForms[0].Activated -= new EventHandler(FormProgressBar_Activated);

            // Close it in a thread safe way.
            if (m_frmProgress != null)
            {
                if (!m_frmProgress.IsDisposed)
                {
                    // Only a flag is set here; the form's own timer reads it and calls Close on
                    // the form's thread.
                    m_frmProgress.CloseProgress = true;
                }
            }

            ms_oThread = null;
            // Clearing this lets the next ShowProgress start a new window.
            m_frmProgress = null;
        }



        private static void ShowForm()
        {
            // Created on the worker thread so the form, its timer and its message loop all belong
            // to that thread, not the caller's.
            m_frmProgress = new FormProgressBar();
            if (ProgressMessage != null)
                m_frmProgress.m_lblWorking.Text = ProgressMessage;
            m_frmProgress.TopMost = SetTopMost;
            Application.Run(m_frmProgress);
        }


        /// <summary>
        /// This timer ticks on the form's thread, so Close is safe here.
        /// </summary>
        private void m_timCloseTimer_Tick(object sender, EventArgs e)
        {
            // Check to see if we need to close, in a thread safe way.
            bool bClose = false;
            lock(this)
            {
                bClose = m_bCloseProgress;
            }

            // Should we close it?
            if (bClose)
            {
                Close();
            }
            else
            {
                // Otherwise restart the timer.
                m_timCloseTimer.Start();
            }
        }
    }
}
