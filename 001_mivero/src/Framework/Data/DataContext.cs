/*
 * Acts as a central registry for data access: it hands out one entity handler and one entity
 * source per business-entity type, keyed by the type's full name, and creates and configures each
 * on first request. Inside a web request these dictionaries live in the user's session; otherwise
 * they live in static fields shared by the process. Handlers get a connection from the provider
 * factory named in configuration, plus a connection string resolved from settings or, failing
 * that, from the configured connection-strings section. ChangeConnectionString later pushes a new
 * string to every registered DataEntityHandler. Identity maps are kept per type in a static
 * dictionary, whether or not a session exists.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Collections.Generic;
using System.Web;
using MiveRo.Framework.Data.Interfaces;
using MiveRo.Framework.Data.Handlers;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data
{
    public static class DataContext
    {
        #region Metadata Handlers collection
        /// <summary>
        /// Under an HTTP context the dictionary is created lazily in the session, so each session
        /// has its own handlers; without a context, the static s_aoEntityHandlers is returned.
        /// </summary>
        public static Dictionary<string, IEntityHandler> EntityHandlers
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    if (HttpContext.Current.Session["EntityHandlers"] == null)
                        HttpContext.Current.Session["EntityHandlers"] = new Dictionary<string, IEntityHandler>();
                    
                    return (Dictionary<string,IEntityHandler>)HttpContext.Current.Session["EntityHandlers"];
                }
                else
                    return s_aoEntityHandlers;
            }
        }

        #endregion
        #region Metodi pubblici / Custom Handler settings

        public static DbProviderFactory ProviderFactory
        {
            get 
            {
                // The factory is looked up from the configured provider name on every access;
                // nothing is cached here.
                return DbProviderFactories.GetFactory(Configuration.GetValue(Constants.DbProvider));
            }
        }

        /// <summary>
        /// Stores the new string in configuration first, so handlers registered afterwards pick it
        /// up through GetConnectionString. It then walks the current handler dictionary; only
        /// DataEntityHandler entries are updated, and an open connection is closed before its
        /// string is replaced.
        /// </summary>
        public static void ChangeConnectionString(string sConnectionString)
        {
            // Aggiorno i settings di configurazione
            Configuration.SetValue(Constants.ConnectionString, sConnectionString);
            // Aggiorno le connessioni di tutti gli handlers
            foreach (string sEntityKey in EntityHandlers.Keys)
            {
                DataEntityHandler oDataEntityHandler = EntityHandlers[sEntityKey] as DataEntityHandler;
                if(oDataEntityHandler != null)
                {
                    if (oDataEntityHandler.Connection.State == ConnectionState.Open)
                        oDataEntityHandler.CloseConnection();
                    oDataEntityHandler.SetConnectionString(sConnectionString);
                }
            }
            
            
        }

        /// <summary>
        /// Resolution order: first the connection-string setting itself; if that is empty, the
        /// setting that names an entry, looked up in WebConfigurationManager under HTTP and in
        /// ConfigurationManager otherwise. Returns the original empty or null setting value when
        /// neither source yields a string.
        /// </summary>
        public static string GetConnectionString()
        {
            string sConnectionString = Configuration.GetValue(Constants.ConnectionString);
            if (string.IsNullOrEmpty(sConnectionString))
            {
                // Se non trovo una stringa di connessione nei settings provo a leggere dai connection strings
                string sConnectionStringName = Configuration.GetValue(Constants.ConnectionStringName);
                if (string.IsNullOrEmpty(sConnectionStringName) == false)
                {
                    if (HttpContext.Current != null)
                    {
                        if (System.Web.Configuration.WebConfigurationManager.ConnectionStrings[sConnectionStringName] != null)
                            sConnectionString = System.Web.Configuration.WebConfigurationManager.ConnectionStrings[sConnectionStringName].ConnectionString;
                    }
                    else
                    {
                        if (System.Configuration.ConfigurationManager.ConnectionStrings[sConnectionStringName] != null)
                            sConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings[sConnectionStringName].ConnectionString;
                    }
                }
            }
            return sConnectionString;
        }

        /// <summary>
        /// Each registration gives the handler a fresh connection from the provider factory and
        /// overwrites any handler already stored for T. When no connection string resolves, the
        /// connection is left without one.
        /// </summary>
        public static void RegisterHandler<T>(DbEntityHandler<T> oHandler) where T : BusinessEntity
        {
            if (oHandler == null)
                throw new ArgumentNullException("Handler");

            oHandler.Connection = DataContext.ProviderFactory.CreateConnection();
            string sConnectionString = DataContext.GetConnectionString();
            if (string.IsNullOrEmpty(sConnectionString) == false)
                oHandler.SetConnectionString(sConnectionString);

            EntityHandlers[typeof(T).FullName] = oHandler;
        }

        /// <summary>
        /// Creates and registers a handler on the first request for T, so later calls in the same
        /// session, or the same process outside HTTP, return that same instance.
        /// </summary>
        public static DbEntityHandler<T> GetHandler<T>() where T : BusinessEntity
        {
            if (EntityHandlers.ContainsKey(typeof(T).FullName) == false)
            {
                DbEntityHandler<T> oDbEntityHandler = DbProivderExtender.CreateHandler<T>(DataContext.ProviderFactory);
                RegisterHandler<T>(oDbEntityHandler);
            }
            return (EntityHandlers[typeof(T).FullName] as DbEntityHandler<T>);
        }

        /// <summary>
        /// Makes one parameter per public property of oObject, named after the property and holding
        /// its current value; e.g. new { Id = 5, Name = "x" } gives parameters Id = 5 and Name =
        /// "x".
        /// </summary>
        public static DataParameter[] ConvertToParameters(object oObject)
        {
            if (oObject == null)
                throw new ArgumentNullException("Filters");

            Type oType = oObject.GetType();
            PropertyInfo[] oProperties = oType.GetProperties();
            DataParameter[] arParameters = new DataParameter[oProperties.Length];

            for (int i = 0; i < oProperties.Length; i++)
            {
                arParameters[i] = new DataParameter();
                arParameters[i].ColumnName = oProperties[i].Name;
                arParameters[i].Value = oProperties[i].GetValue(oObject, null);
            }

            return arParameters;
        }
        #endregion
        #region Metodi interni

        #region EntitySources

        public static Dictionary<string, EntitySource> Sources
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    if (HttpContext.Current.Session["DataContext.Sources"] == null)
                        HttpContext.Current.Session["DataContext.Sources"] = new Dictionary<string, EntitySource>();

                    return (Dictionary<string, EntitySource>)HttpContext.Current.Session["DataContext.Sources"];
                }
                else
                    return s_oSources;
            }
        }

        /// <summary>
        /// The source is created on first request. Its Schema is then filled from the configured
        /// schema only while it is empty, so a schema already set on the source is kept.
        /// </summary>
        internal static EntitySource GetEntitySource<T>() where T : BusinessEntity
        {
            if (Sources.ContainsKey(typeof(T).FullName) == false)
            {
                Sources[typeof(T).FullName] = DbProivderExtender.CreateEntitySource<T>(ProviderFactory);                
            }
            if (string.IsNullOrEmpty(Sources[typeof(T).FullName].Schema) && !string.IsNullOrEmpty(Configuration.GetValue(Constants.Schema)))
                Sources[typeof(T).FullName].Schema = Configuration.GetValue(Constants.Schema);
            
            return Sources[typeof(T).FullName];
        }

        #endregion

        #region Identity Maps
        
        /// <summary>
        /// Returns null unless UniqueInstance mode is currently set for T.
        /// </summary>
        public static IIdentityMap<T> GetIdentityMap<T>() where T : BusinessEntity
        {
            if (s_oIdentityMaps.ContainsKey(typeof(T).FullName))
                return s_oIdentityMaps[typeof(T).FullName] as IIdentityMap<T>;
            return null;
        }

        /// <summary>
        /// UniqueInstance always installs a new WeakIdentityMap, dropping any map already held for
        /// T. None and unrecognised values remove the entry, and Cache throws.
        /// </summary>
        public static void SetIdentityMode<T>(IdentityModes eMode) where T : BusinessEntity
        {
            var sEntityTypeName = typeof(T).FullName;
            switch (eMode)
            {
                case IdentityModes.None:
                    if (s_oIdentityMaps.ContainsKey(sEntityTypeName))
                        s_oIdentityMaps.Remove(sEntityTypeName);
                    break;

                case IdentityModes.UniqueInstance:
                    s_oIdentityMaps[sEntityTypeName] = new WeakIdentityMap<T>();
                    break;

                case IdentityModes.Cache:
                    throw new Exception("Unsupported");

                default:
                    if (s_oIdentityMaps.ContainsKey(sEntityTypeName))
                        s_oIdentityMaps.Remove(sEntityTypeName);
                    break;
            }
        }

        #endregion

        #endregion
        #region Dati

        private static readonly Dictionary<string, IEntityHandler> s_aoEntityHandlers = new Dictionary<string,IEntityHandler>();
        private static Dictionary<string, EntitySource> s_oSources = new Dictionary<string, EntitySource>();
        /// <summary>
        /// Unlike handlers and sources, this dictionary is not session-scoped, so identity modes
        /// apply to the whole process.
        /// </summary>
        private static Dictionary<string, object> s_oIdentityMaps = new Dictionary<string, object>();
        #endregion
    }

}
