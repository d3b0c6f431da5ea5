// Stand-in for the engine's interface of a component that fills its entity's inventory with random cargo.
namespace VRage.Game.Components.Interfaces
{
	public interface IMyRandomCargoEntityComponent
	{
		void SpawnRandomCargo();
	}
}
