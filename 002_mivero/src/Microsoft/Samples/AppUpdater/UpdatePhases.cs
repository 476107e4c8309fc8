namespace Microsoft.Samples.AppUpdater
{
    /// <summary>
    /// Enumeration containing all possible update phases of the 
    /// application.  Used primarily as part of UpdateCheckInfo and
    /// the App.PlatformMessage event.
    /// </summary>
    public enum UpdatePhases
    {
        /// <summary>
        /// The update completed successfully.
        /// </summary>
        Complete = 0,
        
        /// <summary>
        /// An update is in progress.
        /// </summary>
        InProgress = 1,
        
        /// <summary>
        /// Files are being scavenged from the local machine.
        /// </summary>
        Scavenging = 2,
        
        /// <summary>
        /// Files are being downloaded from the network.
        /// </summary>
        Downloading = 3,

        /// <summary>
        /// Files are being validated.
        /// </summary>
        Validating = 4,
        
        /// <summary>
        /// Files are being merged.
        /// </summary>
        Merging = 5,
        
        /// <summary>
        /// The update system has been requested to terminate the current
        /// process to allow the final deployment to be made.
        /// </summary>
        Finalizing = 6
    }
}
