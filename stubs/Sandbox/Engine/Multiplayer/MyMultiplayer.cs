// Stand-in for the game's multiplayer session: a single-player world has none (Static stays null); an event raised
// through it runs at once on this machine, as the server's loop-back does.
using System;
using Sandbox.Game.Multiplayer;
using VRage.Network;

namespace Sandbox.Engine.Multiplayer
{
	public class MyMultiplayer
	{
		public static MyMultiplayer Static { get; set; }

		public bool IsServer { get; set; }

		public static void RaiseStaticEvent(Func<IMyEventOwner, Action> action, EndpointId targetEndpoint = default(EndpointId))
		{
			MyEventContext.Run(new EndpointId(Sync.MyId), action(null));
		}

		public static void RaiseStaticEvent<T>(Func<IMyEventOwner, Action<T>> action, T arg, EndpointId targetEndpoint = default(EndpointId))
		{
			MyEventContext.Run(new EndpointId(Sync.MyId), () => action(null)(arg));
		}
	}
}
