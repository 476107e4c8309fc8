namespace mivero.windows.forms.Activators
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Activator dei controlli ospitati dalla <see cref="FormMainContainer"/>: il controllo viene
    /// inserito nella form principale e portato in primo piano. Il suffisso "Control" fa leggere
    /// a SearchResources la classe dalla voce "{CommandName}_Control".
    /// </summary>
    public class ControlActivator : UserInterfaceActivator
    {
        public ControlActivator(FormMain frmMain) : base(frmMain)
        {
            this.m_sUIObjectSuffix = "Control";
        }

        protected override void InternalActivateUIObject(IUserInterfaceObject oUIObject)
        {
            if (oUIObject != null)
            {
                Control oControl = oUIObject as Control;
                if (oControl == null || base.Main == null)
                {
                    throw new InvalidOperationException("Object to be activated of the wrong type");
                }
                if (oControl.Parent != base.Main)
                {
                    oControl.Dock = DockStyle.Fill;
                    base.Main.Controls.Add(oControl);
                }
                oControl.Show();
                oControl.BringToFront();
            }
        }
    }
}
