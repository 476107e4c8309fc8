// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart.GraphicsCore: fills, shadows and text properties used by the chart objects.
using System.Drawing;

namespace Xceed.Chart.GraphicsCore
{
    /// <summary>A solid fill colour.</summary>
    public class FillEffect
    {
        public FillEffect() { }

        public FillEffect(Color color) { Color = color; }

        /// <summary>Color.Empty means "not set": the owner then uses its own default.</summary>
        public Color Color { get; set; }

        public void SetSolidColor(Color color) { Color = color; }
    }

    public enum ShadowType { None, Solid, GaussianBlur }

    /// <summary>Kept for the callers; shadows are not drawn.</summary>
    public class Shadow
    {
        public ShadowType Type { get; set; } = ShadowType.None;
        public Color Color { get; set; } = Color.FromArgb(80, 0, 0, 0);
        public PointF Offset { get; set; } = new PointF(2, 2);
        public float FadeArea { get; set; }
    }

    public enum HorzAlign { Center }

    public enum VertAlign { Top, Center }

    /// <summary>An outline (the border of the pie slices).</summary>
    public class LineProps
    {
        public Color Color { get; set; } = Color.Black;
    }

    /// <summary>How a chart text is drawn.</summary>
    public class TextProps
    {
        public Xceed.Chart.Standard.Docking.Backplane Backplane { get; } = new Xceed.Chart.Standard.Docking.Backplane();
        public Shadow Shadow { get; } = new Shadow();
        public HorzAlign HorzAlign { get; set; } = HorzAlign.Center;
        public VertAlign VertAlign { get; set; } = VertAlign.Center;
        public FillEffect FillEffect { get; } = new FillEffect(Color.Black);
    }
}
