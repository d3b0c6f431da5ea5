// Stand-in for the engine's replication attributes: they mark the methods that run as network events and the classes that own static ones.
using System;

namespace VRage.Network
{
	[AttributeUsage(AttributeTargets.Method)]
	public class EventAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ClientAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class StaticEventOwnerAttribute : Attribute
	{
	}
}
