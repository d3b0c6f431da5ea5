// Stand-in for the engine's network events: the endpoint ids, the context of the event being run, the event
// attributes and the interfaces of objects that raise events.
using System;

namespace VRage.Network
{
	public struct EndpointId
	{
		public readonly ulong Value;

		public EndpointId(ulong value)
		{
			Value = value;
		}
	}

	public struct MyEventContext
	{
		public readonly EndpointId Sender;

		public MyEventContext(EndpointId sender)
		{
			Sender = sender;
		}

		public static MyEventContext Current { get; internal set; }

		/// <summary>
		/// Runs a received event with its sender as the current context.
		/// </summary>
		public static void Run(EndpointId sender, Action handler)
		{
			MyEventContext previous = Current;
			Current = new MyEventContext(sender);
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

	public enum ValidationType
	{
		None,
		Ownership,
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ReliableAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ServerAttribute : Attribute
	{
		public readonly ValidationType Validation;

		public ServerAttribute(ValidationType validation = ValidationType.None)
		{
			Validation = validation;
		}
	}

	public interface IMyEventOwner
	{
	}

	public interface IMyEventProxy : IMyEventOwner
	{
	}
}
