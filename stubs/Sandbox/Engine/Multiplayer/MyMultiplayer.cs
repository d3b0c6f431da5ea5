// Stand-in for the game's multiplayer session: a single-player world has none (Static stays null), an event
// raised to the server runs at once on this machine with the local client as its sender, and a kick removes a player.
using System;
using Sandbox.Game.Multiplayer;
using Sandbox.Game.World;
using VRage.Network;

namespace Sandbox.Engine.Multiplayer
{
	public class MyMultiplayer
	{
		public static MyMultiplayer Static { get; set; }

		public bool IsServer { get; set; }

		/// <summary>
		/// The server sends a client away: its player leaves the world.
		/// </summary>
		public void KickClient(ulong clientId)
		{
			MySession.Static.Players.RemovePlayer(clientId);
		}

		public static void RaiseEvent<T1, T2>(T1 instance, Func<T1, Action<T2>> action, T2 arg, EndpointId targetEndpoint = default(EndpointId)) where T1 : IMyEventOwner
		{
			MyEventContext.Run(new EndpointId(Sync.MyId), () => action(instance)(arg));
		}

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
