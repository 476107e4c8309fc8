using System;
using System.Diagnostics;
using System.Runtime.ExceptionServices;

namespace MiveRo.Framework
{
    /// <summary>
    /// Estensioni per le eccezioni.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Rilancia l'eccezione solo nelle build di DEBUG; nelle altre la chiamata viene omessa e l'esecuzione continua.
        /// </summary>
        /// <param name="oException">L'eccezione catturata</param>
        [Conditional("DEBUG")]
        public static void RepleaseIfDebug(this Exception oException)
        {
            ExceptionDispatchInfo.Capture(oException).Throw();
        }
    }
}
