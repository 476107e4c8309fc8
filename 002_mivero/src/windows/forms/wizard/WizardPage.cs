/*
 * Panel that holds one wizard step and carries the title, description and style its Wizard parent
 * reads. Each of the three setters repaints the page, and when the page is its parent wizard's
 * SelectedPage it also asks that wizard to redraw its header, so an edit to the visible page shows
 * at once. Welcome and Finish pages paint their own title, in a 12-point bold font of the
 * control's family, with the description below it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivero.windows.forms.wizard {
    /// <summary>
    /// Una pagina del <see cref="Wizard"/>: titolo e descrizione vengono mostrati dal wizard
    /// nell'intestazione (pagine Standard/Custom) o nell'area di benvenuto (Welcome/Finish).
    /// </summary>
    [ToolboxItem(false)]
    public class WizardPage : Panel {
        private string m_sTitle = "";
        private string m_sDescription = "";
        private WizardPageStyle m_oStyle = WizardPageStyle.Standard;

        public WizardPage() {
        }

        [DefaultValue("")]
        public string Title {
            get { return m_sTitle; }
            set {
                // A null title is stored as an empty string, matching the DefaultValue("")
                // attribute, so the getter never returns null.
                m_sTitle = value ?? "";
                RefreshOwner();
            }
        }

        [DefaultValue("")]
        public string Description {
            get { return m_sDescription; }
            set {
                m_sDescription = value ?? "";
                RefreshOwner();
            }
        }

        [DefaultValue(WizardPageStyle.Standard)]
        public WizardPageStyle Style {
            get { return m_oStyle; }
            set {
                m_oStyle = value;
                RefreshOwner();
            }
        }

        /// <summary>
        /// Welcome and Finish pages have no header, so they show their own title and description.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (m_oStyle == WizardPageStyle.Welcome || m_oStyle == WizardPageStyle.Finish) {
                using (Font oTitleFont = new Font(Font.FontFamily, 12F, FontStyle.Bold)) {
                    // The title box leaves an 8-pixel margin on each side and is 40 pixels tall
                    // from y 12; for a width of 300 it spans x 8 to 292, 284 wide, and Max(0, ...)
                    // stops the width going negative on pages narrower than 16 pixels.
                    e.Graphics.DrawString(m_sTitle, oTitleFont, SystemBrushes.WindowText, new RectangleF(8, 12, System.Math.Max(0, Width - 16), 40));
                }
                // The description starts at y 56, just below the title band ending at 52, and gets
                // the height minus 64; a 200-pixel-high page gives it 136 pixels.
                e.Graphics.DrawString(m_sDescription, Font, SystemBrushes.WindowText, new RectangleF(8, 56, System.Math.Max(0, Width - 16), System.Math.Max(0, Height - 64)));
            }
        }

        private void RefreshOwner() {
            Invalidate();
            // Only a direct Wizard parent is asked to refresh, and only when this page is
            // selected, so hidden pages just invalidate themselves.
            Wizard oWizard = Parent as Wizard;
            if (oWizard != null && oWizard.SelectedPage == this) {
                oWizard.UpdateHeader();
            }
        }
    }
}
