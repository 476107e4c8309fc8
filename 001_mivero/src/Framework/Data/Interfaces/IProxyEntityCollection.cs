/*
 * Holder for a BusinessEntityCollection of T tied to a Parent entity, requested by record keys and
 * relation name, raising events when entities are added or removed or the list changes.
 */
using System;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Interfaces
{
    public interface IProxyEntityCollection<T> where T : BusinessEntity
	{
        BusinessEntity Parent { get; set; }

        event EventHandler<BusinessEntityCollectionEventArgs> EntityAdded;
        event EventHandler<BusinessEntityCollectionEventArgs> EntityRemoved;
        event EventHandler ListModified;

		void RequestData(RecordKey[] aKeys, string sRelationName);
		void RequestData(RecordKey[] aKeys, string sRelationName, bool bForceLoading);

		BusinessEntityCollection Value { get; set; }
		bool Loaded { get; }
	}
}
