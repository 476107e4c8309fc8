using System;

namespace MiveRo.Framework.Business
{
    /// <summary>
    /// Eccezione sollevata quando un oggetto non è in uno stato valido per l'operazione richiesta.
    /// </summary>
    public class InvalidStateException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the InvalidStateException class.
        /// </summary>
        public InvalidStateException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the InvalidStateException class with a message.
        /// </summary>
        public InvalidStateException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
