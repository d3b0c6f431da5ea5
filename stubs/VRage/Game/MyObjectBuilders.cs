// Stand-in for the engine's definition object builders: plain data classes that the data files deserialize into.
using System.Collections.Generic;
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Input;
using VRage.ObjectBuilders;
using VRageMath;

namespace VRage.Game
{
	/// <summary>
	/// Every builder here is a plain class without the serialization and builder-registration
	/// attributes that the game's builders carry, so only their public fields decide what the data
	/// files fill in.
	/// </summary>
	public class MyObjectBuilder_AgentDefinition : MyObjectBuilder_BotDefinition { }

	/// <summary>
	/// Adds nothing in this stub; the game's magazine builder also holds the capacity and the ammo
	/// it feeds.
	/// </summary>
	public class MyObjectBuilder_AmmoMagazineDefinition : MyObjectBuilder_PhysicalItemDefinition { }

	public class MyObjectBuilder_AnimalBotDefinition : MyObjectBuilder_AgentDefinition { }

	public class MyObjectBuilder_AssetModifierDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_AsteroidGeneratorDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_AudioEffectDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_BeaconDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_BlockBlueprintDefinition : MyObjectBuilder_BlueprintDefinition { }

	public class MyObjectBuilder_BlockVariantGroup : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_BlueprintClassDefinition : MyObjectBuilder_DefinitionBase { }

	/// <summary>
	/// Empty in this stub; the game's blueprint builder also holds the prerequisites, the results
	/// and the production time.
	/// </summary>
	public class MyObjectBuilder_BlueprintDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_BotDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_BroadcastControllerDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ButtonPanelDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_CargoContainerDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	/// <summary>
	/// Empty in this stub, while the game's character builder carries the model, the skeleton and
	/// much more.
	/// </summary>
	public class MyObjectBuilder_CharacterDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_CharacterLadderComponentDefinition : MyObjectBuilder_DefinitionBase
	{
		public float ConstraintBreakThreshold;
		public string GetOnLadderAnimation;
		public string GetOffLadderAnimation;
		public string LadderUpAnimation;
		public string LadderDownAnimation;
		public string LadderOutAnimation;
	}

	public class MyObjectBuilder_CockpitDefinition : MyObjectBuilder_ShipControllerDefinition { }

	public class MyObjectBuilder_ComponentDefinition : MyObjectBuilder_PhysicalItemDefinition { }

	public class MyObjectBuilder_ComponentGroupDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_CompositeBlueprintDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_CompoundBlockTemplateDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ConsumableItemDefinition : MyObjectBuilder_UsableItemDefinition { }

	public class MyObjectBuilder_ContainerTypeDefinition : MyObjectBuilder_DefinitionBase
	{
		[System.Xml.Serialization.XmlArrayItem("Item")]
		public ContainerTypeItem[] Items;

		public class ContainerTypeItem
		{
			public SerializableDefinitionId Id;
			public float AmountMin;
			public float AmountMax;
		}
	}

	public class MyObjectBuilder_ContractTypeDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ContractTypeDeliverDefinition : MyObjectBuilder_ContractTypeDefinition { }

	public class MyObjectBuilder_ContractTypeEscortDefinition : MyObjectBuilder_ContractTypeDefinition { }

	public class MyObjectBuilder_ContractTypeFindDefinition : MyObjectBuilder_ContractTypeDefinition { }

	public class MyObjectBuilder_ContractTypeGridHaulingDefinition : MyObjectBuilder_ContractTypeDefinition
	{
		public float DurationBaseTime;
		public float DurationTimePerMeter;
		public float TheftReputationMultiplier;
		public float SpawnDistanceFromStation;
		public bool UseExternalGrid;
		public float MinIntegrityThreshold;
		public ContractRiskSettingsData RiskSettings;
		public List<MyGridPrefabEntry> GridPrefabEntries;
	}

	public class MyObjectBuilder_ContractTypeHuntDefinition : MyObjectBuilder_ContractTypeDefinition { }

	public class MyObjectBuilder_ContractTypeObtainAndDeliverDefinition : MyObjectBuilder_ContractTypeDefinition { }

	public class MyObjectBuilder_ContractTypePvEBountyDefinition : MyObjectBuilder_ContractTypeDefinition
	{
		public int RemarkPeriodInS;
		public float RemarkVariance;
		public double Duration_BaseTime;
		public double MinDistance;
		public double MaxDistance;
		public int ReputationLossForTarget;
		public string TargetFactionType;
		public float RewardModifierMin;
		public float RewardModifierMax;
		public float ReferenceMass;
		public long MoneyReputationCoeficient;
		public List<MyBountySpawnGroupEntry> TargetSpawnGroups;
	}

	public class MyObjectBuilder_ContractTypeRepairDefinition : MyObjectBuilder_ContractTypeDefinition { }

	public class MyObjectBuilder_ContractTypeSalvageDefinition : MyObjectBuilder_ContractTypeDefinition
	{
		public double MinDistance;
		public double MaxDistance;
		public float DistanceRewardMultiplier;
		public List<string> SpawnGroups;
		public List<SerializableDefinitionId> SalvageItemIds;
		public string SpawnGridFactionTag;
		public double? MaxPlanetRange;
	}

	public class MyObjectBuilder_ControllerSchemaDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ControllerSchemeDefinition : MyObjectBuilder_DefinitionBase
	{
		public bool IsDefault;
		public ControlScheme ControlScheme;
		public MyJoystickButtonsEnum DefaultModifier1;
		public MyJoystickButtonsEnum DefaultModifier2;
		public bool IsJoystickScheme;
	}

	public class MyObjectBuilder_ConveyorSorterDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_CryoChamberDefinition : MyObjectBuilder_CockpitDefinition { }

	/// <summary>
	/// Empty in this stub, so a block builder holds only the model and the base fields; the game's
	/// one adds the grid size, the block size and the components needed to build it.
	/// </summary>
	public class MyObjectBuilder_CubeBlockDefinition : MyObjectBuilder_PhysicalModelDefinition { }

	public class MyObjectBuilder_CubeBlockTagDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_DatapadDefinition : MyObjectBuilder_PhysicalItemDefinition { }

	public class MyObjectBuilder_DebrisDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_DebugScreenSearchCacheDefinition : MyObjectBuilder_DefinitionBase
	{
		public string TypeName;
		public string[] CachedStrings;
	}

	public class MyObjectBuilder_DebugSphere1Definition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_DebugSphere2Definition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_DebugSphere3Definition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_DecoyDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_DefensiveCombatBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_DestructionDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_DoorDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_DropContainerDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_Dx11VoxelMaterialDefinition : MyObjectBuilder_VoxelMaterialDefinition { }

	public class MyObjectBuilder_EdgesDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_EngineerToolBaseDefinition : MyObjectBuilder_HandItemDefinition { }

	public class MyObjectBuilder_EntityStatDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_EnvironmentDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_EnvironmentItemDefinition : MyObjectBuilder_PhysicalModelDefinition { }

	public class MyObjectBuilder_EnvironmentItemsDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_FactionStationAdvertDefinition : MyObjectBuilder_DefinitionBase
	{
		public string BackgroundSprite;
		public string ForegroundSprite;
		public AdvertTextEntry[] TextEntries;

		public class AdvertTextEntry
		{
			public Vector2 Position;
			public string LocalizationId;
			public float FontSize;
		}
	}

	public class MyObjectBuilder_FlareDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_FoodStatDefinition : MyObjectBuilder_EntityStatDefinition
	{
		public float DecayRate;
		public float CriticalLevel;
		public float MovementSpeedDebuff;
		public bool EnableSprintingOnCritical;
		public float DamageLevel;
		public float Damage;
	}

	public class MyObjectBuilder_ForageableDefinition : MyObjectBuilder_EnvironmentItemDefinition
	{
		public string ContainerType;
		public string ForageSound;
		public string ForageEffect;
		public float ForageEffectScale;
		public int Resilence;
		public float StopForceMultiplier;
	}

	public class MyObjectBuilder_FracturedBlockDefinition : MyObjectBuilder_CubeBlockDefinition { }

	public class MyObjectBuilder_FueledPowerProducerDefinition : MyObjectBuilder_PowerProducerDefinition { }

	public class MyObjectBuilder_FunctionalBlockDefinition : MyObjectBuilder_CubeBlockDefinition { }

	public class MyObjectBuilder_GasFueledPowerProducerDefinition : MyObjectBuilder_FueledPowerProducerDefinition { }

	public class MyObjectBuilder_GlobalEventDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_GridCreateToolDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_GuiBlockCategoryDefinition : MyObjectBuilder_DefinitionBase { }

	/// <summary>
	/// Empty in this stub; the game's hand item builder carries the positions and orientations of
	/// the hands and the item.
	/// </summary>
	public class MyObjectBuilder_HandItemDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_HudDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_HumanoidBotDefinition : MyObjectBuilder_AgentDefinition { }

	public class MyObjectBuilder_LCDTextureDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_LightingBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_LootBagDefinition : MyObjectBuilder_DefinitionBase
	{
		public SerializableDefinitionId ContainerDefinition;
		public float Health;
	}

	public class MyObjectBuilder_MainMenuInventorySceneDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_MechanicalConnectionBlockBaseDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_MedicalRoomDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_MergeBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_MissileLauncherDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_MotorAdvancedStatorDefinition : MyObjectBuilder_MotorStatorDefinition { }

	public class MyObjectBuilder_MotorStatorDefinition : MyObjectBuilder_MechanicalConnectionBlockBaseDefinition { }

	public class MyObjectBuilder_MotorSuspensionDefinition : MyObjectBuilder_MotorStatorDefinition { }

	public class MyObjectBuilder_MultiBlockDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_OffensiveCombatBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_OffensiveWords : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_OreDetectorDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_OxygenContainerDefinition : MyObjectBuilder_PhysicalItemDefinition { }

	public class MyObjectBuilder_OxygenFarmDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_OxygenGeneratorDefinition : MyObjectBuilder_ProductionBlockDefinition { }

	public class MyObjectBuilder_OxygenTankDefinition : MyObjectBuilder_GasTankDefinition { }

	public class MyObjectBuilder_ParachuteDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_PathRecorderBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	/// <summary>
	/// Only the volume and the trade fields exist in this stub; the game's physical item builder
	/// also has the mass, the size and the model.
	/// </summary>
	public class MyObjectBuilder_PhysicalItemDefinition : MyObjectBuilder_DefinitionBase
	{
		public float Volume;
		public bool CanPlayerOrder;
		public int MaximumOrderAmount;
		public bool CanPlayerOffer;
		public int MaximumOfferAmount;
	}

	public class MyObjectBuilder_PhysicalMaterialDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_PhysicalModelCollectionDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_PhysicalModelDefinition : MyObjectBuilder_DefinitionBase
	{
		public string Model;
	}

	public class MyObjectBuilder_PirateAntennaDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_PistonBaseDefinition : MyObjectBuilder_MechanicalConnectionBlockBaseDefinition { }

	public class MyObjectBuilder_PlanetGeneratorDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_PlanetPrefabDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_PlanterDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_PowerProducerDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_PoweredCargoContainerDefinition : MyObjectBuilder_CargoContainerDefinition { }

	public class MyObjectBuilder_PrefabDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_PrefabThrowerDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ProductionBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ProgrammableBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ProjectileAmmoDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ProjectorDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_QuickStartDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_RadiationImmunityStatDefinition : MyObjectBuilder_EntityStatDefinition
	{
		public float Decay;
		public float LowThreshold;
	}

	public class MyObjectBuilder_RadiationStatDefinition : MyObjectBuilder_EntityStatDefinition
	{
		public float CriticalLevel;
		public float CriticalLevelDamageChance;
		public float CriticalLevelDamageAmount;
		public float DamageLevel;
		public float DamageLevelDamageAmount;
		public float DecayWhenNotAffected;
	}

	public class MyObjectBuilder_RadioAntennaDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ReactorDefinition : MyObjectBuilder_FueledPowerProducerDefinition { }

	public class MyObjectBuilder_RefineryDefinition : MyObjectBuilder_ProductionBlockDefinition { }

	public class MyObjectBuilder_ReflectorBlockDefinition : MyObjectBuilder_LightingBlockDefinition { }

	public class MyObjectBuilder_RemoteControlDefinition : MyObjectBuilder_ShipControllerDefinition { }

	public class MyObjectBuilder_RepairBlueprintDefinition : MyObjectBuilder_BlueprintDefinition { }

	public class MyObjectBuilder_ResearchBlockDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ResearchDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ResearchGroupDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ResourceDistributionGroup : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_RespawnShipDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ScenarioDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_SchematicItemDefinition : MyObjectBuilder_UsableItemDefinition { }

	public class MyObjectBuilder_SearchlightDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ShipControllerDefinition : MyObjectBuilder_CubeBlockDefinition { }

	public class MyObjectBuilder_SoundBlockDefinition : MyObjectBuilder_CubeBlockDefinition { }

	public class MyObjectBuilder_UsableItemDefinition : MyObjectBuilder_PhysicalItemDefinition { }

	public class MyObjectBuilder_VoxelMaterialDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_WeaponBlockDefinition : MyObjectBuilder_CubeBlockDefinition { }

	public class MyObjectBuilder_WeaponDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_WeaponItemDefinition : MyObjectBuilder_PhysicalItemDefinition { }

	public class MyObjectBuilder_WeatherEffectDefinition : MyObjectBuilder_DefinitionBase { }
}
