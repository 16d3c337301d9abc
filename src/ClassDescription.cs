/*
 * A serializable ItemDescription subtype with no members of its own, used as the owner of property
 * descriptions.
 */
using System;

namespace SIT.Components.ObjectComparer
{
	#region "ClassDescription"
	[Serializable()]
	public class ClassDescription : ItemDescription
	{
	}
	#endregion
}
