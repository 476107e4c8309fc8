// Stand-in for SAP Crystal Reports for .NET (commercial, Windows-only, not served by any package registry).
// CrystalDecisions.Shared: connection and parameter data.
using System.Collections.ObjectModel;

namespace CrystalDecisions.Shared
{
    /// <summary>Where a report table reads its data.</summary>
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    /// <summary>A report parameter and its current value.</summary>
    public class ParameterField
    {
        public string Name { get; set; }
        public object CurrentValue { get; set; }
    }

    public class ParameterFields : Collection<ParameterField>
    {
    }

    public enum ReportObjectKind { SubreportObject }
}
