// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// The chart toolbar: a plain strip that keeps the configuration the forms give it.
using System.Windows.Forms;

namespace Xceed.Chart
{
    public enum ChartToolbarButtons
    {
        Gallery, Separator, RenderOptions, Grid, Axes, Charts, Labels, Watermarks, Legends,
        Mouse, MouseSelect, MouseRotate, MouseZoom, Projections, Elevation, Orientation,
        MouseOffset, Animate, ResetFull, ChartMenu, Tooltip
    }

    /// <summary>Keeps its buttons, chart and step settings; it offers no commands.</summary>
    public class ChartToolbarControl : Control
    {
        public UI.ChartToolbarButtonsCollection ButtonsConfig { get; } = new UI.ChartToolbarButtonsCollection();
        public ChartControl ChartControl { get; set; }
        public float ChartSizeStep { get; set; }
        public float ElevationStep { get; set; }
        public float OffsetStep { get; set; }
        public float RotationStep { get; set; }
        public float ZoomStep { get; set; }
    }
}
