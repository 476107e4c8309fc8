// Stand-in for MT.WindowsUI.NavigationPane (third-party control library, not served by any package registry).
// An Outlook-style navigation bar: a caption, a content area showing the selected button's
// RelatedControl, and the buttons stacked at the bottom.
using System.Drawing;
using System.Windows.Forms;
using MT.WindowsUI;

namespace MT.WindowsUI.NavigationPane
{
    /// <summary>Colours of the bar; the stand-in draws with system colours, so it holds nothing.</summary>
    public class NavigateBarColorTable
    {
    }

    public class NavigateBar : Control
    {
        private const int CaptionHeight = 26;
        private readonly Panel m_oContent = new Panel();
        private NavigateBarButton m_oSelected;

        public NavigateBar()
        {
            NavigateBarButtons = new NavigateBarButtonCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            m_oContent.BackColor = SystemColors.Window;
            Controls.Add(m_oContent);
        }

        public bool AlwaysUseSystemColors { get; set; }
        /// <summary>Kept for the callers; the bar is not collapsible.</summary>
        public int CollapsibleWidth { get; set; }
        public bool IsShowCollapsibleScreen { get; set; }
        public NavigateBarColorTable NavigateBarColorTable { get; set; }
        public NavigateBarButtonCollection NavigateBarButtons { get; }

        private int m_iDisplayed = int.MaxValue;
        /// <summary>How many buttons are shown stacked; the others are hidden.</summary>
        public int DisplayedButtonCount
        {
            get { return m_iDisplayed; }
            set { m_iDisplayed = value; PerformLayout(); }
        }

        public int NavigateBarDisplayedButtonCount
        {
            get { return DisplayedButtonCount; }
            set { DisplayedButtonCount = value; }
        }

        /// <summary>The selected button: its RelatedControl fills the content area.</summary>
        public NavigateBarButton SelectedButton
        {
            get { return m_oSelected; }
            set
            {
                m_oSelected = value;
                foreach (NavigateBarButton b in NavigateBarButtons)
                    b.SetSelected(b == value);
                ShowRelatedControl();
                Invalidate();
            }
        }

        internal void ButtonAdded(NavigateBarButton button)
        {
            button.Bar = this;
            if (!Controls.Contains(button))
                Controls.Add(button);
            PerformLayout();
        }

        /// <summary>Puts the selected button's RelatedControl in the content area, alone.</summary>
        internal void ShowRelatedControl()
        {
            Control related = m_oSelected == null ? null : m_oSelected.RelatedControl;
            m_oContent.SuspendLayout();
            for (int i = m_oContent.Controls.Count - 1; i >= 0; i--)
                if (m_oContent.Controls[i] != related)
                    m_oContent.Controls.RemoveAt(i);
            if (related != null && related.Parent != m_oContent)
                m_oContent.Controls.Add(related);
            m_oContent.ResumeLayout(true);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int bottom = ClientSize.Height;
            for (int i = NavigateBarButtons.Count - 1; i >= 0; i--)
            {
                NavigateBarButton b = NavigateBarButtons[i];
                bool shown = i < m_iDisplayed;
                b.Visible = shown;
                if (!shown)
                    continue;
                int h = System.Math.Max(32, b.MinimumSize.Height);
                bottom -= h;
                b.SetBounds(0, bottom, ClientSize.Width, h);
            }
            m_oContent.SetBounds(0, CaptionHeight, ClientSize.Width, System.Math.Max(0, bottom - CaptionHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (Brush b = new SolidBrush(SystemColors.ActiveCaption))
                e.Graphics.FillRectangle(b, caption);
            if (m_oSelected != null)
            {
                using (Font f = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(e.Graphics, m_oSelected.CaptionDescription ?? m_oSelected.Caption, f,
                        new Rectangle(6, 0, caption.Width - 12, caption.Height), SystemColors.ActiveCaptionText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark,
                0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
