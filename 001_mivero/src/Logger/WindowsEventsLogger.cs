/*
 * Writes log messages to the Windows event log, using ApplicationName as the event source and
 * filtering messages by ApplicationLogLevel. Debug messages go to DebugLog, which discards them,
 * and ArgumentsLog is routed through Log at the verbose level.
 */
using System.Diagnostics;

namespace mivero.Logger
{
    public class WindowsEventsLogger : ILogger
    {
        #region ILogger Members

        public string ApplicationName
        {
            get
            {
                return m_sApplicationName;
            }
            set
            {
                m_sApplicationName = value;
            }
        }
        public LogLevels ApplicationLogLevel
        {
            get
            {
                return m_oApplicationLogLevel;
            }
            set
            {
                m_oApplicationLogLevel = value;
            }
        }

        public void DebugLog(string sLogMessage)
        {

        }

        public void Log(string sLogMessage, LogLevels oLogLevel)
        {
            // Debug messages never reach the event log, whatever ApplicationLogLevel is set to.
            if (oLogLevel == LogLevels.DebugLog)
            {
                DebugLog(sLogMessage);
            }
            else
            {
                // Compares the enum values numerically: a message is written only when its level
                // is not greater than ApplicationLogLevel, which starts at VerboseLog.
                if (oLogLevel <= m_oApplicationLogLevel)
                {
                    EventLogEntryType oEventType = EventLogEntryType.Information;
                    switch (oLogLevel)
                    {
                        case LogLevels.VerboseLog:
                            oEventType = EventLogEntryType.Information;
                            break;
                        case LogLevels.DebugLog:
                            oEventType = EventLogEntryType.Information;
                            break;
                        case LogLevels.WarningLog:
                            oEventType = EventLogEntryType.Warning;
                            break;
                        case LogLevels.ErrorLog:
                            oEventType = EventLogEntryType.Error;
                            break;
                        case LogLevels.CriticalLog:
                            oEventType = EventLogEntryType.Error;
                            break;
                    }

                    // This static overload uses ApplicationName as the event source; if that
                    // source is not registered, EventLog tries to create it, which needs
                    // administrative rights.
                    EventLog.WriteEntry(m_sApplicationName, sLogMessage, oEventType);
                }
            }
        }

        public void ArgumentsLog(string sLogMessage)
        {
            Log(sLogMessage, LogLevels.VerboseLog);
        }

        #endregion

        #region VARIABILI SEVRE

        private LogLevels m_oApplicationLogLevel = LogLevels.VerboseLog;
        private string m_sApplicationName = "Software MiveRo";

        #endregion
    }
}
