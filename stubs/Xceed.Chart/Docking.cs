// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart.Standard.Docking: imported by FormProgettiList.
namespace Xceed.Chart.Standard.Docking
{
    /// <summary>Kept for the callers; the panel is not drawn.</summary>
    public class Backplane
    {
        public bool Visible { get; set; } = true;
    }
}
