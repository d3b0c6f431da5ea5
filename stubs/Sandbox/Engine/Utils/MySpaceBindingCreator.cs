// Stand-in for the game's input contexts: the ids of the base and the character contexts.
using VRage.Utils;

namespace Sandbox.Engine.Utils
{
	public static class MySpaceBindingCreator
	{
		public static readonly MyStringId CX_BASE = MyStringId.GetOrCompute("BASE");
		public static readonly MyStringId CX_CHARACTER = MyStringId.GetOrCompute("CHARACTER");
	}
}
