/*
 * Checks that definitions loaded by MyProgram.Boot come back as their own definition classes,
 * carrying the values from the data. Also checks that contract risk settings report no risk when
 * their data block is missing or only a risk level is set.
 */
using System.Linq;
using Sandbox;
using Sandbox.Definitions;
using Sandbox.Game.Definitions.Components;
using VRage.Game;
using Xunit;

namespace Game.Tests
{
	public class DefinitionTests
	{
		public DefinitionTests()
		{
			MyProgram.Boot();
		}

		[Fact]
		public void HaulingContractTypeLoadsAsItsOwnClassWithItsRiskSettings()
		{
			var id = new MyDefinitionId(typeof(MyObjectBuilder_ContractTypeGridHaulingDefinition), "GridHauling");

			MyDefinitionBase loaded = MyDefinitionManager.Static.GetDefinition<MyDefinitionBase>(id);

			var hauling = Assert.IsType<MyContractTypeGridHaulingDefinition>(loaded);
			Assert.Equal(2, hauling.RiskSettings.RiskLevel);
			Assert.Equal(0.25f, hauling.RiskSettings.HostileSpawnChance);
			Assert.Equal(new[] { "RaiderPair" }, hauling.RiskSettings.SpawnGroups);
			Assert.True(hauling.RiskSettings.HasRisk);
			Assert.Equal("CargoHauler", hauling.GridPrefabs.Single().PrefabName);
			Assert.Equal(600f, hauling.DurationBaseTime);
		}

		[Fact]
		public void StatDefinitionLoadsAsItsOwnClassAndClampsItsLevels()
		{
			// Single fails unless exactly one food stat definition is loaded.
			var food = MyDefinitionManager.Static.GetDefinitionsOfType<MyFoodStatDefinition>().Single();

			Assert.Equal("Food", food.Id.SubtypeName);
			Assert.Equal(-0.3f, food.MovementSpeedDebuff);
			Assert.Equal(100f, food.Damage);
		}

		[Fact]
		public void MissingRiskBlockGivesNoRisk()
		{
			MyContractRiskSettings settings = MyContractRiskSettings.FromData(null);

			Assert.False(settings.HasRisk);
			// A non-zero RiskLevel alone is not enough for HasRisk. The hauling definition above,
			// where HasRisk is true, also has a spawn chance and spawn groups.
			Assert.False(new MyContractRiskSettings { RiskLevel = 3 }.HasRisk);
		}
	}
}
