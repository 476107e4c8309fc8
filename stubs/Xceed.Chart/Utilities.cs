// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart.Utilities: exporting the drawn chart as an image.
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Xceed.Chart.Utilities
{
    public class ImageExport
    {
        private readonly ChartControl m_oChart;

        internal ImageExport(ChartControl chart) { m_oChart = chart; }

        /// <summary>
        /// Draws the chart at the control's size into a bitmap of the given pixel format and puts it
        /// on the clipboard. The flag is accepted for the callers and not used.
        /// </summary>
        public void CopyToClipboard(PixelFormat pixelFormat, bool flag)
        {
            int w = System.Math.Max(1, m_oChart.ClientSize.Width);
            int h = System.Math.Max(1, m_oChart.ClientSize.Height);
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    m_oChart.Render(g, new Rectangle(0, 0, w, h));
                // Not disposed: Mono's clipboard keeps the image object and reads it when pasted.
                Clipboard.SetImage(bmp.Clone(new Rectangle(0, 0, w, h), pixelFormat));
            }
        }
    }
}
