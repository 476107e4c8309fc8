using System;

namespace mivero.Logger
{
	/// <summary>
	/// Logger diagnostico che inoltra i messaggi al <c>LogListener</c> con il livello corrispondente alla severità.
	/// </summary>
	public class VSDiagnosticLogger : IDiagnosticLogger
	{
		/// <summary>
		/// Istanza unica del logger diagnostico.
		/// </summary>
		public static VSDiagnosticLogger Diagnostic = new VSDiagnosticLogger();
		

		/// <summary>
		/// The private constructor means Diagnostic is the only instance.
		/// </summary>
		private VSDiagnosticLogger()
		{
		}

		/// <summary>
		/// Invia records per Streamer di messaggi diagnostici.
		/// </summary>
		/// <param name="oLayer">Livello dell'applicazione dal quale provengono messaggi.</param>
		/// <param name="oSeverity">Servertà del messaggio diagnostico.</param>
		/// <param name="sMessage">Messaggio da inviare al Logger.</param>
		/// <param name="oTag">Tag per il messaggio.</param>
		/// <param name="asSuggestions">Suggerimenti da inviare al Logger.</param>
		public void DiagnosticLog(
			ApplicationLayers oLayer,
			SeverityLevels oSeverity,
			string sMessage,
			object oTag = null,
			params string[] asSuggestions)
		{
			// Each suggestion is followed by " ; ". Example: {"a","b"} becomes "a ; b ; ".
			string dati = "";

			if (asSuggestions != null)
			{
				for (int j = 0; j < asSuggestions.Length; j++)
				{
					string currs = asSuggestions[j];
					dati += currs;
					dati += " ; ";
				}
			}

			// Any severity not listed below is logged at FrameworkLog.
			LogLevels oLogLevel = LogLevels.FrameworkLog;

			switch (oSeverity)
			{
				case SeverityLevels.Info : 
                    oLogLevel = LogLevels.FrameworkLog; break;

				case SeverityLevels.Warning :
                    oLogLevel = LogLevels.WarningLog; break;

				case SeverityLevels.Exception :
                    oLogLevel = LogLevels.CriticalLog; break;
			}

			// The separating space is appended even when there are no suggestions.
			LogListener.Log(sMessage + " " + dati, oLogLevel);
		}
	}
}
