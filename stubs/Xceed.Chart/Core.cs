// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart.Core: charts, axes, series and legends. ChartControl draws them (see ChartRenderer).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Xceed.Chart.GraphicsCore;

namespace Xceed.Chart.Core
{
    public enum SeriesType { Bar, Pie }
    public enum BarStyle { Bar, Cylinder }
    public enum DataLabelsMode { None, Every }
    public enum PointStyle { Cylinder }
    public enum MultiBarMode { Series, Clustered }
    public enum StandardAxis { PrimaryX, Depth }
    public enum PredefinedProjection { Front, Perspective }
    public enum PredefinedLegendStyle { Right, BottomRight }
    public enum LegendMode { Automatic, Disabled }
    public enum SeriesLegendMode { Series, DataPoints }
    public enum AppearanceFillMode { DataPoints }
    public enum PieLabelMode { Spider }
    public enum RenderDevice { GDI, OpenGL }

    /// <summary>Control-wide settings. Drawing is always done with GDI+; the device is only kept.</summary>
    public class Settings
    {
        public RenderDevice RenderDevice { get; set; } = RenderDevice.GDI;
    }

    /// <summary>Mouse interactivity is not provided; the collection is only assigned by the designer.</summary>
    public class InteractivityOperationsCollection
    {
    }

    public class ChartCollection : Collection<Chart>
    {
    }

    public class LegendCollection : Collection<Legend>
    {
    }

    /// <summary>The projection is only kept: charts are always drawn flat.</summary>
    public class ChartView
    {
        public PredefinedProjection Projection { get; private set; } = PredefinedProjection.Front;

        public void SetPredefinedProjection(PredefinedProjection projection) { Projection = projection; }
    }

    public class DimensionScale
    {
        /// <summary>True: categories are numbered 1, 2, 3…; false: the axis Labels are shown.</summary>
        public bool AutoLabels { get; set; } = true;
    }

    public class Axis
    {
        public bool Visible { get; set; } = true;
        public DimensionScale DimensionScale { get; } = new DimensionScale();
        public List<string> Labels { get; } = new List<string>();
        public bool StaggerTexts { get; set; }
    }

    /// <summary>One plot: its series, axes and view.</summary>
    public class Chart
    {
        private readonly Dictionary<StandardAxis, Axis> m_oAxes = new Dictionary<StandardAxis, Axis>();

        public ChartView View { get; } = new ChartView();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public float Depth { get; set; } = 10f;
        /// <summary>Size of a pie: 150 fills the plot area, 20 is the smallest used.</summary>
        public float Width { get; set; } = 100f;

        public Axis Axis(StandardAxis axis)
        {
            Axis a;
            if (!m_oAxes.TryGetValue(axis, out a))
            {
                a = new Axis();
                m_oAxes.Add(axis, a);
            }
            return a;
        }
    }

    public class SeriesCollection : IEnumerable<SeriesBase>
    {
        private readonly List<SeriesBase> m_oItems = new List<SeriesBase>();

        public int Count { get { return m_oItems.Count; } }

        public SeriesBase this[int index] { get { return m_oItems[index]; } }

        /// <summary>Creates a series of the given type at the end of the collection.</summary>
        public SeriesBase Add(SeriesType type)
        {
            SeriesBase s = type == SeriesType.Pie ? (SeriesBase)new PieSeries() : new BarSeries();
            m_oItems.Add(s);
            return s;
        }

        internal void Clear() { m_oItems.Clear(); }

        public IEnumerator<SeriesBase> GetEnumerator() { return m_oItems.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_oItems.GetEnumerator(); }
    }

    /// <summary>Texts drawn next to the data points. Format may hold &lt;label&gt;, &lt;value&gt; and &lt;percent&gt;.</summary>
    public class DataLabels
    {
        public DataLabelsMode Mode { get; set; } = DataLabelsMode.Every;
        public VertAlign VertAlign { get; set; } = VertAlign.Top;
        public string Format { get; set; } = "<value>";
    }

    /// <summary>Values, with one optional label per value.</summary>
    public abstract class SeriesBase
    {
        public string Name { get; set; } = "";
        public DataLabels DataLabels { get; } = new DataLabels();
        public List<double> Values { get; } = new List<double>();
        public List<string> Labels { get; } = new List<string>();
    }

    public class Markers
    {
        public bool Visible { get; set; }
        public PointStyle Style { get; set; } = PointStyle.Cylinder;
        public FillEffect FillEffect { get; } = new FillEffect();
        public float Width { get; set; } = 2.5f;
        public float Height { get; set; } = 2.5f;
    }

    public class BarSeries : SeriesBase
    {
        public BarSeries() { DataLabels.Mode = DataLabelsMode.None; }

        public BarStyle BarStyle { get; set; } = BarStyle.Bar;
        public FillEffect BarFillEffect { get; set; } = new FillEffect(Color.SteelBlue);
        public Markers Markers { get; } = new Markers();
        public Shadow Shadow { get; } = new Shadow();
        /// <summary>Kept for the callers, as are BarStyle, Markers and Shadow: all bar series of a chart are drawn side by side, flat.</summary>
        public MultiBarMode MultiBarMode { get; set; } = MultiBarMode.Series;

        public void Add(double value) { Values.Add(value); }
    }

    /// <summary>How a series appears in the legend: one entry (its Name) or one entry per data point.</summary>
    public class SeriesLegend
    {
        public SeriesLegendMode Mode { get; set; } = SeriesLegendMode.Series;
        public string Format { get; set; } = "<label>";
    }

    public class SeriesAppearance
    {
        public AppearanceFillMode FillMode { get; set; } = AppearanceFillMode.DataPoints;
    }

    public class PieSeries : SeriesBase
    {
        internal readonly List<FillEffect> Fills = new List<FillEffect>();

        public LineProps PieBorder { get; } = new LineProps();
        public SeriesLegend Legend { get; } = new SeriesLegend();
        public SeriesAppearance Appearance { get; } = new SeriesAppearance();
        public PieLabelMode LabelMode { get; set; } = PieLabelMode.Spider;
        /// <summary>Angle in degrees, clockwise from 3 o'clock, where the first slice starts.</summary>
        public int BeginAngle { get; set; }

        /// <summary>Adds a slice; slices are not detached.</summary>
        public void AddPie(double value, double detachment, string label, FillEffect fillEffect)
        {
            Values.Add(value);
            Labels.Add(label);
            Fills.Add(fillEffect ?? new FillEffect());
        }
    }

    /// <summary>The chart legend. VerticalMargin is the distance in pixels from the top (Right style) or the bottom (BottomRight style).</summary>
    public class Legend
    {
        public PredefinedLegendStyle Style { get; private set; } = PredefinedLegendStyle.Right;
        public int VerticalMargin { get; set; } = 10;
        public LegendMode Mode { get; set; } = LegendMode.Automatic;

        public void SetPredefinedLegendStyle(PredefinedLegendStyle style) { Style = style; }
    }
}
