// Stand-in for Xceed Chart for .NET (commercial, not served by any package registry).
// Xceed.Chart.UI: imported by FormAnalisiCommessa; holds the button list of ChartToolbarControl.
using System.Collections.ObjectModel;

namespace Xceed.Chart.UI
{
    /// <summary>The buttons a ChartToolbarControl is configured with, in order.</summary>
    public class ChartToolbarButtonsCollection : Collection<Xceed.Chart.ChartToolbarButtons>
    {
    }
}
