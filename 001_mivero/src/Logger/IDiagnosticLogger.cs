namespace mivero.Logger
{
    /// <summary>
    /// A logger specialized in fatal errors diagnostics.
    /// </summary>
    public interface IDiagnosticLogger
    {
        /// <summary>
        /// Performs a diagnostic log in the inner log execution context.
        /// </summary>
        void DiagnosticLog(ApplicationLayers oLayer, SeverityLevels oSeverity, string sMessage, object oTag, params string[] asSuggestions);
    }
}
