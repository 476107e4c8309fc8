using System;
using System.Collections.Generic;
using System.ComponentModel;
using mivero.Logger;
using MiveRo.Framework.Business;
using MiveRo.Framework.Data.Interfaces;

namespace MiveRo.Framework.Data
{
    /// <summary>
    /// Classe base di tutti i DataHandler di entità: componente con un logger e un registro globale degli handler.
    /// I metodi CRUD sono implementati dalle classi derivate.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class EntityHandler : Component, IEntityHandler
    {
        #region "Members"

        /// <summary>
        /// Registro globale degli handler, indicizzato per FullName del tipo di entità gestito (o per nome di schema).
        /// </summary>
        public static Dictionary<string, IEntityHandler> EntityHandlers = new Dictionary<string, IEntityHandler>();

        /// <summary>
        /// Logger dell'handler; null se non impostato.
        /// </summary>
        protected ILogger m_oLogger;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the EntityHandler class.
        /// </summary>
        public EntityHandler()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the EntityHandler class; the derived class adds itself to the container.
        /// </summary>
        public EntityHandler(IContainer container)
            : this()
        {
        }

        #endregion

        #region "Proprietà"

        /// <summary>
        /// Logger dell'handler.
        /// </summary>
        public virtual ILogger Logger
        {
            get
            {
                return m_oLogger;
            }
            set
            {
                m_oLogger = value;
            }
        }

        #endregion

        #region "IEntityHandler"

        /// <summary>
        /// Crea una nuova entità gestita dall'handler; a questo livello non c'è un tipo gestito e ritorna null.
        /// </summary>
        public virtual BusinessEntity NewObject()
        {
            return null;
        }

        /// <summary>
        /// Legge il record identificato dalle chiavi nell'entità passata; a questo livello non legge nulla e ritorna false.
        /// </summary>
        public virtual bool Read(BusinessEntity oEntity, params RecordKey[] aKeys)
        {
            return false;
        }

        /// <summary>
        /// Legge il record identificato dalle chiavi in una nuova entità (<see cref="NewObject"/>); null se non trovato.
        /// </summary>
        public virtual BusinessEntity Read(params RecordKey[] aKeys)
        {
            BusinessEntity oEntity = NewObject();
            if (oEntity != null && Read(oEntity, aKeys))
            {
                return oEntity;
            }
            return null;
        }

        /// <summary>
        /// Crea il record dell'entità; da implementare nelle classi derivate.
        /// </summary>
        public virtual void Create(BusinessEntity oEntity)
        {
            throw new NotSupportedException(GetType().FullName + ".Create");
        }

        /// <summary>
        /// Aggiorna il record dell'entità; da implementare nelle classi derivate.
        /// </summary>
        public virtual void Update(BusinessEntity oEntity)
        {
            throw new NotSupportedException(GetType().FullName + ".Update");
        }

        /// <summary>
        /// Cancella il record dell'entità; da implementare nelle classi derivate.
        /// </summary>
        public virtual void Delete(BusinessEntity oEntity)
        {
            throw new NotSupportedException(GetType().FullName + ".Delete");
        }

        #endregion
    }
}
