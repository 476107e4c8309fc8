/*
 * Activates command forms. It extends the base activator's reflective creation by hooking each new
 * form's FormClosed event and, when a command image exists, giving the form an icon built from
 * that image. A new form is shown either as an MDI child of the main form or as a modal dialog
 * owned by it. When the cached form closes, the closed event is raised and the cache is cleared,
 * so the next activation builds a new form.
 */
namespace mivero.windows.forms.Activators
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class FormActivator : UserInterfaceActivator
    {
        public FormActivator(FormMain frmMain) : base(frmMain)
        {
            // SearchResources combines this suffix with the command name, so the class name is
            // read from the resource key "<command>_Form".
            this.m_sUIObjectSuffix = "Form";
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// GetHicon returns an unmanaged handle that Icon.FromHandle does not take over, so the
        /// icon is cloned into a copy that owns its own handle. The original handle is freed in
        /// finally, even if cloning throws. The release is attempted only on Win32NT platforms.
        /// </summary>
        private static Icon CreateOwnedIcon(IntPtr hIcon)
        {
            try
            {
                using (Icon oIcon = Icon.FromHandle(hIcon))
                {
                    return (Icon) oIcon.Clone();
                }
            }
            finally
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    DestroyIcon(hIcon);
            }
        }

        protected override IUserInterfaceObject CreateUIInstance()
        {
            IUserInterfaceObject oUIObject = base.CreateUIInstance();
            if (oUIObject != null)
            {
                // Only this parameterless path copies the command name onto the new form; the
                // parameterized overload below leaves it unset.
                oUIObject.CommandName = this.m_sCommandName;
                ((Form) oUIObject).FormClosed += new FormClosedEventHandler(this.FormActivator_FormClosed);
                if (this.CommandImage != null)
                {
                    ((Form) oUIObject).Icon = CreateOwnedIcon(this.CommandImage.GetHicon());
                }
            }
            return oUIObject;
        }

        protected override IUserInterfaceObject CreateUIInstance(params object[] aParameters)
        {
            IUserInterfaceObject oUIObject = base.CreateUIInstance(aParameters);
            if (oUIObject != null)
            {
                ((Form) oUIObject).FormClosed += new FormClosedEventHandler(this.FormActivator_FormClosed);
                if (this.CommandImage != null)
                {
                    ((Form) oUIObject).Icon = CreateOwnedIcon(this.CommandImage.GetHicon());
                }
            }
            return oUIObject;
        }

        private void FormActivator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the form currently cached is handled, so closing a form that has already been
            // replaced in the cache raises nothing. Clearing the field makes the next trigger
            // click create a new instance.
            if (base.m_oUIObject == sender)
            {
                base.OnUIObjectClosed(new ActivatedEventArgs {
                    UserInterfaceObject = base.m_oUIObject
                });
                base.m_oUIObject = null;
            }
        }

        protected override void InternalActivateUIObject(IUserInterfaceObject oUIObject)
        {
            if (oUIObject != null)
            {
                // A FormChild is shown non-modally inside the main window and brought to the
                // front. A FormDialog blocks here until it closes. Any other type throws, and a
                // null object does nothing.
                if (oUIObject is FormChild)
                {
                    ((FormChild) oUIObject).MdiParent = base.Main;
                    ((FormChild) oUIObject).Show();
                    ((FormChild) oUIObject).Activate();
                }
                else if (oUIObject is FormDialog)
                {
                    ((FormDialog) oUIObject).ShowDialog(base.Main);
                }
                else
                {
                    throw new InvalidOperationException("Object to be activated of the wrong type");
                }
            }
        }
    }
}
