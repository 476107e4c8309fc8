using System;

namespace Microsoft.Samples.AppUpdater
{
    /// <summary>
    /// This object describes the result of the application update operation.
    /// </summary>
    public class UpdateCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Plain fields with no checks, so nothing keeps the outcome flag, exception and message
        /// consistent; whoever raises the event must set them together.
        /// </summary>
        private bool    _UpdateSucceeded;
        private Exception _FailureException;
        private string  _ErrorMessage;
        private Version _NewVersion;

        /// <summary>
        /// This property indicates the result of the update application operation.
        /// </summary>
        public bool UpdateSucceeded
        {
            get { return _UpdateSucceeded; }
            set { _UpdateSucceeded = value; }
        }

        /// <summary>
        /// This property identifies the exception that occurred during the update operation.
        /// This property will be a null reference if the update succeeds.
        /// </summary>
        public Exception FailureException
        {
            get { return _FailureException; }
            set { _FailureException = value; }
        }

        /// <summary>
        /// This property identifies a user-friendly message explaining the result of the application update operation.
        /// The update application operation sets this message to indcate both successful and failed updates.
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        /// <summary>
        /// This property identifies the new version available on the server.
        /// </summary>
        public Version NewVersion
        {
            // Null unless the updater assigns it, so check before comparing versions.
            get { return _NewVersion; }
            set { _NewVersion = value; }
        }
    }
}
