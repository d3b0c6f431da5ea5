// Stand-in for the engine's add-on item; the panel only tells whether it has one.
namespace VRage.GameServices
{
	public class MyWorkshopItem
	{
	}
}
