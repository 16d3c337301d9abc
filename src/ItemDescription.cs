/*
 * A serializable base type with no members, which ClassDescription derives from.
 */
using System;

namespace SIT.Components.ObjectComparer
{
	#region "ItemDescription"
	[Serializable()]
	public class ItemDescription
	{
	}
	#endregion
}
