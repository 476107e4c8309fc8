namespace Microsoft.Samples.AppUpdater
{
	/// <summary>
	/// Enumeration of the possible modes of detecting an update in
	/// the application.
	/// </summary>
	public enum ChangeDetectionModes 
	{
		/// <summary>
		/// Compares each file in the update set to the client's
		/// current files to see if any files have changed.  This method
		/// is more precise but will be somewhat slower than the
		/// ServerManifestCheck method.
		/// </summary>
		DirectFileCheck = 1,
        
		/// <summary>
		/// Compares the file version numbers specified in the manifest
		/// available at the client deployment address to the file version
		/// numbers on the client machine to determine if there is an update.
		/// This method is faster than the DirectFileCheck method but
		/// is somewhat less precise.  For example, if a file doesn't specify
		/// a version property it will not be recognized as changed.
		/// </summary>
		ServerManifestCheck = 2
	}
}
