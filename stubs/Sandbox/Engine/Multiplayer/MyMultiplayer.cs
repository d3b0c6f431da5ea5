// Stand-in for the game's multiplayer events: single player, so an event raised to the server runs at once with the
// local client as its sender.
using System;
using Sandbox.Game.Multiplayer;
using VRage.Network;

namespace Sandbox.Engine.Multiplayer
{
	public static class MyMultiplayer
	{
		public static void RaiseEvent<T1, T2>(T1 instance, Func<T1, Action<T2>> action, T2 arg, EndpointId targetEndpoint = default(EndpointId)) where T1 : IMyEventOwner
		{
			MyEventContext previous = MyEventContext.Current;
			MyEventContext.Current = new MyEventContext(new EndpointId(Sync.MyId));
			try
			{
				action(instance)(arg);
			}
			finally
			{
				MyEventContext.Current = previous;
			}
		}
	}
}
