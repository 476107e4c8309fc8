using System;
using System.Runtime ;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace mivero.Logger 
{
	/// <summary>
	/// TxtFileLogger è una classe atta a gestire la scrittura dell'evento in ingresso su un file di testo (caratteri ANSI)
	/// il file di log è circolare.
	/// </summary>
	/// <remarks>La scrittura è eseguita in thread_safe.</remarks>
	[ToolboxItem(false)]
	public class TxtFileLogger : Component, ILogger
	{
		/// <summary>
		/// File di log massimo di 5 MB
		/// </summary>
	    public static int MAXFILESIZE = 5;
		/// <summary>
		/// Minimo di 2 MB
		/// </summary>
	    public static int MINFILESIZE = 2;


		#region Variabili Membro

		/// <summary>
		/// Livello di log associato allo sviluppo.
		/// </summary>
		private LogLevels m_oApplicationLogLevel = LogLevels.VerboseLog;

		/// <summary>
		/// Nome del file su cui loggare
		/// </summary>
		private string m_sLogFilePath = @".\logfile.fol";

		#endregion

		#region Properties

		/// <summary>
		/// getter/setter per il livello di log dell'applicazione corrente.
		/// </summary>
		public LogLevels ApplicationLogLevel
		{
			get
			{
				return m_oApplicationLogLevel;
			}
			set
			{
				m_oApplicationLogLevel=value;
			}
		}

		/// <summary>
		/// getter/setter per il nome (path relativo o assoluto) del file di log.
		/// </summary>
		public string LogFilePath
		{
			get
			{
				return m_sLogFilePath;
			}
			set
			{
				m_sLogFilePath=value;
			}
		}
		#endregion

		#region Costruttori

		/// <summary>
		/// Costruttore puntamento a file di default.
		/// </summary>
		public TxtFileLogger()
		{
				
		}

		/// <summary>
		/// Costruttore.
		/// </summary>
		/// <param name="sLogFile">Nome del file di log.</param>
		public TxtFileLogger(string sLogFile)
		{
			m_sLogFilePath=sLogFile;
			if(File.Exists(sLogFile)==false)
			{
				// Create returns an open stream, which is closed at once so the file is not kept
				// locked.
				File.Create(sLogFile).Close();
			}
		}

		#endregion

		#region Metodi

		/// <summary>
		/// Metodo per loggare le stringhe di debug.
		/// </summary>
		/// <param name="sLogMessage">Stringa da scrivere su file.</param>
		public void DebugLog( string sLogMessage )
		{}

		/// <summary>
		/// Scrive il messaggio ricevuto in ingresso su file.
		/// </summary>
		/// <param name="sLogMessage">Stringa di logging da scrivere su file.</param>
		/// <param name="oLogLevel">Livello di logging dell'evento da loggare.</param>
		public void Log(string sLogMessage,LogLevels oLogLevel)
		{
			// Locks on the instance, so outside code that locks the same logger object also blocks
			// logging.
			lock(this)
			{
				// Debug messages go to DebugLog, which writes nothing.
				if(oLogLevel==LogLevels.DebugLog)
				{
					DebugLog(sLogMessage);
				}
				else
				{		
					int iLogLevel=(int)oLogLevel;
					int iApplicationLogLevel=(int)(this.m_oApplicationLogLevel);
					// Levels with a numeric value not above the configured level are written;
					// raising the configured level therefore lets more levels through.
					if(iLogLevel<=iApplicationLogLevel)
					{
						WriteOnFile(sLogMessage,oLogLevel);
					}
				}
			}		
		}//fine Log

		/// <summary>
		/// Scrive il messaggio su file.
		/// </summary>
		/// <param name="sLogMessage">Stringa di logging da scrivere su file.</param>
		/// <param name="oLogLevel">Livello di logging dell'evento da loggare.</param>
		private void WriteOnFile(string sLogMessage,LogLevels oLogLevel)
		{
			// Each line is prefixed with the level and the local time in the current culture
			// format.
			sLogMessage=sLogMessage.Insert(0,"["+oLogLevel.ToString()+"]"+DateTime.Now.ToString()+": ");

			try
			{
				TextWriter oWriter=new StreamWriter(m_sLogFilePath,true);
				oWriter.WriteLine(sLogMessage);
				oWriter.Close();

				FileInfo oLogFile=new FileInfo(m_sLogFilePath);
				// Size is compared in KB: above 5*1024 KB the file is trimmed by length minus 2
				// MB, leaving about 2 MB. For example, 5.5 MB minus 2 MB discards about 3.5 MB of
				// the oldest lines.
				if((oLogFile.Length/1024) > MAXFILESIZE*1024)
				{
					// The int cast bounds the byte count to about 2 GB.
					this.ClearLogFile((int)(oLogFile.Length-MINFILESIZE*1024*1024));
				}
			}
			catch (Exception)			
			{
			}
		}//fine WriteOnFile


		/// <summary>
		/// Scrive il messaggio in ingresso per il logging di tipo ArgumentsLog.
		/// </summary>
		/// <param name="sLogMessage">Stringa di log.</param>
		public void ArgumentsLog(string sLogMessage)
		{
			this.Log(sLogMessage,LogLevels.VerboseLog);
		}

		/// <summary>
		/// funzione interna, per cancellare parte del file di log
		/// fà anche da resizing
		/// </summary>
		/// <param name="iTrowAwayBytes">Num.di bytes da cancellare dal file</param>
		private void ClearLogFile(int iTrowAwayBytes)
		{
			try
			{
				TextReader oReader=File.OpenText(m_sLogFilePath);

				if(File.Exists(m_sLogFilePath+".tmp")==true)
				{
					File.Delete(m_sLogFilePath+".tmp");
				}
				TextWriter oWriter=new StreamWriter(m_sLogFilePath+".tmp",true);
				
				int iByteCount=0;
				string sTheLine=null;
				
				while(iByteCount<iTrowAwayBytes)
				{
					sTheLine=oReader.ReadLine();
					if(sTheLine==null)
					{
						break;
					}
					// Counts ASCII bytes without line terminators, so somewhat more than
					// iTrowAwayBytes is discarded and slightly more than MINFILESIZE remains.
					iByteCount+=System.Text.ASCIIEncoding.ASCII.GetByteCount(sTheLine);
				}
				sTheLine=null;
				// The final ReadLine returns null and writes one extra empty line at the end of
				// the file.
				do
				{
					sTheLine=oReader.ReadLine();
					oWriter.WriteLine(sTheLine);
				}while(sTheLine!=null);

				oReader.Close();
				oWriter.Close();
				// The temporary file is moved over the log with no backup.
				File.Replace(m_sLogFilePath+".tmp",m_sLogFilePath,null);
				File.Delete(m_sLogFilePath+".tmp");
				// Called while Log already holds the lock; the lock is re-entrant, and the shrunk
				// file will not trigger another trim.
				this.Log("Log file ridotto",LogLevels.VerboseLog);
			}
			catch
			{
			}	
		}//fine ClearLogFile

		#endregion
	}//fine classe
}//fine
