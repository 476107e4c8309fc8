// Stand-in for SAP Crystal Reports for .NET (commercial, Windows-only, not served by any package registry).
// CrystalDecisions.Windows.Forms: the viewer control. With no report layout engine it only holds
// the report it was given.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        /// <summary>The report shown (a ReportDocument).</summary>
        public object ReportSource { get; set; }
        public int ActiveViewIndex { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
    }
}
