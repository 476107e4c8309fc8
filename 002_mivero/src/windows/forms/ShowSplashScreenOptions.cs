namespace mivero.windows.forms
{
	/// <summary>
	/// This enum is to hold the possible splashscreen configurations.
	/// </summary>
	public enum ShowSplashScreenOptions
	{
        /// <summary>
        /// No splashscreen will be shown.
        /// </summary>
        NoSplash = 0,

        /// <summary>
        /// The splashscreen would be shift and stay open.
        /// </summary>
        OpenOnlySplash = 1,

        /// <summary>
        /// The screen will show and then close (it will be called again to close).
        /// </summary>
        OpenCloseSplash = 2
	}
}
