/*
 * Wraps a single business entity that an EntityConnector loads on demand, keeping this view
 * model's Model and the connector's Value in step. Reading a field through the indexer, or calling
 * SetEntity or ResetEntity, loads the connector first. When loading finishes, the Loaded handler
 * adopts the value as Model and raises this view model's Loaded, and Loading is passed on with its
 * cancel argument. Assigning Connector moves these subscriptions to the new connector.
 */
using System;
using System.ComponentModel;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Windows.ViewModels
{
    public class EntityConnectorViewModel<T> : BaseEntityViewModel<T>, IConnector where T : BusinessEntity
    {
        protected bool m_bAutoSet = false;
        public bool AutoSet
        {
            get { return m_bAutoSet; }
            set { m_bAutoSet = value; }
        }

        #region Event Handlers

        /// <summary>
        /// The connector's own CancelEventArgs is passed on, so a Cancel set by a subscriber lands
        /// on the object the connector raised.
        /// </summary>
        private void m_oEntityConnector_Loading(object sender, CancelEventArgs e)
        {
            if (m_oLoading != null)
                m_oLoading(this, e);
        }

        /// <summary>
        /// A load that ends with a null Value changes nothing and raises no Loaded event.
        /// </summary>
        private void m_oEntityConnector_Loaded(object sender, EventArgs e)
        {
            if (m_oEntityConnector.Value != null)
            {
                Model = m_oEntityConnector.Value;

                if (m_oLoaded != null)
                    m_oLoaded(this, e);
            }
        }

        #endregion /Event Handlers

        #region Properties

        /// <summary>
        /// The getter picks up a loaded value only while Model is still null. The setter pushes a
        /// value to the connector only when it differs by !=, so assigning the connector's own
        /// value, as the Loaded handler does, leaves the connector alone.
        /// </summary>
        public override T Model
        {
            get
            {
                if (m_oEntityConnector != null && m_oEntityConnector.IsLoaded() && base.Model == null)
                    base.Model = m_oEntityConnector.Value;
                return base.Model;
            }
            set
            {
                base.Model = value;
                if (m_oEntityConnector != null && m_oEntityConnector.Value != value)
                    m_oEntityConnector.Value = value;
            }
        }

        public override object this[string sKey]
        {
            get
            {
                if (m_oEntityConnector != null && !m_oEntityConnector.IsLoaded())
                    m_oEntityConnector.Load();
                return base[sKey];
            }
            set
            {
                base[sKey] = value;
            }
        }

        public EntityConnector<T> Connector
        {
            get
            {
                return m_oEntityConnector;
            }
            // Unsubscribes from the old connector before replacing it, and adopts an already
            // loaded value before subscribing, so the handlers only see later loads.
            set
            {
                if (m_oEntityConnector != null)
                {
                    m_oEntityConnector.Loading -= new EventHandler<CancelEventArgs>(m_oEntityConnector_Loading);
                    m_oEntityConnector.Loaded -= new EventHandler(m_oEntityConnector_Loaded);
                }

                m_oEntityConnector = value;

                if (m_oEntityConnector != null && m_oEntityConnector.IsLoaded())
                    this.Model = m_oEntityConnector.Value;

                if (m_oEntityConnector != null)
                {
                    m_oEntityConnector.Loading += new EventHandler<CancelEventArgs>(m_oEntityConnector_Loading);
                    m_oEntityConnector.Loaded += new EventHandler(m_oEntityConnector_Loaded);
                }
            }
        }

        #endregion /Properties

        private EntityConnector<T> m_oEntityConnector;

        #region Methods

        public override void GetEntity()
        {
            base.GetEntity();
        }

        /// <summary>
        /// Requires Connector to be set, because unlike IsLoaded and Load this dereferences the
        /// connector without a null check.
        /// </summary>
        public override void SetEntity()
        {
            if (!m_oEntityConnector.IsLoaded())
                m_oEntityConnector.Load();
            base.SetEntity();
        }

        /// <summary>
        /// Has the same precondition as SetEntity: Connector must be set.
        /// </summary>
        public override void ResetEntity()
        {
            if (!m_oEntityConnector.IsLoaded())
                m_oEntityConnector.Load();
            base.ResetEntity();
        }

        /// <summary>
        /// IsLoaded and Load both tolerate a missing connector: IsLoaded reports false and Load
        /// does nothing.
        /// </summary>
        public bool IsLoaded()
        {
            return m_oEntityConnector != null && m_oEntityConnector.IsLoaded();
        }

        public void Load()
        {
            if (m_oEntityConnector != null)
                m_oEntityConnector.Load();
        }

        #endregion /Methods

        #region Events

        private EventHandler m_oLoaded;
        public event EventHandler Loaded
        {
            add { m_oLoaded += value; }
            remove { m_oLoaded -= value; }
        }

        private EventHandler<CancelEventArgs> m_oLoading;
        public event EventHandler<CancelEventArgs> Loading
        {
            add { m_oLoading += value; }
            remove { m_oLoading -= value; }
        }

        #endregion /Events
    }
}
