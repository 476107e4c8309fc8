using System;
using MiveRo.Framework.Logger;

namespace mivero.Logger
{
	/// <summary>
	/// Enum calling application layers for diagnostic logging.
	/// </summary>
	public enum ApplicationLayers
	{
		/// <summary>
		/// Numbering starts at 0 so GenericLevel is the default value.
		/// </summary>
		GenericLevel = 0,
		PresentationLayer,
		DataLayer,
		BusinessLayer
	}
}
