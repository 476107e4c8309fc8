using System;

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
		BusinessLayer,
		// Other spellings used by the callers: aliases of the layers above.
		Other = GenericLevel,
		Framework = GenericLevel,
		Presentation = PresentationLayer,
		UserInterface = PresentationLayer,
		Windows = PresentationLayer,
		Layer_Presentation_WindowsForms = PresentationLayer,
		Data = DataLayer,
		DataAccess = DataLayer,
		BusinessLogic = BusinessLayer
	}
}
