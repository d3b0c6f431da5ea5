// Stand-in for the game's mark of a debug screen: the group and the name under which the debug menu lists it.
using System;

namespace Sandbox.Game.Gui
{
	[AttributeUsage(AttributeTargets.Class)]
	public class MyDebugScreenAttribute : Attribute
	{
		public MyDebugScreenAttribute(string group, string name)
		{
			Group = group;
			Name = name;
		}

		public string Group { get; }

		public string Name { get; }
	}
}
