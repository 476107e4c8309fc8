/*
 * Times named operations with one Stopwatch per name and writes each measured time as a line
 * "name<separator>milliseconds" to a text file. Start creates the stopwatch on first use and
 * otherwise resumes it. Stop halts it and immediately writes its total elapsed time, so repeated
 * Start/Stop pairs without Reset log running totals. The first write after construction, or after
 * a FileName change, truncates the file when append mode is off; every other write appends. Null,
 * unknown or duplicate names are reported through the diagnostic logger rather than thrown, except
 * where a null reaches the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace mivero.Logger.FilePerformanceLogger
{
    /// <summary>
    /// Cronometro che salva i dati in un file
    /// </summary>
    public class FilePerformanceLogger : mivero.Logger.FilePerformanceLogger.IPerformanceLogger
    {
        #region Campi
        protected string m_sFileName;
        protected string m_sSeparator;
        /// <summary>
        /// When false, m_sFileName is combined with the process's current directory at each write,
        /// so the target file moves if the current directory changes.
        /// </summary>
        protected bool m_bAbsolutePath;
        protected bool m_bAppendMode;
        protected Dictionary<string, Stopwatch> m_aoStopWatches = new Dictionary<string, Stopwatch>();
        /// <summary>
        /// Stays true until the first successful write to the current file; together with
        /// m_bAppendMode it selects Create or Append in LogTime.
        /// </summary>
        protected bool m_bFirstWrite = true;

        #endregion //Campi

        #region Proprietà
        /// <summary>
        /// Nome del file da cui recuperare i dati
        /// </summary>
        /// <remarks>
        /// Nel caso in cui il file non sia ancora stato generato viene popolato alla prima scrittura
        /// </remarks>
        public string FileName
        {
            get { return m_sFileName;  }
            set 
            {
                // Only a different name resets m_bFirstWrite, so assigning the same name again
                // does not make the next write truncate.
                if (m_sFileName.CompareTo(value) != 0)
                {
                    m_sFileName = value;
                    m_bFirstWrite = true;
                }
            }
        }

        protected Dictionary<string, Stopwatch> StopWatches
        {
            get { return m_aoStopWatches;  }
            set { m_aoStopWatches = value;  }
        }

        public bool AbsolutePath
        {
            get { return m_bAbsolutePath; }
            set { m_bAbsolutePath = value; }
        }

        public bool AppendMode
        {
            get { return m_bAppendMode; }
            set { m_bAppendMode = value; }
        }
        #endregion //Proprietà

        #region Costruttori

        /// <summary>
        /// Costruttore che punta al file di log chiamato "PerformanceLog"
        /// </summary>
        public FilePerformanceLogger() : this("PerformanceLog", ";", true, true) { }
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="sFileName">Nome del file di log</param>
        public FilePerformanceLogger(string sFileName) : this(sFileName, ";", true, true) { }
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="sFileName">Nome del file di log</param>
        /// <param name="sSeparator">Separatore da usare</param>
        public FilePerformanceLogger(string sFileName, string sSeparator) : this(sFileName, sSeparator, true, true) { }
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="sFileName">Nome assoluto del file di log</param>
        /// <param name="bAbsolutePath">Vero se il path indicato è assoluto</param>
        public FilePerformanceLogger(string sFileName, bool bAbsolutePath) : this(sFileName, ";", bAbsolutePath, true) { }
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="sFileName">Nome del file di log</param>
        /// <param name="sSeparator">Separatore da usare</param>
        /// <param name="bAbsolutePath">Vero se il path indicato è assoluto</param>
        public FilePerformanceLogger(string sFileName, string sSeparator, bool bAbsolutePath) : this(sFileName, sSeparator, bAbsolutePath, true) { }
        /// <summary>
        /// Costruttore completo
        /// </summary>
        /// <param name="sFileName">Nome file di log</param>
        /// <param name="sSeparator">Separatore da usare</param>
        /// <param name="bAbsolutePath">Vero se il path indicato è assoluto</param>
        /// <param name="bAppendMode">Vero se si vuole lavorare in modalità Append (Attenzione: l'uso incorretto di questo parametro può causare l'eccezione di IntegrityViolation)</param>
        public FilePerformanceLogger(string sFileName, string sSeparator, bool bAbsolutePath, bool bAppendMode)
        {
            // All shorter constructors chain here. Their defaults are separator ";", absolute path
            // true and append mode true, and the parameterless one uses the file name
            // "PerformanceLog".
            m_sFileName = sFileName;
            m_sSeparator = sSeparator;
            m_bAbsolutePath = bAbsolutePath;
            m_bAppendMode = bAppendMode;
        }
        #endregion

        #region Metodi Protetti
        /// <summary>
        /// Returns the same fixed name that the parameterless constructor passes.
        /// </summary>
        protected string GetLoggerAutoFileName()
        {
            return "PerformanceLog";
        }
        #endregion //Metodi Protetti

        #region Metodi Pubblici
        /// <summary>
        /// Starting a running stopwatch has no effect, and starting a stopped one resumes from its
        /// accumulated time. With a null name, HasItem logs warnings and Dictionary.Add then throws
        /// ArgumentNullException.
        /// </summary>
        public void Start(string sItemName)
        {
            if (!HasItem(sItemName))
                AddItem(sItemName);

            m_aoStopWatches[sItemName].Start();
        }

        public void Stop(string sItemName)
        {
            // An unknown name only logs a warning and returns, so nothing is written to the file.
            if (!HasItem(sItemName))
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(Logger.ApplicationLayers.GenericLevel,
                                                                   Logger.SeverityLevels.Warning,
                                                                   "PerformanceLogger.Stop: L'elemento " + sItemName + " non è presente nel dizionario dei cronometri.",
                                                                   null,
                                                                   null);
                return;
            }
            m_aoStopWatches[sItemName].Stop();
            // A line is written at every Stop. Because the stopwatch is not reset, two 40 ms
            // Start/Stop rounds on "Load" write "Load;40" and then "Load;80" with the default
            // separator.
            LogTime(sItemName);
        }

        public void Reset(string sItemName)
        {
            // Null is rejected with a warning, and an unknown name is silently ignored.
            // Stopwatch.Reset zeroes the elapsed time and stops the stopwatch, so the next Start
            // begins a fresh measurement.
            if (sItemName == null)
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(Logger.ApplicationLayers.GenericLevel,
                                                                   Logger.SeverityLevels.Warning,
                                                                   "PerformanceLogger.Reset: Elemento passato == null",
                                                                   null,
                                                                   null);
                return;
            }
            if (m_aoStopWatches.ContainsKey(sItemName))
                m_aoStopWatches[sItemName].Reset();
        }

        public bool HasItem(string sItemName)
        {
            // Null is checked before ContainsKey because a Dictionary lookup with a null key
            // throws ArgumentNullException.
            if (sItemName == null)
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(Logger.ApplicationLayers.GenericLevel,
                                                                   Logger.SeverityLevels.Warning,
                                                                   "PerformanceLogger.LogTime: Elemento passato == null",
                                                                   null,
                                                                   null);
                return false;
            }
            return m_aoStopWatches.ContainsKey(sItemName);
        }

        /// <summary>
        /// An existing name is not replaced: its stopwatch and accumulated time are kept, and only
        /// a warning is logged.
        /// </summary>
        public void AddItem(string sItemName)
        {
            if (HasItem(sItemName))
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(Logger.ApplicationLayers.GenericLevel,
                                                                   Logger.SeverityLevels.Warning,
                                                                   "PerformanceLogger.AddItem: L'elemento " + sItemName + " è già presente nel dizionario dei cronometri",
                                                                   null,
                                                                   null);
                return;
            }
            m_aoStopWatches.Add(sItemName, new Stopwatch());
        }

        /// <summary>
        /// Removing a name discards its stopwatch and elapsed time, so a later Start on the same
        /// name begins from zero.
        /// </summary>
        public void RemoveItem(string sItemName)
        {
            if (!HasItem(sItemName))
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(Logger.ApplicationLayers.GenericLevel,
                                                                   Logger.SeverityLevels.Warning,
                                                                   "PerformanceLogger.RemoveItem: L'elemento " + sItemName + " non è presente nel dizionario dei cronometri",
                                                                   null,
                                                                   null);
                return;
            }
            m_aoStopWatches.Remove(sItemName);
        }
        #endregion //Metodi Pubblici

        #region Metodi Privati
        protected void LogTime(string sItemName)
        {
            if (sItemName == null)
            {
                Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog( Logger.ApplicationLayers.GenericLevel,
                                                                    Logger.SeverityLevels.Warning,
                                                                    "PerformanceLogger.LogTime: Elemento passato == null",
                                                                    null,
                                                                    null);
                return;
            }
            if (!m_aoStopWatches.ContainsKey(sItemName))
                return;

            // A running stopwatch is stopped first, so the elapsed value read next is final and
            // matches what is written.
            if (m_aoStopWatches[sItemName].IsRunning)
                m_aoStopWatches[sItemName].Stop();
            long lOutput = m_aoStopWatches[sItemName].ElapsedMilliseconds; //In millesimi di secondo

            string sFilePath;
            if (!m_bAbsolutePath)
            {
                string sCurrentPath = Directory.GetCurrentDirectory();
                sFilePath = Path.Combine(sCurrentPath, m_sFileName);
            }
            else
                sFilePath = m_sFileName;

            //Scelta della modalità d'accesso al file
            FileMode oFileMode;
            // Truncation happens only in non-append mode and only on the first write for the
            // current file name; e.g. with AppendMode false, the first Stop recreates the file and
            // later ones add lines.
            if (!m_bAppendMode && m_bFirstWrite)
                oFileMode = FileMode.Create;
            else
                oFileMode = FileMode.Append;

            //Scrittura del contenuto
            try
            {
                // Any exception while opening or writing, such as a missing directory or a locked
                // file, is caught and discarded. Timing therefore never throws from here, but that
                // line is lost.
                using (FileStream fs = new FileStream(sFilePath, oFileMode, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine(sItemName + m_sSeparator + lOutput);
                        sw.Close();
                        // Set only after WriteLine succeeds, so if the first write fails, the next
                        // one still uses Create in non-append mode.
                        m_bFirstWrite = false;
                    }
                    fs.Close();
                }
            }
            catch (Exception)
            { /*La prima scrittura su una directory in Append può generare errore*/ }
        }
        #endregion //Metodi Privati
    }
}
