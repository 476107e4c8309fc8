namespace mivero.windows.forms.CommonForms
{
	/// <summary>
	/// Internal status that are used to handle error in the system.
	/// </summary>
	public enum FormErrors
	{
        /// <summary>
        /// An unknown error occurred.
        /// </summary>
        UnknownError = 0,

        /// <summary>
        /// No server was found.
        /// </summary>
        ServerNotSelected,

        /// <summary>
        /// No configuration for the database was found.
        /// </summary>
        NoDbConfig,

        /// <summary>
        /// A script could not be executed for some random reason.
        /// </summary>
        ErrorExecutingScript,

        /// <summary>
        /// The SQLServer could not be properly installed.
        /// </summary>
        SQLServerInstall,

        /// <summary>
        /// The database could not be created.
        /// </summary>
        ErrorCreatingDb,

        /// <summary>
        /// The connection string to the database was wrong.
        /// </summary>
        ConnectionString,

        /// <summary>
        /// A server was not selected.
        /// </summary>
        SelectServer
	}
}
