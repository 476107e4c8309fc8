/*
 * Exception whose only constructor sets the fixed message "Timeout waiting for lock".
 */
using System;

namespace MiveRo.Framework.Threading
{
    public class LockTimeoutException : Exception
    {
        public LockTimeoutException()
            : base("Timeout waiting for lock")
        {
        }
    }
}
