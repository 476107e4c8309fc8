using System.Collections.Generic;
using System.Data.Common;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Interfaces
{
    /// <summary>
    /// Interfaccia di base di un DataHandler di entità.
    /// </summary>
    public interface IDataEntityHandler : IEntityHandler
    {
        /// <summary>
        /// Crea un record nella sorgente dati corrispondente alla BusinessEntity verso cui l'handler è supportivo.
        /// </summary>
        void Create(DbCommand oCommand, BusinessEntity oEntity);
        /// <summary>
        /// Delete a record corresponding to the BusinessEntity passed as parameter and supported by current IDataHandler.
        /// </summary>
        void Delete(DbCommand oCommand, BusinessEntity oEntity);
        /// <summary>
        /// Get a collection of business items associated to the BusinessEntity which the IDataHandler is designed for.
        /// </summary>
        List<IdBusinessItem> GetBusinessItems(DbCommand oCommand, params RecordKey[] aKeys);

        /// <summary>
        /// Get a collection of business items associated to the BusinessEntity which the IDataHandler is designed for.
        /// </summary>
        List<IdBusinessItem> GetBusinessItems();

        /// <summary>
        /// Get a collection of business items associated to the BusinessEntity which the IDataHandler is designed for,
        /// which aren't assocated to a certain record denoted by the input BusinessEntity's key.
        /// </summary>
        List<IdBusinessItem> GetBusinessItems(BusinessEntity oFilterEntity);

        /// <summary>
        /// Legge un record della tabella di DB corrispondente all'IDataHandler, identificato dalle chiavi del BusinessEntity generico passatogli, e mappa il record su un oggetto BusinessEntity.
        /// </summary>
        /// <returns>L'oggetto BusinessEntity che incapsula dati del record cercato sulla tabella di DB.</returns>
        T Read<T>(params RecordKey[] aKeys) where T : BusinessEntity;
        /// <summary>
        /// Legge un record della tabella di DB corrispondente all'IDataHandler, identificato dalle chiavi del BusinessEntity generico passatogli, e mappa il record su un oggetto BusinessEntity.
        /// </summary>
        /// <returns>L'oggetto BusinessEntity che incapsula dati del record cercato sulla tabella di DB.</returns>
        bool Read(DbCommand oCommand, BusinessEntity oEntity, params RecordKey[] aKeys);

        /// <summary>
        /// Legge un record della tabella di DB corrispondente all'IDataHandler, identificato dalle chiavi del BusinessEntity generico passatogli, e mappa il record su un oggetto BusinessEntity.
        /// </summary>
        /// <returns>L'oggetto BusinessEntity che incapsula dati del record cercato sulla tabella di DB.</returns>
        bool Read(BusinessEntity oEntity, params RecordKey[] aKeys);

        /// <summary>
        /// Aggiorna i dati corrispondenti a un Record del database relativo all'IDataHandler con i dati del BusinessEntity generico passatogli.
        /// </summary>
        void Update(DbCommand oCommand, BusinessEntity oEntity);
    }
}
