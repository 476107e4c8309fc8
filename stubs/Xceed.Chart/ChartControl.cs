// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart: the chart control (drawn with System.Drawing), its toolbar and the licence key holder.
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Chart
{
    /// <summary>Holds the licence key given by the program; nothing is checked.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    /// <summary>
    /// Draws the bar and pie series of Charts[0] with a title and a legend. Charts[0] and
    /// Legends[0] exist from the start; the designer's null assignments leave them in place.
    /// </summary>
    public class ChartControl : Control
    {
        private Standard.Background m_oBackground = new Standard.Background();
        private Core.ChartCollection m_oCharts = new Core.ChartCollection { new Core.Chart() };
        private Core.InteractivityOperationsCollection m_oInteractivity = new Core.InteractivityOperationsCollection();
        private Standard.ChartLabelCollection m_oLabels = new Standard.ChartLabelCollection();
        private Core.LegendCollection m_oLegends = new Core.LegendCollection { new Core.Legend() };
        private Core.Settings m_oSettings = new Core.Settings();
        private Standard.WatermarkCollection m_oWatermarks = new Standard.WatermarkCollection();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ImageExport = new Utilities.ImageExport(this);
        }

        public Standard.Background Background
        {
            get { return m_oBackground; }
            set { if (value != null) m_oBackground = value; }
        }

        public Core.ChartCollection Charts
        {
            get { return m_oCharts; }
            set { if (value != null && value.Count > 0) m_oCharts = value; }
        }

        public Core.InteractivityOperationsCollection InteractivityOperations
        {
            get { return m_oInteractivity; }
            set { if (value != null) m_oInteractivity = value; }
        }

        public Standard.ChartLabelCollection Labels
        {
            get { return m_oLabels; }
            set { if (value != null) m_oLabels = value; }
        }

        public Core.LegendCollection Legends
        {
            get { return m_oLegends; }
            set { if (value != null && value.Count > 0) m_oLegends = value; }
        }

        public Core.Settings Settings
        {
            get { return m_oSettings; }
            set { if (value != null) m_oSettings = value; }
        }

        public Standard.WatermarkCollection Watermarks
        {
            get { return m_oWatermarks; }
            set { if (value != null) m_oWatermarks = value; }
        }

        public Utilities.ImageExport ImageExport { get; }

        /// <summary>Removes every series and title; the charts and legends stay.</summary>
        public void Clear()
        {
            foreach (Core.Chart chart in m_oCharts)
                chart.Series.Clear();
            m_oLabels.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle);
        }

        internal void Render(Graphics g, Rectangle bounds)
        {
            new ChartRenderer(this, g, bounds).Draw();
        }
    }
}
