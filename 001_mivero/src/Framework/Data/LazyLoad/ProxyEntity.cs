/*
 * Holds a lazily loaded entity of type T. The value stays null until it is assigned, or until
 * RequestData reads it through the EntityHandler registered under T's full name.
 */
using System;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Interfaces;

namespace MiveRo.Framework.Data.LazyLoad
{
    public class ProxyEntity<T> : IProxyEntity<T> where T : BusinessEntity
    {
        bool m_bLoaded;
        T m_oEntity;

        public ProxyEntity()
        {
            m_bLoaded = false;
            m_oEntity = null;

        }

        public bool Loaded
        {
            get { return m_bLoaded; }
        }

        public T Value
        {
            get 
            {
                if (m_bLoaded)
                {
                    return m_oEntity;
                }
                else
                {
                    return null;
                }
            }
            // Assigning marks the proxy loaded even when the value is null, so RequestData will
            // not read again unless forced.
            set 
            {
                m_bLoaded = true;
                m_oEntity = value;
            }
        }



        /// <summary>
        /// With no handler registered for T, nothing changes. A read that throws is logged, and the
        /// finally block clears the entity only if the proxy is still unloaded, so a failed forced
        /// reload keeps the earlier value. A result of another type becomes null through the as
        /// cast but still counts as loaded.
        /// </summary>
        public void RequestData(RecordKey[] aKeys, bool bForceLoading)
        {
            if (m_bLoaded && !bForceLoading) return;
            try
            {
                if (EntityHandler.EntityHandlers.ContainsKey(typeof(T).FullName))
                {
                    BusinessEntity oEntity = EntityHandler.EntityHandlers[typeof(T).FullName].Read(aKeys);
                    m_oEntity = oEntity as T;
                    m_bLoaded = true;
                }
            }
            catch (Exception exc)
            {
                exc.RepleaseIfDebug();

                mivero.Logger.VSDiagnosticLogger.Diagnostic.DiagnosticLog(mivero.Logger.ApplicationLayers.BusinessLayer,
                     mivero.Logger.SeverityLevels.Exception,
                     "Error performing lazy load: " + exc.ToString(), null, "Controllare l'entity handler");

            }
            finally
            {
                if (!m_bLoaded)
                {
                    m_oEntity = null;
                }
            }
        }

        public void RequestData(RecordKey[] aKeys)
        {
            RequestData(aKeys, false);
        }

        
    }
}
