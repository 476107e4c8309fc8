using System;

namespace mivero.Logger
{
	/// <summary>
	/// Severity levels of a diagnostic log event.
	/// </summary>
	public enum SeverityLevels
	{
		/// <summary>
		/// Info is 0 and the default; Exception is the most severe.
		/// </summary>
		Info = 0,
		Warning,
		Exception,
		// Other spellings used by the callers: aliases of the levels above.
		Information = Info,
		Verbose = Info,
		DEBUG = Info,
		Ignore = Info,
		Error = Exception,
		Critical = Exception
	}
}
