// Stand-in for the engine's session settings builder: the world's settings as the files read and write them.
namespace VRage.Game
{
	public class MyObjectBuilder_SessionSettings
	{
		public bool EnableEconomy = true;
	}
}
