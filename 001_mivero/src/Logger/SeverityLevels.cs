using System;
using MiveRo.Framework.Logger;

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
		Exception
	}
}
