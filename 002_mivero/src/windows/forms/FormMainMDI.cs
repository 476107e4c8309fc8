using System.Collections.Generic;
using System.Security.Permissions;
using System.Windows.Forms;
using mivero.windows.forms.Activators;

namespace mivero.windows.forms
{
    /// <summary>
    /// Form derivata dalla FormMain. Questa è la form principale dell'applicazione MDI
    /// </summary>
    public class FormMainMDI : FormMain
    {
        /// <summary>
        /// Lista dei <see cref="FormActivator"/> indicizzati per comando
        /// </summary>
        private Dictionary<string, FormActivator> m_aoCommandBinders =
            new Dictionary<string, FormActivator>();

        /// <summary>
        /// Accesso in sola lettura alla lista di <see cref="FormActivator"/>
        /// </summary>
        public Dictionary<string, FormActivator> CommandBinders
        {
            get
            {
                // The live dictionary is handed out, not a copy: callers register activators by
                // adding to it, despite the read-only wording above.
                return m_aoCommandBinders;
            }
        }

        /// <summary>
        /// Memorizza il risultato dell'ultimo <see cref="DialogResult"/> prelevato
        /// </summary>
        private DialogResult m_oLastDialogResult;

        /// <summary>
        /// Memorizza il risultato dell'ultimo <see cref="DialogResult"/> prelevato
        /// </summary>
        public DialogResult LastDialogResult
        {
            get { return m_oLastDialogResult; }
            set { m_oLastDialogResult = value; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Costruttore standard della FormMain
        /// </summary>
        public FormMainMDI()
        {
            // Sets IsMdiContainer, which must happen before any child form names this window as
            // its MDI parent.
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when no activator is registered for the command, so callers must handle a
        /// missing screen; an unknown or mistyped command name fails silently here rather than
        /// throwing.
        /// </summary>
        internal IUserInterfaceObject ActivateUserInterfaceObject(string sCommand)
        {
            if (m_aoCommandBinders != null &&
                m_aoCommandBinders.ContainsKey(sCommand))
            {
                // Each call asks the activator again, so opening the same command twice goes
                // through ActivateUIObject both times.
                IUserInterfaceObject oUIObject =
                    ((FormActivator)m_aoCommandBinders[sCommand]).ActivateUIObject();
                return oUIObject;
            }
            return null;
        }

        /// <summary>
        /// Esegue il dispose dei componenti e della FormMain
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, never from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(599, 410);
            this.IsMdiContainer = true;
            this.Name = "FormMainMDI";
            this.Text = "Application MDI";
            this.ResumeLayout(false);
        }
    }
}
