/*
 * Implements IDiagnosticLogger; DiagnosticLog copies its layer, severity, message, suggestions and
 * tag into a new DiagnosticEntity. Output is a shared static instance created when the type is
 * first used.
 */
using System.Collections.Generic;

namespace mivero.diagnostic
{
    public class MiveRoDiagnostic : IDiagnosticLogger
    {
        public static MiveRoDiagnostic Output = new MiveRoDiagnostic();

        public MiveRoDiagnostic() { }

        public void DiagnosticLog(ApplicationLayers oLayer, SeverityLevels oSeverity, string sMessage, List<string> asSuggestions, object oTag)
        {
            DiagnosticEntity oEntity = new DiagnosticEntity();
            oEntity.Layer = oLayer;
            oEntity.Message = sMessage;
            oEntity.Severity = oSeverity;
            oEntity.Suggestions = asSuggestions;
            oEntity.Tag = oTag;
        }
    }
}
