/*
 * Main form that keeps a table of ControlActivator objects keyed by command string, which callers
 * reach through CommandBinders.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using mivero.windows.forms.Activators;

namespace mivero.windows.forms
{
    public class FormMainContainer : FormMain
    {
        private Dictionary<string, ControlActivator> m_aoCommandBinders = new Dictionary<string, ControlActivator>();

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers add and remove bindings
        /// directly; adding a key that already exists throws.
        /// </summary>
        public Dictionary<string, ControlActivator> CommandBinders
        {
            get { return m_aoCommandBinders; }
        }

        public FormMainContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases designer components only on explicit disposal, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormMainContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(599, 410);

            this.Name = "FormMainContainer";
            this.Text = "Application Container";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
