// Stand-in for the engine's campaign builder; the panel only tells whether it has one.
namespace VRage.Game.ObjectBuilders.Campaign
{
	public class MyObjectBuilder_Campaign
	{
	}
}
