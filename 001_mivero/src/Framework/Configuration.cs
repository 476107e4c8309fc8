using System;
using System.Collections.Generic;
using MiveRo.Framework.Data;

namespace MiveRo.Framework
{
    public class Configuration
    {
        private static Dictionary<string, string> m_sValues;

        /// <summary>
        /// Restituisce il valore riferito alla chiave di configurazione passata come parametro
        /// </summary>
        /// <param name="sKey">Chiave di configurazione</param>
        public static string GetValue(string sKey)
        {
            // Missing keys return an empty string rather than null, so callers can call string
            // methods on the result without a null check.
            if (m_sValues.ContainsKey(sKey))
            {
                return m_sValues[sKey];
            }
            else return string.Empty;
        }
        /// <summary>
        /// Imposta la chiave di configurazione con il valore passato come parametro
        /// </summary>
        /// <param name="sKey">chiave di configurazione</param>
        /// <param name="sValue">Valore da impostare sulla chiave.</param>
        public static void SetValue(string sKey, string sValue)
        {
            // The dictionary is static and shared by the whole process, with no locking.
            m_sValues[sKey] = sValue;
        }

        static Configuration()
        {
            m_sValues = new Dictionary<string, string>();
            // Optimistic concurrency checking is on by default until it is configured otherwise.
            SetValue(Constants.OptimisticConcurrency, "On");
        }
        public static DbFormatter GetFormatter()
        {
            return DbProivderExtender.CreateFormatter(System.Data.Common.DbProviderFactories.GetFactory(GetValue(Constants.DbProvider)));
        }

        /// <summary>
        /// Indica se il framework deve lanciare eccezioni di tipo optimistic concurrency al verificarsi della condizione,
        /// Il valore impiegato da questa property deriva dal valore attualmente associato alla chiave di configurazione OptimisticConcurrency.
        /// Se il valore è On, TRUE, Active, oppure uguale a 1, il framework verificherà la concorrenza
        /// </summary>
        public static bool RaiseConcurrencyException
        {
            get
            {
                // The comparison ignores case and surrounding whitespace; any other value,
                // including an empty one, means false.
                if (Configuration.GetValue(Constants.OptimisticConcurrency).ToUpper().Trim() == "ON"
                    || Configuration.GetValue(Constants.OptimisticConcurrency).ToUpper().Trim() == "TRUE"
                    || Configuration.GetValue(Constants.OptimisticConcurrency).ToUpper().Trim() == "ACTIVE"
                    || Configuration.GetValue(Constants.OptimisticConcurrency).ToUpper().Trim() == "1")
                {
                    return true;
                }
                return false;
            }
        }
    }
    // Generic Delegates
    public delegate void Action();
    public delegate T Func<T>();
}
