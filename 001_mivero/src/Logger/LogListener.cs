/*
 * Static hub that passes each log call to every registered ILogger and keeps the latest messages
 * in an in-memory buffer, newest first, limited by BufferCapacity. LogMessage is a separate holder
 * for message text, level and timestamp. All state is static, so registrations and the buffer are
 * shared across the whole process.
 */
using System;
using System.Collections.Generic;

namespace mivero.Logger
{
    public class LogMessage
    {
        private string m_sMessage;
        public string Message
        {
            get { return m_sMessage; }
            set { m_sMessage = value; }
        }

        private LogLevels m_oLogLevel;
        public LogLevels LogLevel
        {
            get { return m_oLogLevel; }
            set { m_oLogLevel = value; }
        }

        private DateTime m_oDateTime;
        public DateTime DateTime
        {
            get { return m_oDateTime; }
            set { m_oDateTime = value; }
        }
    }

    public class LogListener
    {
        private static int s_iBufferCapacity = 20;
        /// <summary>
        /// Index 0 is always the most recent message.
        /// </summary>
        private static List<string> s_sLogBuffer;
        private static List<ILogger> s_oRegisteredLoggers = new List<ILogger>();

        protected LogListener() { }

        static LogListener() {
            s_sLogBuffer = new List<string>();
        }

        public static int RegisteredLoggersCount
        {
            get
            {
                return s_oRegisteredLoggers.Count;
            }
        }

        public static int BufferCapacity
        {
            get
            {
                return s_iBufferCapacity;
            }
            set
            {
                s_iBufferCapacity = value;
            }
        }
        /// <summary>
        /// Concatenates up to BufferCapacity entries, newest first, each followed by "\n". After
        /// Log("a") then Log("b") it returns "b\na\n"; with nothing logged it returns "Log Buffer
        /// Empty".
        /// </summary>
        public static string LogBuffer
        {
            get
            {
                string sBuffer = "";
                for (int i=0;i<s_iBufferCapacity; i++)
                {
                    if (i < s_sLogBuffer.Count)
                    {
                        sBuffer += s_sLogBuffer[i];
                        sBuffer += "\n";
                    }
                }

                if (string.IsNullOrEmpty(sBuffer))
                    sBuffer = "Log Buffer Empty";

                return sBuffer;
            }
        }

        /// <summary>
        /// Inserts at the front and drops the entry at index BufferCapacity once the list grows
        /// past it, so with capacity 20 the 21st message evicts the oldest. Only one entry is
        /// removed per call, so lowering BufferCapacity does not shrink the list, but LogBuffer
        /// still shows only the first BufferCapacity entries.
        /// </summary>
        private static void SaveBuffer(string sMessage)
        {
            s_sLogBuffer.Insert(0, sMessage);
            if (s_sLogBuffer.Count > s_iBufferCapacity)
            {
                s_sLogBuffer.RemoveAt(s_iBufferCapacity);
            }
        }

        /// <summary>
        /// Registering the same logger twice has no effect, so each logger receives each message
        /// once.
        /// </summary>
        public static void RegisterLogger(ILogger oLogger)
        {
            if (!s_oRegisteredLoggers.Contains(oLogger))
                s_oRegisteredLoggers.Add(oLogger);
        }
        public static void UnregisterLogger(ILogger oLogger)
        {
            if (s_oRegisteredLoggers.Contains(oLogger))
                s_oRegisteredLoggers.Remove(oLogger);
        }
        /// <summary>
        /// An out-of-range index returns null instead of throwing.
        /// </summary>
        public static ILogger GetRegisteredLogger(int iIndex)
        {
            if (iIndex >= 0 && iIndex < s_oRegisteredLoggers.Count)
                return s_oRegisteredLoggers[iIndex];
            return null;
        }

        /// <summary>
        /// Applies only to loggers registered now; loggers registered later keep their own level.
        /// </summary>
        public static void SetGlobalLogLevel(LogLevels eNewLevel)
        {
            foreach(ILogger oLogger in s_oRegisteredLoggers)
            {
                oLogger.ApplicationLogLevel = eNewLevel;
            }
        }

        public static void DebugLog(string sLogMessage)
        {
            foreach (ILogger oLogger in s_oRegisteredLoggers)
            {
                oLogger.DebugLog(sLogMessage);
            }
            SaveBuffer(sLogMessage);
        }
        /// <summary>
        /// Defaults to LogLevels.VerboseLog.
        /// </summary>
        public static void Log(string sLogMessage)
        {
            Log(sLogMessage, LogLevels.VerboseLog);
        }
        /// <summary>
        /// The buffer records the message whatever level it was logged at.
        /// </summary>
        public static void Log(string sLogMessage, LogLevels oLogLevel)
        {
            foreach (ILogger oLogger in s_oRegisteredLoggers)
            {
                oLogger.Log(sLogMessage, oLogLevel);
            }
            SaveBuffer(sLogMessage);
        }
        public static void ArgumentsLog(string sLogMessage)
        {
            foreach (ILogger oLogger in s_oRegisteredLoggers)
            {
                oLogger.ArgumentsLog(sLogMessage);
            }
            SaveBuffer(sLogMessage);
        }
    }
}
