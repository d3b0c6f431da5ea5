// Stand-in for the game's text ids: each the id of its own name.
using VRage.Utils;

namespace Sandbox.Game.Localization
{
	public static class MySpaceTexts
	{
		public static readonly MyStringId NotificationHint_ForageableObject = MyStringId.GetOrCompute("NotificationHint_ForageableObject");
	}
}
