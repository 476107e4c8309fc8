/*
 * Lists the kinds of collection change reported in event data.
 */
namespace System.Collections.Specialized
{
	public enum NotifyCollectionChangedAction
	{
		Add = 0,
		Remove = 1,
		Replace = 2,
		Move = 3,
		Reset = 4
	}
}
