// Stand-in for the BorderContainer panel control (third-party WinForms control, not served by any
// package registry): a panel with a clickable header. Minimized shows only the header; Open moves
// the panel to OpenRectangle and shows its content.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BorderContainer
{
    public class BorderContainer : Panel
    {
        public enum ResizeType { Minimized, Open }

        public enum HeaderAlignmentType { Left, Right }

        public delegate void HeaderClickEventHandler(object sender, EventArgs e);

        /// <summary>Raised when the header strip is clicked; the handler decides the new state.</summary>
        public event HeaderClickEventHandler HeaderClick;

        /// <summary>The menu named by the header details (only its name is kept).</summary>
        public class ActivationMenuDetails
        {
            public string Name { get; set; } = "";
        }

        public class HeaderDetailsInfo
        {
            internal BorderContainer Owner;
            private string m_sText = "";

            public string Text
            {
                get { return m_sText; }
                set { m_sText = value ?? ""; Owner?.Invalidate(); }
            }

            /// <summary>Header colour under the mouse, as "R, G, B".</summary>
            public string MouseOverColor { get; set; } = "";

            public ActivationMenuDetails ActivationMenu { get; } = new ActivationMenuDetails();
        }

        public class BorderDetailsInfo
        {
            public HeaderDetailsInfo HeaderDetails { get; } = new HeaderDetailsInfo();
        }

        private ResizeType m_eState = ResizeType.Open;
        private Image m_oHeaderImage;
        private bool m_bMouseOverHeader;

        public BorderContainer()
        {
            BorderDetails.HeaderDetails.Owner = this;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public BorderDetailsInfo BorderDetails { get; } = new BorderDetailsInfo();

        public Image HeaderImage
        {
            get { return m_oHeaderImage; }
            set { m_oHeaderImage = value; Invalidate(); }
        }

        public HeaderAlignmentType HeaderImageAlignment { get; set; } = HeaderAlignmentType.Left;

        /// <summary>Bounds the panel takes when opened.</summary>
        public Rectangle OpenRectangle { get; set; }

        private int HeaderHeight
        {
            get { return Math.Max(Font.Height + 6, m_oHeaderImage == null ? 0 : m_oHeaderImage.Height + 4); }
        }

        /// <summary>Minimized: only the header shows. Open: the panel takes OpenRectangle (when set) and shows its content.</summary>
        public ResizeType CurrentState
        {
            get { return m_eState; }
            set
            {
                m_eState = value;
                if (value == ResizeType.Open)
                {
                    if (!OpenRectangle.IsEmpty)
                        Bounds = OpenRectangle;
                }
                else
                {
                    Height = HeaderHeight;
                }
                Invalidate();
            }
        }

        private Rectangle HeaderRectangle
        {
            get { return new Rectangle(0, 0, ClientSize.Width, HeaderHeight); }
        }

        private Color HeaderColor()
        {
            if (m_bMouseOverHeader)
            {
                string[] parts = BorderDetails.HeaderDetails.MouseOverColor.Split(',');
                int r, g, b;
                if (parts.Length == 3 && int.TryParse(parts[0].Trim(), out r) && int.TryParse(parts[1].Trim(), out g)
                    && int.TryParse(parts[2].Trim(), out b))
                    return Color.FromArgb(Clamp(r), Clamp(g), Clamp(b));
            }
            return SystemColors.ControlLight;
        }

        private static int Clamp(int v) { return Math.Max(0, Math.Min(255, v)); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = HeaderRectangle;
            using (Brush b = new SolidBrush(HeaderColor()))
                e.Graphics.FillRectangle(b, header);
            int textLeft = 4, textRight = header.Width - 4;
            if (m_oHeaderImage != null)
            {
                int y = (header.Height - m_oHeaderImage.Height) / 2;
                if (HeaderImageAlignment == HeaderAlignmentType.Right)
                {
                    e.Graphics.DrawImage(m_oHeaderImage, header.Width - m_oHeaderImage.Width - 4, y, m_oHeaderImage.Width, m_oHeaderImage.Height);
                    textRight -= m_oHeaderImage.Width + 4;
                }
                else
                {
                    e.Graphics.DrawImage(m_oHeaderImage, 4, y, m_oHeaderImage.Width, m_oHeaderImage.Height);
                    textLeft += m_oHeaderImage.Width + 4;
                }
            }
            using (Font f = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, BorderDetails.HeaderDetails.Text, f,
                    new Rectangle(textLeft, 0, Math.Max(0, textRight - textLeft), header.Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && HeaderRectangle.Contains(e.Location))
                HeaderClick?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool over = HeaderRectangle.Contains(e.Location);
            if (over != m_bMouseOverHeader)
            {
                m_bMouseOverHeader = over;
                Cursor = over ? Cursors.Hand : Cursors.Default;
                Invalidate(HeaderRectangle);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (m_bMouseOverHeader)
            {
                m_bMouseOverHeader = false;
                Cursor = Cursors.Default;
                Invalidate(HeaderRectangle);
            }
        }
    }
}
