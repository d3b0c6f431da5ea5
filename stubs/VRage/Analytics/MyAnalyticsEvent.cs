// Stand-in for the engine's analytics events: an event has a name and properties; nothing is sent.
using System;

namespace VRage.Analytics
{
	public abstract class MyAnalyticsEvent
	{
		public abstract string GetEventName();
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class RequiredAttribute : Attribute
	{
	}
}
