using System;
using System.Collections.Generic;

namespace mivero.diagnostic
{
    /// <summary>
    /// Calling application layers for diagnostic logging.
    /// </summary>
    public enum ApplicationLayers
    {
        /// <summary>
        /// Same values as mivero.Logger.ApplicationLayers, but a distinct type; the two cannot be
        /// swapped without a cast.
        /// </summary>
        GenericLevel = 0,
        PresentationLayer,
        DataLayer,
        BusinessLayer
    }

    /// <summary>
    /// Severity levels of a diagnostic log event.
    /// </summary>
    public enum SeverityLevels
    {
        /// <summary>
        /// Value names differ from mivero.Logger.SeverityLevels; the numbering matches.
        /// </summary>
        Info=0,
        Warnig,
        Exception
    }

    /// <summary>
    /// A logger specialized in fatal errors diagnostics.
    /// </summary>
    public interface IDiagnosticLogger
    {
        /// <summary>
        /// Performs a diagnostic log in the inner log execution context.
        /// </summary>
        void DiagnosticLog(ApplicationLayers oLayer, SeverityLevels oSeverity, string sMessage, List<string> asSuggestions, object oTag);
    }
}
