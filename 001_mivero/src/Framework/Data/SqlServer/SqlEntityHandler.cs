using System.Data.SqlClient;
using System.ComponentModel;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Data.Interfaces;

namespace MiveRo.Framework.Data.SqlServer
{
    /// <summary>
    /// The SQL Server handler; it adds nothing to the base, and all command building and saving
    /// comes from DbEntityHandler&lt;T&gt; with the configured provider.
    /// </summary>
    public class SqlEntityHandler<T> : DbEntityHandler<T> where T : BusinessEntity
    {
        #region Constructors

        /// <summary>
        /// Creates a new object of SQLEntityWrapper type
        /// </summary>
        public SqlEntityHandler()
            : base()
        {
        }

        /// <summary>
        /// Creates a new object of SQLEntityWrapper type using the context coming from a container
        /// </summary>
        /// <param name="container">Containing context</param>
        public SqlEntityHandler(IContainer container)
            : base(container)
        {
        }

        #endregion
    }
}
