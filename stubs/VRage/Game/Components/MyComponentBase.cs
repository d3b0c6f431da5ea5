// Stand-in for the engine's base of entity components.
namespace VRage.Game.Components
{
	public abstract class MyComponentBase
	{
	}
}
