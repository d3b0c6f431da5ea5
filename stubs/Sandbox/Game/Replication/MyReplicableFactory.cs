// Stand-in for the game's replicable factory: the replicable class that replicates an object's class.
using System;
using System.Linq;

namespace Sandbox.Game.Replication
{
	public class MyReplicableFactory
	{
		public Type FindTypeFor(object instance)
		{
			return typeof(MyReplicableFactory).Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract
				&& t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(MyEntityReplicableBaseEvent<>)
				&& t.BaseType.GetGenericArguments()[0] == instance.GetType());
		}
	}
}
