// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart.Standard.Docking: imported by FormProgettiList; holds the panel drawn behind a text.
namespace Xceed.Chart.Standard.Docking
{
    /// <summary>The panel drawn behind a chart label when Visible.</summary>
    public class Backplane
    {
        public bool Visible { get; set; } = true;
    }
}
