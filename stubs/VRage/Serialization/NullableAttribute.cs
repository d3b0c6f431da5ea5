// Stand-in for the engine serializer's attribute that marks a member which may be null.
using System;

namespace VRage.Serialization
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class NullableAttribute : Attribute
	{
	}
}
