/*
 * Holder for one entity of type T, requested by record keys and exposed through Value once Loaded.
 */
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Interfaces
{
    public interface IProxyEntity<T> where T : BusinessEntity
    {
        void RequestData(RecordKey[] aKeys);
        void RequestData(RecordKey[] aKeys, bool bForceLoading);

        T Value { get; set; }

        bool Loaded { get; }
    }
}
