using System;
using MiveRo.Framework.Data;
using MiveRo.Framework.Data.Code;

namespace MiveRo.Framework.Business
{
    /// <summary>
    /// Classe generica per la gestione dei legami (relazioni) fra entità di business
    /// </summary>
    /// <remarks>
    /// Il connector che incapsula funzionalità di lazy load
    /// </remarks>
    public class EntityConnector<T> : Connector<T> where T : BusinessEntity
    {
        /// <summary>
        /// valore memorizzato dal connector
        /// </summary>
        protected T m_oValue;

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="oContainer">entità padre del connector</param>
        public EntityConnector(BusinessEntity oContainer) : base(oContainer) { }

        /// <summary>
        /// Operatore di cast implicito fra connector e valore
        /// </summary>
        /// <param name="oConnector">connector</param>
        public static implicit operator T(EntityConnector<T> oConnector)
        {
            // The implicit cast reads Value, so converting a connector can trigger a database
            // load; a null connector throws NullReferenceException.
            return oConnector.Value;
        }
        
        /// <summary>
        /// Property di get/set del valore per cui attiva l'eventuale lazy load
        /// </summary>
        public T Value
        {
            get
            {
                if (!IsLoaded())
                {
                    Load();
                }
                return m_oValue;
            }
            set
            {
                // The container is marked modified only when a value was already loaded; the first
                // assignment on an unloaded connector counts as initialization and does not mark
                // it dirty.
                if (IsLoaded())
                {
                    m_oContainer.Modify();
                }
                // The connector is flagged loaded before storing the value, so later reads return
                // it instead of loading from the database.
                SetLoaded();
                m_oValue = value;
            }
        }
    }

    /// <summary>
    /// Classe per la gestione dei legami uno a molti
    /// </summary>
    [Serializable]
    public class ChildConnector<T> : EntityConnector<T> where T : BusinessEntity
    {
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="oContainer">entità padre</param>
        public ChildConnector(BusinessEntity oContainer) : base(oContainer) { }
        
        /// <summary>
        /// Override del metodo di Load predisposto per la gestione dei legami uno a molti
        /// </summary>
        public override void Load()
        {
            // When OnLoading returns true the load is skipped and the connector stays unloaded, so
            // the next read of Value tries again.
            if (OnLoading())
            {
                return;
            }
            try
            {
                // Without a Connection the value is left as is, yet the connector is still marked
                // loaded, so no load is attempted later.
                if (Connection != null)
                {
                    Repository<T> oRepository = new Repository<T>();
                    DataParameter[] arrParameters = this.Connection.GetParameters(m_oContainer);
                    // Only the first matching row is kept, even for a one-to-many link; no match
                    // leaves the value null.
                    BusinessEntity obj = (BusinessEntity)oRepository.SelectFirst(arrParameters);
                    if (obj != null)
                    {
                        m_oValue = obj as T;
                    }
                    else
                    {
                        m_oValue = null;
                    }
                }
                SetLoaded();
                OnLoaded();
            }
            catch (Exception ex)
            {
                // On failure the value is cleared and the error only logged; SetLoaded is not
                // reached, so every later read of Value retries the load.
                m_oValue = null;
                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.BusinessLayer, mivero.Logger.SeverityLevels.Exception
                    , "Error performing lazy load: " + ex.ToString(), null, new string[] {"Controllare l'entity handler"});
            }
        }
    }
}
