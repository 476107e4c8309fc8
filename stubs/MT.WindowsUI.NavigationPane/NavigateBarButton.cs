// Stand-in for MT.WindowsUI.NavigationPane (third-party control library, not served by any package registry).
// One stacked button of a NavigateBar: image and caption; clicking it selects it in the bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MT.WindowsUI.NavigationPane
{
    public class NavigateBarButton : Control
    {
        private readonly ToolTip m_oToolTip = new ToolTip();
        private bool m_bSelected;
        private bool m_bMouseOver;
        private string m_sCaption = "";
        private string m_sToolTipText;
        private Control m_oRelated;

        public NavigateBarButton()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        internal NavigateBar Bar { get; set; }

        public string Caption
        {
            get { return m_sCaption; }
            set { m_sCaption = value ?? ""; Invalidate(); Bar?.Invalidate(); }
        }

        /// <summary>Shown in the bar's caption while the button is selected.</summary>
        public string CaptionDescription { get; set; }
        /// <summary>Kept for the callers; the bar is not collapsible.</summary>
        public int CollapsedScreenWidth { get; set; }
        public bool IsShowCollapseScreenCaption { get; set; }
        public string Key { get; set; }
        public Image Image { get; set; }
        public Image MouseOverImage { get; set; }
        public Image SelectedImage { get; set; }

        public string ToolTipText
        {
            get { return m_sToolTipText; }
            set { m_sToolTipText = value; m_oToolTip.SetToolTip(this, value); }
        }

        /// <summary>The control shown in the bar's content area while this button is selected.</summary>
        public Control RelatedControl
        {
            get { return m_oRelated; }
            set
            {
                m_oRelated = value;
                if (m_bSelected && Bar != null)
                    Bar.ShowRelatedControl();
            }
        }

        /// <summary>Setting true selects the button in its bar (or marks it until it joins one).</summary>
        public bool IsSelected
        {
            get { return m_bSelected; }
            set
            {
                if (value && Bar != null)
                    Bar.SelectedButton = this;
                else
                    SetSelected(value);
            }
        }

        internal void SetSelected(bool selected)
        {
            m_bSelected = selected;
            Invalidate();
        }

        /// <summary>Selects the button, as a click does.</summary>
        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            if (Bar != null)
                Bar.SelectedButton = this;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_bMouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_bMouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = m_bSelected ? SystemColors.Highlight : m_bMouseOver ? SystemColors.ControlLight : SystemColors.Control;
            Color fore = m_bSelected ? SystemColors.HighlightText : SystemColors.ControlText;
            using (Brush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, ClientRectangle);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);

            Image img = m_bSelected && SelectedImage != null ? SelectedImage
                : m_bMouseOver && MouseOverImage != null ? MouseOverImage : Image;
            int x = 6;
            if (img != null)
            {
                int size = Math.Min(24, Height - 8);
                e.Graphics.DrawImage(img, new Rectangle(x, (Height - size) / 2, size, size));
                x += size + 6;
            }
            using (Font f = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, m_sCaption, f, new Rectangle(x, 0, Width - x - 4, Height), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_oToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
