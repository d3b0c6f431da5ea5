// Stand-in for the game's attribute by which the debug-screen registry finds a debug screen and its group.
using System;

namespace Sandbox.Game.Gui
{
	[AttributeUsage(AttributeTargets.Class)]
	public class MyDebugScreenAttribute : Attribute
	{
		public readonly string Group;
		public readonly string Name;

		public MyDebugScreenAttribute(string group, string name)
		{
			Group = group;
			Name = name;
		}
	}
}
