using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.Common;

using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Interfaces;
using mivero.Logger;


namespace MiveRo.Framework.Data.Providers
{
    /// <summary>
    /// Provider che implementa l'interfaccia IDataProvider per connettersi
    /// a database SQLSERVER
    /// </summary>
    public class SQLDataProvider : DbDataProvider
    {
        #region Costruttori

        /// <summary>
        /// Costruttore per la classe
        /// </summary>
        public SQLDataProvider()
            : base()
        {
            /// instanza del command
            m_oInputDbCommand = new SqlCommand();
            
            /// instanzia connection
            m_oInputDbConnection = new SqlConnection();
        }

        #endregion
    }
}
