// Stand-in for the engine's entity.
namespace VRage.Game.Entity
{
	public class MyEntity
	{
	}
}
