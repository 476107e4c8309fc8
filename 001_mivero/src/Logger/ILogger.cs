using System;

namespace mivero.Logger
{
	/// <summary>
	/// Messages are written only when their level passes ApplicationLogLevel.
	/// </summary>
	public interface ILogger
	{
	  LogLevels ApplicationLogLevel {get; set;}

	  /// <summary>
	  /// Base method for loggin. All behaviours are based upon this method
	  /// with the await it without ApplicationLog as first parameter.
	  /// Can be used to log ever, telling to log just the messages that are of
	  /// a greater log level than the one set during application development
	  /// </summary>
	  /// <param name="sLogMessage">The message we want to log</param>
	  void DebugLog(string sLogMessage);

	  /// <summary>
	  /// Writes the message at the given level, filtered against ApplicationLogLevel.
	  /// </summary>
	  void Log(string sLogMessage, LogLevels oLogLevel);

	  /// <summary>
	  /// Perform a log of the sequence tag of a Command parameters collection.
	  /// </summary>
	  /// <param name="sLogMessage">The preamble message to be logged as first</param>
	  void ArgumentsLog(string sLogMessage);
	}
}
