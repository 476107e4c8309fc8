using System;
using System.Diagnostics;
using mivero.Logger;

namespace mivero.diagnostic
{
    /// <summary>
    /// Contiene dei metodi statici per il recupero di informazioni dal sistema operativo. Attualmente è possibile recupero
    /// il valore percentuale di utilizto della CPU e quello della RAM disponibile
    /// </summary>
    public class SystemPerformanceLogger
    {
        #region Campi

        /// <summary>
        /// Static fields, so one pair of counters serves the whole process.
        /// </summary>
        protected static PerformanceCounter m_oCpuCounter;
        protected static PerformanceCounter m_oRamCounter;
        protected static bool m_bStarted;

        #endregion //Campi

        #region Metodi

        /// <summary>
        /// Consente di inizializzare correttamente la classe.
        /// </summary>
        /// <remarks>
        /// Dovrebbe essere richiamato quanto prima per evitare errori al chiamante (anche x64)
        /// </remarks>
        public static void Start()
        {
            // Start must run before the Get methods return values. Each call replaces both
            // counters.
            m_oCpuCounter = new PerformanceCounter();
            // Counts available memory in megabytes. The "_Total" instance below combines all
            // processors.
            m_oRamCounter = new PerformanceCounter("Memory", "Available MBytes");
            m_oCpuCounter.CategoryName = "Processor";
            m_oCpuCounter.CounterName = "% Processor Time";
            m_oCpuCounter.InstanceName = "_Total";
            m_bStarted = true;
        }

        /// <summary>
        /// Consente di acquisire il valore aggiornato dell'utilizzo della CPU
        /// </summary>
        public static string GetCurrentCpuUsage()
        {
            // A new processor counter returns 0 on its first NextValue, because a rate needs two
            // samples. Later calls measure since the previous call. 7.5 formats as "07.50%", using
            // the current culture's decimal separator.
            if (m_bStarted)
                return m_oCpuCounter.NextValue().ToString("00.00") + "%";
            else
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog( Logger.ApplicationLayers.GenericLevel,
                                                                    Logger.SeverityLevels.Warning,
                                                                    "Il SystemPerformanceLogger non è stato inizializzato con il metodo Start",
                                                                    null,
                                                                    new string[] { "Richiamare il medoto statico SystemPerformanceLogger.Start()" });
                // Returns "ND" instead of throwing when Start was not called.
                return "ND";
            }
        }

         /// <summary>
        /// Consente di richiedere il valore aggiornato della RAM disponibile
        /// </summary>
        public static string GetAvailableRAM()
        {
            // Uses the float's default formatting, for example "2048 Mb".
            if (m_bStarted)
                return m_oRamCounter.NextValue() + " Mb";
            else
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog( Logger.ApplicationLayers.GenericLevel,
                                                                    Logger.SeverityLevels.Warning,
                                                                    "Il SystemPerformanceLogger non è stato inizializzato con il metodo Start",
                                                                    null,
                                                                    new string[] { "Richiamare il medoto statico SystemPerformanceLogger.Start()" });
                return "ND";
            }
        }

        #endregion //Metodi
    }
}
