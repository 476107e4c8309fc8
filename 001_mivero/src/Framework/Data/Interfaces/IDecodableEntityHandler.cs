using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Interfaces
{
    /// <summary>
    /// Defines a DataHandler who can decode BusinessEntity object on its own.
    /// </summary>
    public interface IDecodableEntityHandler
    {
        /// <summary>
        /// Decode a BusinessEntity object which match with query related by a DataHandler.
        /// </summary>
        BusinessEntity DecodeEntity (params RecordKey [] aoKeys);
    }
}
