/*
 * Signature for CollectionChanged handlers, receiving the sender and change description.
 */
namespace System.Collections.Specialized
{
	public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
