// Stand-in for the game's constants: how near a use object must be to be used.
namespace Sandbox.Engine.Utils
{
	public static class MyConstants
	{
		public const float DEFAULT_INTERACTIVE_DISTANCE = 5f;
	}
}
