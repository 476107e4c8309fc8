/*
 * Builds the SQL Server objects used by the inherited DBLogger: a SqlConnection, an insert command
 * with message, level and timestamp parameters, and a read command filtered by level and a date
 * range. The constructor creates them right after the base constructor, and no command text or
 * connection string is set here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MiveRo.Framework.Data.Providers;
using MiveRo.Framework.Data.Metadata;

namespace mivero.Logger
{
  /// <summary>
  /// Classe specifica di logger per sql server basata sulla classe parent DbLogger
  /// </summary>
  public class SQLDbLogger : DBLogger
  {
    /// <summary>
    /// Costruttore di default
    /// </summary>
    public SQLDbLogger() : base()
    {
      // The connection is created first, and InitializeCommands runs last, after the insert and
      // read command objects exist.
      InitializeComponents();
      InitializeInsertComponents();
      InitializeDeleteComponents();
      InitializeSelectComponents();
      InitializeCommands();
    }

    /// <summary>
    /// Inizializza la connessione
    /// </summary>
    private void InitializeComponents()
    {
      // Connection 
      m_oDbConnection = new SqlConnection();
    }
    private void InitializeInsertComponents()
    {
      // Insert command 
      m_oInsertCommand = new SqlCommand();
      ((SqlCommand)m_oInsertCommand).Parameters.Add("@Message", System.Data.SqlDbType.VarChar);
      ((SqlCommand)m_oInsertCommand).Parameters.Add("@LogLevel", System.Data.SqlDbType.Int);
      ((SqlCommand)m_oInsertCommand).Parameters.Add("@LogDateTime", System.Data.SqlDbType.DateTime);
    }
    /// <summary>
    /// Creates nothing, so this class builds no delete command.
    /// </summary>
    private void InitializeDeleteComponents()
    {
    }

    private void InitializeSelectComponents()
    {
      // Select Command 
      m_oReadCommand = new SqlCommand();
      ((SqlCommand)m_oReadCommand).Parameters.Add("@LogLevel", System.Data.SqlDbType.Int);
      ((SqlCommand)m_oReadCommand).Parameters.Add("@DateFrom", System.Data.SqlDbType.DateTime);
      ((SqlCommand)m_oReadCommand).Parameters.Add("@DateTo", System.Data.SqlDbType.DateTime);
   }
  }
}
