/*
 * Holder for a BusinessEntityCollection tied to a Parent, with add, remove and list-change events;
 * unlike IProxyEntityCollection, RequestData takes a method name instead of a relation name.
 */
using System;
using MiveRo.Framework.Business;

namespace MiveRo.Framework.Data.Interfaces
{
    public interface IProxyEntityCollectionOld<T> where T : BusinessEntity
	{
        BusinessEntity Parent { get; set; }

        event EventHandler<BusinessEntityCollectionEventArgs> EntityAdded;
        event EventHandler<BusinessEntityCollectionEventArgs> EntityRemoved;
        event EventHandler ListModified;

		void RequestData(RecordKey[] aKeys, string sMethodName);
		void RequestData(RecordKey[] aKeys, string sMethodName, bool bForceLoading);

		BusinessEntityCollection Value { get; set; }

		bool Loaded { get; }
	}
}
