// Stand-in for the game's character stats: the ratios of the survival stats as the world sets them.
namespace Sandbox.Game.Entities.Character.Components
{
	public class MyCharacterStatComponent
	{
		public float RadiationRatio { get; set; }

		public float RadiationImmunityRatio { get; set; }

		public float FoodRatio { get; set; }
	}
}
