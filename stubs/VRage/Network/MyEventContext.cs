// Stand-in for the engine's network event context: who sent the event that is running now.
using System;

namespace VRage.Network
{
	public struct MyEventContext
	{
		public static MyEventContext Current { get; private set; }

		public EndpointId Sender;

		/// <summary>
		/// Runs a received event with its sender as the current context.
		/// </summary>
		public static void Run(EndpointId sender, Action handler)
		{
			MyEventContext previous = Current;
			Current = new MyEventContext { Sender = sender };
			try
			{
				handler();
			}
			finally
			{
				Current = previous;
			}
		}
	}

	public struct EndpointId
	{
		public readonly ulong Value;

		public EndpointId(ulong value)
		{
			Value = value;
		}
	}

	public interface IMyEventOwner
	{
	}
}
