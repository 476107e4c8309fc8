using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Interfaces
{
    /// <summary>
    /// Interfaccia di base di un DataHandler di entità.
    /// </summary>
    public interface IEntityHandler
    {
        /// <summary>
        /// Crea un record nella sorgente dati corrispondente alla BusinessEntity verso cui l'handler è supportivo.
        /// </summary>
        void Create(BusinessEntity oEntity);
        /// <summary>
        /// Delete a record corresponding to the BusinessEntity passed as parameter and supported by current IDataHandler.
        /// </summary>
        void Delete(BusinessEntity oEntity);
        /// <summary>
        /// Inizializza una nuova entità utilizzabile come buffer per l'inserimento tramite l' IDataHandler.
        /// </summary>
        /// <returns>La nuova entità instanziata.</returns>
        BusinessEntity NewObject();
        /// <summary>
        /// Legge un record della tabella di DB corrispondente all'IDataHandler, identificato dalle chiavi del BusinessEntity generico passatogli, e mappa il record su un oggetto BusinessEntity.
        /// </summary>
        /// <returns>L'oggetto BusinessEntity che incapsula dati del record cercato sulla tabella di DB.</returns>
        BusinessEntity Read(params RecordKey[] aKeys);
        /// <summary>
        /// Aggiorna i dati corrispondenti a un Record del database relativo all'IDataHandler con i dati del BusinessEntity generico passatogli.
        /// </summary>
        void Update(BusinessEntity oEntity);
    }
}
