// Stand-in for the game's floating objects: a queued loot-bag spawn runs at once.
using System;

namespace Sandbox.Game.Entities
{
	public static class MyFloatingObjects
	{
		public static void EnqueueCargoContainerBagSpawn(Action spawn)
		{
			spawn();
		}
	}
}
