// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart.Standard: background, header labels and watermarks of a ChartControl.
using System.Collections.ObjectModel;
using Xceed.Chart.GraphicsCore;

namespace Xceed.Chart.Standard
{
    /// <summary>The fill behind the whole chart; an unset colour means the control's BackColor.</summary>
    public class Background
    {
        public FillEffect FillEffect { get; } = new FillEffect();
    }

    /// <summary>A title drawn at the top of the chart. Margins are percentages of the control size.</summary>
    public class ChartLabel
    {
        public ChartLabel(string text) { Text = text; }

        public string Text { get; set; }
        public TextProps TextProps { get; } = new TextProps();
        public float HorizontalMargin { get; set; }
        public float VerticalMargin { get; set; }
    }

    public class ChartLabelCollection : Collection<ChartLabel>
    {
        /// <summary>Adds a title shown above the plot area.</summary>
        public ChartLabel AddHeader(string text)
        {
            ChartLabel label = new ChartLabel(text);
            Add(label);
            return label;
        }
    }

    /// <summary>Watermarks are never set by the callers; the collection is only assigned by the designer.</summary>
    public class WatermarkCollection
    {
    }
}
