/*
 * Builds an advanced world-settings panel by laying out captions, comboboxes, sliders and
 * checkboxes inside the parent control passed in, and binds each control to one field of a
 * session-settings object. RecreateControls adds seven captioned groups in a fixed order. The
 * layout helpers share one cursor, m_currentPosition, which moves down the panel and across three
 * horizontal sectors as each control is placed. Every control reads its starting value from the
 * settings, and its change handler writes the value back, converting scaled slider values and
 * combobox keys in both directions. After the groups exist, three refresh methods set enabled and
 * checked states that depend on the game mode, pressurization and radiation, and controls are
 * locked when a campaign or workshop item was supplied.
 */
using Sandbox.Game.EntityComponents;
using Sandbox.Game.Localization;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using Sandbox.ModAPI.Ingame;
using Sandbox.Engine.Utils;
using Sandbox.Game;
using Sandbox.Game.Audio;
using Sandbox.Game.Gui;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.SessionComponents;
using Sandbox.Game.World.Generator;
using Sandbox.ModAPI;
using System;
using System.Text;
using VRage;
using VRage.Game;
using VRage.Game.ObjectBuilders.Campaign;
using VRage.Game.ObjectBuilders.Gui;
using VRage.GameServices;
using VRage.Library.Utils;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiControlAdvancedSettings : MyGuiControlParent
	{
		/// <summary>
		/// Lower end of the sun-rotation slider outside experimental mode. It is a position on the
		/// slider's 0..1 scale, which is mapped to minutes logarithmically, and is not itself a
		/// number of minutes.
		/// </summary>
		public static readonly float MIN_SAFE_TIME_FOR_SUN = 0.4668752f;
		/// <summary>
		/// Thickness passed to the separator list for each caption's horizontal rule.
		/// </summary>
		private static readonly float m_lineHeight = 0.003f;
		private static readonly float m_comboboxXOffset = -0.0005f;
		private static readonly float m_comboboxXSizeOffset = 0.0025f;
		private static readonly float m_checkboxXOffset = -0.002f;
		private static readonly float m_sliderXOffset = -0.001f;
		private static readonly float m_checkboxLineOffset = -0.01f;
		/// <summary>
		/// Width budget for labels in the first sector; GetSector2Start and GoToSector3_Checkboxes
		/// both add it, so changing it moves every control column.
		/// </summary>
		private static readonly float m_maxLabelWidth = 0.22f;
		/// <summary>
		/// Amount taken off a slider's width and added to its label's X when the label is drawn in
		/// a custom position beside the slider.
		/// </summary>
		private static readonly float m_sliderXSizeOffsetForCustomLabel = 0.04f;
		/// <summary>
		/// Extra gap between the end of sector 2 and the start of the third column, where the
		/// second checkbox of a row is placed.
		/// </summary>
		private static readonly float m_checkboxSector3XOffset = 0.015f;

		private MyGuiControlCheckbox m_copypasteCheckbox;
		private MyGuiControlCheckbox m_dropsCheckbox;

		/// <summary>
		/// Floating-object slider range: the minimum is fixed, and the maximum is 56 normally or
		/// 1024 in experimental mode before any console clamp.
		/// </summary>
		private static readonly int m_minFloatingObjects = 16;
		private static readonly int m_maxFloatingObjects = 56;
		private static readonly int m_maxFloatingObjectsExperimental = 1024;

		/// <summary>
		/// Bot-limit slider range: 16 up to 32, or up to 512 in experimental mode.
		/// </summary>
		private static readonly int m_minNpcObjects = 16;
		private static readonly int m_maxNpcObjects = 32;
		private static readonly int m_maxNpcObjectsExperimental = 512;

		private MyGuiControlSlider m_sunDurationSlider;
		private MyGuiControlSlider m_maxShipSizeSlider;
		private MyGuiControlSlider m_maxBlocksPerPlayerSlider;
		public MyGuiControlSlider OptimalSpawnDistanceSlider;
		private MyGuiControlSlider m_totalPcuSlider;
		/// <summary>
		/// These maxima are in real units, while the block-limit sliders run in hundreds; for
		/// example m_maxTotalPcu of 100000 gives a slider maximum of 1000.
		/// </summary>
		private static readonly int m_maxgridSize = 50000;
		private static readonly int m_maxBlocksPerPlayer = 100000;
		private static readonly int m_maxTotalPcu = 100000;
		private static readonly int m_maxTotalPcuExperimental = 1000000;
		/// <summary>
		/// Optimal spawn distance maximum in real units; the slider shows it divided by 100, so its
		/// top end is 250.
		/// </summary>
		private static readonly int m_optimalSpawnDistanceMaxValue = 25000;

		/// <summary>
		/// Bounds in minutes for the day length. Slider values are mapped into this range and
		/// clamped to it.
		/// </summary>
		public const int MIN_DAY_TIME_MINUTES = 1;
		public const int MAX_DAY_TIME_MINUTES = 1440;
		private static readonly int m_maxOfflineBroadcastDistance = 20000;

		/// <summary>
		/// Raised through InvokeIfNotNull when the optimal spawn distance slider is created.
		/// </summary>
		public event Action OnOnlineModeSelect;
		private MyObjectBuilder_Campaign m_campaignObjectBuilder;
		/// <summary>
		/// The settings object that every control handler writes into; GetSettings returns the same
		/// reference.
		/// </summary>
		private MyObjectBuilder_SessionSettings m_settings;
		private MyGuiControlSeparatorList m_separatorList;
		/// <summary>
		/// Container that receives every created control and the separator list; its Size.X sets
		/// caption centring and separator length.
		/// </summary>
		private MyGuiControlParent m_mainSettingsParent;
		private readonly MyWorkshopItem m_workshopItem;
		private MyGameModeEnum m_mode;

		/// <summary>
		/// True when a campaign builder or a workshop item was supplied. Controls built with
		/// customOnly are then disabled, and the refresh methods keep dependent controls disabled
		/// as well.
		/// </summary>
		private bool IsScenarioOrWorkshopItem => (m_campaignObjectBuilder != null || m_workshopItem != null);
		private MyGuiControlCombobox m_foodComboBox;
		private MyGuiControlCheckbox m_survivalBuffsCheckbox;
		private MyGuiControlCheckbox m_reducedStats;
		private MyGuiControlCheckbox m_airtightnessCheckbox;
		private MyGuiControlCheckbox m_spacesuitRespawnCheckbox;
		private MyGuiControlCheckbox m_radiationFeatureCheckbox;
		private MyGuiControlCombobox m_solarRadiationDropdown;
		private MyGuiControlCombobox m_reputationDecayDropdown;
		private MyGuiControlCombobox m_retrievalRateDropdown;

		/// <summary>
		/// Layout cursor shared by all the Make/Create helpers. Each helper places its control at
		/// the cursor and then moves it, so the order of calls decides where each control ends up.
		/// </summary>
		private Vector2 m_currentPosition = Vector2.Zero;
		/// <summary>
		/// Left and top reference for the layout; the label column, the sector starts and the line
		/// resets are all measured from its X.
		/// </summary>
		private Vector2 m_defaultStartingPosition = Vector2.Zero;
		/// <summary>
		/// Reused buffer for formatting the sun-rotation label, so each slider move does not
		/// allocate a new builder.
		/// </summary>
		private readonly StringBuilder m_tempBuilder = new StringBuilder();
		/// <summary>
		/// Only the X component is used, as the width given to caption labels.
		/// </summary>
		private static readonly Vector2 m_parentSize = new Vector2(0.65f, 0f);
		/// <summary>
		/// Holds a loaded world size that matches none of the presets, so that GetWorldSize can
		/// return it for the CUSTOM entry.
		/// </summary>
		private int m_customWorldSize;
		/// <summary>
		/// Values are view distances in metres and are used directly as combobox keys and stored as
		/// ViewDistance.
		/// </summary>
		public enum MyViewDistanceEnum
		{
			CUSTOM = 0,
			FIVE_KM = 5000,
			SEVEN_KM = 7000,
			TEN_KM = 10000,
			FIFTEEN_KM = 15000,
			TWENTY_KM = 20000,
			THIRTY_KM = 30000,
			FORTY_KM = 40000,
			FIFTY_KM = 50000,
		}
		/// <summary>
		/// Values are combobox keys, not sizes; GetWorldSize turns them into kilometres, with
		/// UNLIMITED giving 0.
		/// </summary>
		public enum MyWorldSizeEnum
		{
			TEN_KM = 0,
			TWENTY_KM = 1,
			FIFTY_KM = 2,
			HUNDRED_KM = 3,
			UNLIMITED = 4,
			CUSTOM = 5,
		}
		public enum MyFloraDensityEnum
		{
			NONE = 0,
			LOW = 10,
			MEDIUM = 20,
			HIGH = 30,
			EXTREME = 40,
		}

		/// <summary>
		/// Values are percentages: the selected key times 0.01 is stored, so MODERATE (50) becomes
		/// a rate of 0.5.
		/// </summary>
		public enum MyFoodConsumptionRate
		{
			DISABLED = 0,
			SLOW = 25,
			MODERATE = 50,
			FAST = 100,
		}

		/// <summary>
		/// Used as combobox keys with the same percent scaling; FAST (100) stores a decay rate of
		/// 1.0.
		/// </summary>
		public enum MyReputationDecayRate
		{
			DISABLED = 0,
			SLOW = 25,
			MODERATE = 50,
			FAST = 100,
		}

		/// <summary>
		/// Percent keys for the grid-storage retrieval multiplier; MODERATE (100) stores 1.0 and
		/// FAST (200) stores 2.0.
		/// </summary>
		public enum MyRetrievalTimeRate
		{
			DISABLED = 0,
			SLOW = 50,
			MODERATE = 100,
			FAST = 200,
		}

		/// <summary>
		/// Keys in tenths: the selected key times 0.1 is stored, so MEDIUM (10) becomes an
		/// intensity of 1.0 and HEAVY (20) becomes 2.0.
		/// </summary>
		public enum MySolarRadiationIntensity
		{
			DISABLED = 0,
			LIGHT = 5,
			MEDIUM = 10,
			HEAVY = 20,
		}

		/// <summary>
		/// Combobox keys for sound mode; only the Realistic entry sets RealisticSound to true.
		/// </summary>
		public enum MySoundModeEnum
		{
			Arcade,
			Realistic
		}

		/// <summary>
		/// The negative Procedural* values are the combobox keys for both the asteroid and the
		/// encounter density boxes, and each is turned into a fixed density in their handlers.
		/// </summary>
		public enum AsteroidAmountEnum
		{
			None = 0,
			Normal = 4,
			More = 7,
			Many = 16,
			ProceduralLowest = -5,
			ProceduralLow = -1,
			ProceduralNormal = -2,
			ProceduralHigh = -3,
			ProceduralNone = -4
		}

		/// <summary>
		/// Embeds the panel into a layout the caller is already building. currentPosition comes in
		/// as the start and goes back out as the point below the last control, so the caller can
		/// keep placing controls after the panel.
		/// </summary>
		public MyGuiControlAdvancedSettings(MyObjectBuilder_Campaign campaignObjectBuilder, MyWorkshopItem workshopItem, ref MyObjectBuilder_SessionSettings settings, MyGameModeEnum mode, MyGuiControlParent mainSettingsParent, ref Vector2 currentPosition)
		{
			m_campaignObjectBuilder = campaignObjectBuilder;
			m_workshopItem = workshopItem;
			m_settings = settings;
			m_mode = mode;
			m_mainSettingsParent = mainSettingsParent;
			m_currentPosition = currentPosition;
			// Set on the parent before any control is added.
			m_mainSettingsParent.UseRealSizeForDrawScissors = true;

			m_separatorList = new MyGuiControlSeparatorList();
			// The separator list goes into the parent first, before any labels or controls, and
			// AddCaption adds a line to it for each group.
			m_mainSettingsParent.Controls.Add(m_separatorList);

			m_defaultStartingPosition = m_currentPosition;
			// Leaves a small top margin before the first caption.
			m_currentPosition.Y += 0.025f;
			RecreateControls();
			// Passes the advanced cursor back to the caller through the ref parameter.
			currentPosition = m_currentPosition;
		}

		/// <summary>
		/// Standalone form: with no campaign or workshop item, IsScenarioOrWorkshopItem is always
		/// false, so every control built here starts editable unless a refresh method disables it.
		/// </summary>
		public MyGuiControlAdvancedSettings(MyObjectBuilder_SessionSettings settings, MyGameModeEnum mode, MyGuiControlParent mainSettingsParent)
		{
			m_settings = settings;
			m_mode = mode;
			m_mainSettingsParent = mainSettingsParent;
			m_currentPosition = Vector2.Zero;
			m_defaultStartingPosition = Vector2.Zero;
			m_mainSettingsParent.UseRealSizeForDrawScissors = true;

			m_separatorList = new MyGuiControlSeparatorList();
			m_mainSettingsParent.Controls.Add(m_separatorList);

			m_currentPosition.Y += 0.025f;
			RecreateControls();

			// Sets the parent height to how far the cursor moved, so the parent is exactly as tall
			// as the content.
			m_mainSettingsParent.Size = new Vector2(m_mainSettingsParent.Size.X, m_currentPosition.Y);
			// Shifts every child of the parent, including the separator list, left by half the
			// width plus 0.0125 and up by half the new height. This moves the whole layout, which
			// was computed from a zero origin, by that offset.
			foreach (MyGuiControlBase c in m_mainSettingsParent.Controls)
			{
				c.PositionX = c.PositionX - (m_mainSettingsParent.Size.X / 2 + 0.0125f);
				c.PositionY = c.PositionY - m_mainSettingsParent.Size.Y / 2;
			}
		}

		/// <summary>
		/// Builds every group in display order and then applies the dependent states. The refresh
		/// calls must come last because they dereference checkboxes and comboboxes that only exist
		/// once all the groups have been built.
		/// </summary>
		private void RecreateControls()
		{
			// Global Multipliers
			AddCaption(MyCommonTexts.CustomizeScenario_GlobalMultipliers);
			AddGlobalMultipliersGroup();

			// Environment
			AddCaption(MyCommonTexts.CustomizeScenario_Environment);
			AddEnvironmentGroup();

			// Survival
			AddCaption(MyCommonTexts.CustomizeScenario_Survival);
			AddSurvivalGroup();

			// Encounters and NPCs
			AddCaption(MyCommonTexts.CustomizeScenario_EncountersAndNPCs);
			AddNPCGroup();

			// Combat and PVP
			AddCaption(MyCommonTexts.CustomizeScenario_CombatAndPvP);
			AddCombatGroup();

			// Misc
			AddCaption(MyCommonTexts.CustomizeScenario_Misc);
			AddMiscGroup();

			// Experimental
			AddCaption(MyCommonTexts.CustomizeScenario_ExperimentalSettings);
			AddExperimentalGroup();

			RefreshModeDependentControls();
			// The airtightness refresh runs before the radiation refresh. When pressurization is
			// off it unchecks radiation, so the radiation refresh that follows then disables the
			// solar dropdown.
			RefreshAirtightnessDependentControls();
			RefreshRadiationDependentControls();
		}

		#region AddControlGroups
		private void AddGlobalMultipliersGroup()
		{
			CreateAssemblerEfficiencyCbBox();
			CreateRefinerySpeedCbBox();
			CreateBlocksInventorySizeCbBox();
			CreateCharacterInventoryCbBox();
			CreateGrindingSpeedCbBox();
			CreateWeldingSpeedCbBox();
			CreateViewDistanceCbBox();
			CreateMaxObjectsSlider();
			CreateMaxBlocksPerPlayerSlider();
			CreateMaxShipSizeSlider();
		}

		/// <summary>
		/// The three checkboxes here are laid out in pairs: with goToNextLine false, the next
		/// checkbox goes to the third column of the same row and then ends the row. The radiation
		/// checkbox therefore shares its row with the sun-rotation checkbox created by
		/// CreateDayDurationSlider.
		/// </summary>
		private void AddEnvironmentGroup()
		{
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableLightningDamage, MySpaceTexts.ToolTipWorldSettingsEnableLightningDamage, null, true, m_settings.WeatherLightingDamage,
				(x) => m_settings.WeatherLightingDamage = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableWeatherSystem, MySpaceTexts.ToolTipWorldSettingsEnableWeatherSystem, null, true, m_settings.WeatherSystem,
				(x) => m_settings.WeatherSystem = x.IsChecked, false);
			m_radiationFeatureCheckbox = CreateCheckbox(MySpaceTexts.WorldSettings_EnableRadiation, MySpaceTexts.ToolTipWorldSettingsEnableRadiation, null, true, m_settings.EnableRadiation,
				(x) =>
				{
					m_settings.EnableRadiation = x.IsChecked;
					// Turning radiation on or off immediately enables or disables and resets the
					// solar-intensity dropdown.
					RefreshRadiationDependentControls();
				}, false);

			CreateDayDurationSlider();
			CreateAsteroidAmountCbBox();
			CreateEnvironmentHostilityCbBox();
			CreateLimitWorldSizeCbBox();
			CreateSoundModeCbBox();
			CreateSolarRadiationIntensityDropdown();
		}

		private void AddSurvivalGroup()
		{
			// The tooltip argument is the maximum health regeneration ratio shown as a whole
			// percentage and is substituted into the tooltip text with string.Format.
			CreateCheckbox(MySpaceTexts.WorldSettings_AutoHealing, MySpaceTexts.ToolTipWorldSettingsAutoHealing, ((int)(MySpaceStatEffect.MAX_REGEN_HEALTH_RATIO * 100f)).ToString(), true,
				m_settings.AutoHealing, (x) => m_settings.AutoHealing = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_RespawnShipDelete, MySpaceTexts.TooltipWorldSettingsRespawnShipDelete, null, true, m_settings.RespawnShipDelete,
				(x) => m_settings.RespawnShipDelete = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableAutorespawn, MySpaceTexts.ToolTipWorldSettingsAutorespawn, null, true, m_settings.EnableAutorespawn,
				(x) => m_settings.EnableAutorespawn = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableJetpack, MySpaceTexts.ToolTipWorldSettings_EnableJetpack, null, true, m_settings.EnableJetpack,
				(x) => m_settings.EnableJetpack = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.World_Settings_EnableOxygen, MySpaceTexts.ToolTipWorldSettings_EnableOxygen, null, true, m_settings.EnableOxygen,
				(x) =>
				{
					m_settings.EnableOxygen = x.IsChecked;
					// Turning oxygen on raises VoxelGeneratorVersion to at least 1; turning it off
					// leaves the version unchanged.
					if (m_settings.EnableOxygen && m_settings.VoxelGeneratorVersion < 1)
						m_settings.VoxelGeneratorVersion = 1;

				}, false);
			m_airtightnessCheckbox = CreateCheckbox(MySpaceTexts.World_Settings_EnableOxygenPressurization, MySpaceTexts.ToolTipWorldSettings_EnableOxygenPressurization, null, true, m_settings.EnableOxygenPressurization,
				(x) =>
				{
					m_settings.EnableOxygenPressurization = x.IsChecked;
					// Pressurization controls whether the radiation checkbox and the solar
					// dropdown can be used at all.
					RefreshAirtightnessDependentControls();
				}, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableResearch, MySpaceTexts.ToolTipWorldSettings_EnableResearch, null, true, m_settings.EnableResearch,
				(x) => m_settings.EnableResearch = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableRespawnShips, MySpaceTexts.ToolTipWorldSettings_EnableRespawnShips, null, true, m_settings.EnableRespawnShips,
				(x) => m_settings.EnableRespawnShips = x.IsChecked, false);
			m_spacesuitRespawnCheckbox = CreateCheckbox(MySpaceTexts.WorldSettings_EnableSpaceSuitRespawn, MySpaceTexts.ToolTipWorldSettingsEnableSpaceSuitRespawn, null, true, m_settings.EnableSpaceSuitRespawn,
				(x) => m_settings.EnableSpaceSuitRespawn = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_SpawnWithTools, MySpaceTexts.ToolTipWorldSettings_SpawnWithTools, null, true, m_settings.SpawnWithTools,
				(x) => m_settings.SpawnWithTools = x.IsChecked, false);
			CreateOptimalSpawnDistanceSlider();
			CreateShipCooldownCbBox();
			CreateFoodConsumptionRateDropdown();
			// These two checkboxes pass goToNextLine true, so each takes its own row.
			// RefreshModeDependentControls enables them only in Survival mode.
			m_survivalBuffsCheckbox = CreateCheckbox(MySpaceTexts.WorldSettings_EnableSurvivalBuffs, MySpaceTexts.WorldSettings_EnableSurvivalBuffs_Tooltip,
				null, true, m_settings.EnableSurvivalBuffs, (x) => m_settings.EnableSurvivalBuffs = x.IsChecked, true);
			m_reducedStats = CreateCheckbox(MySpaceTexts.WorldSettings_EnableReducedStats, MySpaceTexts.ToolTipWorldSettingsEnableReducedStats,
				null, true, m_settings.EnableReducedStatsOnRespawn, (x) => m_settings.EnableReducedStatsOnRespawn = x.IsChecked, true);
		}

		private void AddNPCGroup()
		{
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableCargoShips, MySpaceTexts.ToolTipWorldSettings_CargoShipsEnabled, null, true, m_settings.CargoShipsEnabled,
				(x) => m_settings.CargoShipsEnabled = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableDrones, MySpaceTexts.ToolTipWorldSettings_EnableDrones, null, true, m_settings.EnableDrones,
				(x) => m_settings.EnableDrones = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableEconomy, MySpaceTexts.ToolTipWorldSettingsEconomy, null, true, m_settings.EnableEconomy,
				(x) => m_settings.EnableEconomy = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_Encounters, MySpaceTexts.ToolTipWorldSettings_EnableEncounters, null, true, m_settings.EnableEncounters,
				(x) => m_settings.EnableEncounters = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnablePlanetaryEncounters, MySpaceTexts.ToolTipWorldSettings_EnablePlanetaryEncounters, null, true, m_settings.EnablePlanetaryEncounters,
				(x) => m_settings.EnablePlanetaryEncounters = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableWolfs, MySpaceTexts.ToolTipWorldSettings_EnableWolfs, null, true, m_settings.EnableWolfs,
				(x) => m_settings.EnableWolfs = x.IsChecked, false);

			// A single flag decides both the spider row layout and whether the container-drops
			// checkbox exists. If it is off, spiders ends its row and m_dropsCheckbox stays null,
			// which is why the mode refresh checks it for null.
			bool enableSpiders = MyFakes.ENABLE_PROGRAMMABLE_BLOCK && !MyPlatformGameSettings.CONSOLE_COMPATIBLE;
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableSpiders, MySpaceTexts.ToolTipWorldSettings_EnableSpiders, null, true, m_settings.EnableSpiders,
				(x) => m_settings.EnableSpiders = x.IsChecked, !enableSpiders, false, false);
			if (enableSpiders)
				m_dropsCheckbox = CreateCheckbox(MySpaceTexts.WorldSettings_EnableContainerDrops, MySpaceTexts.ToolTipWorldSettings_EnableContainerDrops, null, true, m_settings.EnableContainerDrops,
					(x) => m_settings.EnableContainerDrops = x.IsChecked, false);

			CreateAnimalNpcSlider();
			CreateGlobalEncounterCapSlider();
			CreateEncounterAmountCbBox();
			CreateReputationDecayDropdown();
		}

		private void AddCombatGroup()
		{
			CreateCheckbox(MySpaceTexts.WorldSettings_DestructibleBlocks, MySpaceTexts.ToolTipWorldSettingsDestructibleBlocks, null, true, m_settings.DestructibleBlocks,
				(x) => m_settings.DestructibleBlocks = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableGamepadAimAssist, MySpaceTexts.ToolTipWorldSettingsEnableGamepadAimAssist, null, true, m_settings.EnableGamepadAimAssist,
				(x) => m_settings.EnableGamepadAimAssist = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableBountyContracts, MySpaceTexts.ToolTipWorldSettingsBountyContracts, null, true, m_settings.EnableBountyContracts,
				(x) => m_settings.EnableBountyContracts = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableTurretFriendlyDamage, MySpaceTexts.TooltipWorldSettings_EnableTurretFriendlyDamage, null, true, m_settings.EnableFriendlyFire,
				(x) => m_settings.EnableFriendlyFire = x.IsChecked, false);
			// goToNextLine true closes the last row of the combat group, whatever column the
			// cursor is in.
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableWeapons, MySpaceTexts.ToolTipWorldSettingsWeapons, null, true, m_settings.WeaponsEnabled,
				(x) => m_settings.WeaponsEnabled = x.IsChecked, true);
		}

		private void AddMiscGroup()
		{
			CreateMaxOfflineBroadcastDistanceSlider();
			CreateRetrievalTimeMultiplierDropdown();
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableSpectator, MySpaceTexts.ToolTipWorldSettingsEnableSpectator, null, true, m_settings.EnableSpectator,
				(x) => m_settings.EnableSpectator = x.IsChecked, false, true);

			m_copypasteCheckbox = CreateCheckbox(MySpaceTexts.WorldSettings_EnableCopyPaste, MySpaceTexts.ToolTipWorldSettingsEnableCopyPaste, null, true, m_settings.EnableCopyPaste,
				(x) => m_settings.EnableCopyPaste = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_ShowPlayerNamesOnHud, MySpaceTexts.ToolTipWorldSettingsShowPlayerNamesOnHud, null, true, m_settings.ShowPlayerNamesOnHud,
				(x) => m_settings.ShowPlayerNamesOnHud = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_ThrusterDamage, MySpaceTexts.ToolTipWorldSettingsThrusterDamage, null, true, m_settings.ThrusterDamage,
				(x) => m_settings.ThrusterDamage = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableToolShake, MySpaceTexts.ToolTipWorldSettings_ToolShake, null, true, m_settings.EnableToolShake,
				(x) => m_settings.EnableToolShake = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableVoxelHand, MySpaceTexts.ToolTipWorldSettings_VoxelHand, null, true, m_settings.EnableVoxelHand,
				(x) => m_settings.EnableVoxelHand = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_Enable3rdPersonCamera, MySpaceTexts.ToolTipWorldSettings_Enable3rdPersonCamera, null, true, m_settings.Enable3rdPersonView,
				(x) => m_settings.Enable3rdPersonView = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableConvertToStation, MySpaceTexts.ToolTipWorldSettings_EnableConvertToStation, null, true, m_settings.EnableConvertToStation,
				(x) => m_settings.EnableConvertToStation = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableVoxelDestruction, MySpaceTexts.ToolTipWorldSettings_EnableVoxelDestruction, null, true, m_settings.EnableVoxelDestruction,
				(x) => m_settings.EnableVoxelDestruction = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableRemoteBlockRemoval, MySpaceTexts.ToolTipWorldSettings_EnableRemoteBlockRemoval, null, true, m_settings.EnableRemoteBlockRemoval,
				(x) => m_settings.EnableRemoteBlockRemoval = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableScrapDrops, MySpaceTexts.ToolTipWorldSettingsEnableScrapDrops, null, true, m_settings.ScrapEnabled,
				(x) => m_settings.ScrapEnabled = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableTemporaryContainers, MySpaceTexts.ToolTipWorldSettings_EnableTemporaryContainers, null, true, m_settings.TemporaryContainers,
				(x) => m_settings.TemporaryContainers = x.IsChecked, false);
			CreateCheckbox(MySpaceTexts.WorldSettings_GridStorageAllowsInventory, MySpaceTexts.ToolTipWorldSettings_GridStorageAllowsInventory, null, true, m_settings.GridStorageAllowsInventory,
				(x) => m_settings.GridStorageAllowsInventory = x.IsChecked, true);
		}

		private void AddExperimentalGroup()
		{
			// The same console and programmable-block condition as in the NPC group. When it is
			// false the next checkbox starts a row instead of ending one, so the pairing of every
			// later checkbox in this group moves by one.
			if (MyFakes.ENABLE_PROGRAMMABLE_BLOCK && !MyPlatformGameSettings.CONSOLE_COMPATIBLE)
				CreateCheckbox(MySpaceTexts.WorldSettings_EnableIngameScripts, MySpaceTexts.ToolTipWorldSettings_EnableIngameScripts, null, true,
					m_settings.EnableIngameScripts, (x) => m_settings.EnableIngameScripts = x.IsChecked, false, true);

			CreateCheckbox(MySpaceTexts.WorldSettings_EnableShareInertiaTensor, MySpaceTexts.WorldSettings_EnableShareInertiaTensorTooltip, null, true,
				m_settings.EnableShareInertiaTensor, (x) => m_settings.EnableShareInertiaTensor = x.IsChecked, false, true);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableUnsafePistonImpulses, MySpaceTexts.WorldSettings_EnableUnsafePistonImpulsesTooltip, null, true,
				m_settings.EnableUnsafePistonImpulses, (x) => m_settings.EnableUnsafePistonImpulses = x.IsChecked, false, true);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableUnsafeRotorTorques, MySpaceTexts.WorldSettings_EnableUnsafeRotorTorquesTooltip, null, true,
				m_settings.EnableUnsafeRotorTorques, (x) => m_settings.EnableUnsafeRotorTorques = x.IsChecked, false, true);
			CreateCheckbox(MySpaceTexts.WorldSettings_StationVoxelSupport, MySpaceTexts.ToolTipWorldSettings_StationVoxelSupport, null, true,
				m_settings.StationVoxelSupport, (x) => m_settings.StationVoxelSupport = x.IsChecked, false, true);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableAdaptiveSimulationQuality, MySpaceTexts.ToolTipWorldSettings_AdaptiveSimulationQuality, null, true,
				m_settings.AdaptiveSimulationQuality, (x) => m_settings.AdaptiveSimulationQuality = x.IsChecked, false, experimentalForDisabled: true);
			// PermanentDeath is nullable, and an unset value is shown unchecked.
			CreateCheckbox(MySpaceTexts.WorldSettings_PermanentDeath, MySpaceTexts.ToolTipWorldSettingsPermanentDeath, null, true,
				m_settings.PermanentDeath ?? false, (x) => m_settings.PermanentDeath = x.IsChecked, false, true);
			CreateCheckbox(MySpaceTexts.WorldSettings_ResetOwnership, MySpaceTexts.ToolTipWorldSettingsResetOwnership, null, true,
				m_settings.ResetOwnership, (x) => m_settings.ResetOwnership = x.IsChecked, false, true);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableSubGridDamage, MySpaceTexts.TooltipWorldSettings_EnableSubGridDamage, null, true,
				m_settings.EnableSubgridDamage, (x) => m_settings.EnableSubgridDamage = x.IsChecked, false, true);
			CreateCheckbox(MySpaceTexts.WorldSettings_EnableSupergridding, MySpaceTexts.ToolTipWorldSettingsSupergridding, null, true,
				m_settings.EnableSupergridding, (x) => m_settings.EnableSupergridding = x.IsChecked, true, true);

			// The PCU slider and the block-limits checkbox are created last, after the ship-size
			// and blocks-per-player sliders, because the checkbox handler changes all three
			// sliders.
			CreateBlockLimitsElements();
		}
		#endregion

		private void CreateMaxOfflineBroadcastDistanceSlider()
		{
			// Range 0..20000 in real units, not scaled. The value is stored as a short, and the
			// maximum of 20000 fits within a short's range.
			MakeSlider(MySpaceTexts.WorldSettings_MaxOfflineBroadcastDistance, 0, m_maxOfflineBroadcastDistance, m_settings.BroadcastControllerMaxOfflineTransmitDistance, MySpaceTexts.ToolTipWorldSettingsMaxOfflineBroadcastDistance, customLabelPosition: true)
				.ValueChanged += (a => m_settings.BroadcastControllerMaxOfflineTransmitDistance = (short)a.Value);
		}

		private void CreateOptimalSpawnDistanceSlider()
		{
			// The slider works in hundreds: min 9, max 250, and a stored distance of 1000 starts
			// it at 10. The positional arguments are no tooltip arguments, integer values, a
			// custom label position, custom label text and customOnly.
			OptimalSpawnDistanceSlider = MakeSlider(MySpaceTexts.WorldSettings_OptimalSpawnDistance, 9, m_optimalSpawnDistanceMaxValue / 100f, m_settings.OptimalSpawnDistance / 100f, MySpaceTexts.ToolTipWorldSettingsOptimalSpawnDistance, null, true, true, true, true);
			OptimalSpawnDistanceSlider.ValueChanged += (x) =>
			{
				m_settings.OptimalSpawnDistance = (short)x.Value * 100;
				// The slider's minimum position is shown as Disabled instead of a number; any
				// other value is shown multiplied by 100.
				x.Label.Text = x.Value == x.MinValue ? MyTexts.GetString(MyCommonTexts.Disabled) : (x.Value * 100).ToString();
			};
			// Runs the handler once at creation so the label text and the stored distance match
			// the starting slider position.
			OptimalSpawnDistanceSlider.ValueChanged.InvokeIfNotNull(OptimalSpawnDistanceSlider);
			OnOnlineModeSelect.InvokeIfNotNull();
		}

		private void CreateMaxBlocksPerPlayerSlider()
		{
			// Works in hundreds: the maximum of 100000 gives a slider top of 1000, and a stored
			// limit of 25000 starts the slider at 250.
			m_maxBlocksPerPlayerSlider = MakeSlider(MySpaceTexts.ServerDetails_MaxBlocksPerPlayer, 0, m_maxBlocksPerPlayer / 100, m_settings.MaxBlocksPerPlayer / 100f, MySpaceTexts.ToolTipWorldSettingsMaxBlocksPerPlayer, null, true, true, true, true);
			m_maxBlocksPerPlayerSlider.ValueChanged += (x) =>
			{
				m_settings.MaxBlocksPerPlayer = (int)(x.Value * 100f);
				// A value of 0 means no limit and is labelled Disabled; otherwise the label shows
				// the real block count, the slider value times 100.
				m_maxBlocksPerPlayerSlider.Label.Text = x.Value == 0 ? MyTexts.GetString(MyCommonTexts.Disabled) : (x.Value * 100).ToString();
			};
			// Calls the handler directly so the label is set before any user input.
			m_maxBlocksPerPlayerSlider.ValueChanged(m_maxBlocksPerPlayerSlider);
		}

		private void CreateMaxShipSizeSlider()
		{
			// Same hundreds scaling as the blocks slider: 50000 blocks gives a slider maximum of
			// 500, and 0 is shown as Disabled.
			m_maxShipSizeSlider = MakeSlider(MySpaceTexts.WorldSettings_MaxGridSize, 0, m_maxgridSize / 100, m_settings.MaxGridSize / 100f, MySpaceTexts.ToolTipWorldSettingsMaxGridSize, null, true, true, true, true);
			m_maxShipSizeSlider.ValueChanged += (x) =>
			{
				m_settings.MaxGridSize = (int)(x.Value * 100f);
				m_maxShipSizeSlider.Label.Text = x.Value == 0 ? MyTexts.GetString(MyCommonTexts.Disabled) : (x.Value * 100).ToString();
			};
			m_maxShipSizeSlider.ValueChanged(m_maxShipSizeSlider);
		}

		private void CreateBlockLimitsElements()
		{
			// Created with the default maximum of 1000 (100000 PCU); the range is adjusted at the
			// end of this method once the platform caps are known.
			m_totalPcuSlider = MakeSlider(MySpaceTexts.WorldSettings_TotalPCU, 0, m_maxTotalPcu / 100, m_settings.TotalPCU / 100f, MySpaceTexts.ToolTipWorldSettingsTotalPCU, null, true, true, true, true);
			m_totalPcuSlider.ValueChanged += (x) =>
			{
				m_settings.TotalPCU = (int)(x.Value * 100f);
				m_totalPcuSlider.Label.Text = x.Value == 0 ? MyTexts.GetString(MyCommonTexts.Disabled) : (x.Value * 100).ToString();
			};
			// The block-limits checkbox is built only when the platform defines no offline PCU
			// cap.
			if (!MyPlatformGameSettings.OFFLINE_TOTAL_PCU_MAX.HasValue)
			{
				MyGuiControlCheckbox m_blockLimitsCheckbox = CreateCheckbox(MyCommonTexts.WorldSettings_BlockLimits, MyCommonTexts.ToolTipWorldSettingsBlockLimits, 5.ToString(), true, false, null, true, false, true);
				// Inside this branch OFFLINE_TOTAL_PCU_MAX has no value, so for an offline world
				// totalPCUMax is null and only the saved BlockLimitsEnabled decides the starting
				// state. Other online modes use the lobby cap when it is defined.
				int? totalPCUMax = m_settings.OnlineMode == VRage.Game.MyOnlineModeEnum.OFFLINE ? MyPlatformGameSettings.OFFLINE_TOTAL_PCU_MAX : MyPlatformGameSettings.LOBBY_TOTAL_PCU_MAX;
				// Checked when a cap applies to this online mode or when the saved settings have
				// block limits turned on in any mode other than NONE.
				m_blockLimitsCheckbox.IsChecked = totalPCUMax != null || m_settings.BlockLimitsEnabled != MyBlockLimitsEnabledEnum.NONE;
				m_blockLimitsCheckbox.IsCheckedChanged += (x) =>
				{
					// The checkbox only switches between GLOBALLY and NONE; other enum values are
					// not reachable from here.
					m_settings.BlockLimitsEnabled = x.IsChecked ? MyBlockLimitsEnabledEnum.GLOBALLY : MyBlockLimitsEnabledEnum.NONE;

					if (x.IsChecked)
					{
						m_maxShipSizeSlider.Value = m_maxgridSize;
						m_maxShipSizeSlider.Enabled = !IsScenarioOrWorkshopItem;
						m_maxBlocksPerPlayerSlider.Value = m_maxBlocksPerPlayer;
						m_maxBlocksPerPlayerSlider.Enabled = !IsScenarioOrWorkshopItem;
						m_totalPcuSlider.Value = m_maxTotalPcu;
						m_totalPcuSlider.Enabled = !IsScenarioOrWorkshopItem;
					}
					else
					{
						// Unchecking first shows a warning message box and then zeroes and
						// disables the three limit sliders, since 0 on each of them means no
						// limit.
						MyGuiSandbox.AddScreen(MyGuiSandbox.CreateMessageBox(
							buttonType: MyMessageBoxButtonsType.OK,
							messageText: MyTexts.Get(MyCommonTexts.MessageBoxTextBlockLimitDisableWarning),
							messageCaption: MyTexts.Get(MyCommonTexts.MessageBoxCaptionWarning)));

						m_maxShipSizeSlider.Value = 0;
						m_maxShipSizeSlider.Enabled = false;
						m_maxBlocksPerPlayerSlider.Value = 0;
						m_maxBlocksPerPlayerSlider.Enabled = false;
						m_totalPcuSlider.Value = 0;
						m_totalPcuSlider.Enabled = false;
					}
				};
				// The checkbox can be toggled only in experimental mode and never for a scenario
				// or workshop item.
				m_blockLimitsCheckbox.Enabled = MySandboxGame.Config.ExperimentalMode && !IsScenarioOrWorkshopItem;
			}

			// With an offline cap the PCU slider cannot go below 100, which is 10000 PCU.
			m_totalPcuSlider.MinValue = MyPlatformGameSettings.OFFLINE_TOTAL_PCU_MAX != null ? 100 : 0;
			if (MySandboxGame.Config.ExperimentalMode)
				m_totalPcuSlider.MaxValue = (MyPlatformGameSettings.OFFLINE_TOTAL_PCU_MAX / 100f) ?? m_maxTotalPcuExperimental / 100f;
			// Runs the handler once after the range is final, so the label and TotalPCU match the
			// slider value after any changes to its range.
			m_totalPcuSlider.ValueChanged(m_totalPcuSlider);
		}

		private void CreateAnimalNpcSlider()
		{
			// Bot limit range is 16..32, or 16..512 in experimental mode; the value is stored as a
			// short.
			MakeSlider(MySpaceTexts.TotalBotLimit, m_minNpcObjects, MySandboxGame.Config.ExperimentalMode ? m_maxNpcObjectsExperimental : m_maxNpcObjects, m_settings.TotalBotLimit, MySpaceTexts.ToolTipWorldSettingsTotalBotLimit, null, true, true)
				.ValueChanged += (a => m_settings.TotalBotLimit = (short)a.Value);
		}

		private void CreateMaxObjectsSlider()
		{
			// Picks 1024 in experimental mode and 56 otherwise. On console-compatible platforms
			// the result is then clamped between 16 and the platform's floating-object limit.
			int maxFloatingObjects = MySandboxGame.Config.ExperimentalMode ? m_maxFloatingObjectsExperimental : m_maxFloatingObjects;
			if (MyPlatformGameSettings.CONSOLE_COMPATIBLE)
				maxFloatingObjects = MathHelper.Clamp(maxFloatingObjects, m_minFloatingObjects, (int)MyPlatformGameSettings.LIMIT_MAX_FLOATING_OBJECTS);

			MakeSlider(MySpaceTexts.MaxFloatingObjects, m_minFloatingObjects, maxFloatingObjects, m_settings.MaxFloatingObjects, MySpaceTexts.ToolTipWorldSettingsMaxFloatingObjects, null, true, true)
				.ValueChanged += (a => m_settings.MaxFloatingObjects = (short)a.Value);
		}

		private void CreateDayDurationSlider()
		{
			// With goToNextLine true, this checkbox ends the row. Because the preceding radiation
			// checkbox left the cursor past sector 2, it is placed in the third column of that
			// row. Its initial state is set before the handler is attached, so setting it writes
			// nothing back.
			var enableRotation = CreateCheckbox(MySpaceTexts.WorldSettings_EnableSunRotation, MySpaceTexts.ToolTipWorldSettings_EnableSunRotation, 5.ToString(), true, false, null, true, false, false);
			enableRotation.IsChecked = m_settings.EnableSunRotation;

			// Outside experimental mode the slider cannot go below MIN_SAFE_TIME_FOR_SUN; in
			// experimental mode it can reach 0, which is the 1-minute end.
			float minimumVal = MIN_SAFE_TIME_FOR_SUN;
			if (MySandboxGame.Config.ExperimentalMode)
				minimumVal = 0f;
			// A 0..1 slider with non-integer values; the default argument is overwritten below
			// from the saved interval.
			m_sunDurationSlider = MakeSlider(MySpaceTexts.SunRotationPeriod, minimumVal, 1, minimumVal, MySpaceTexts.ToolTipWorldSettings_DayDuration, null, false, true, true, true);
			m_sunDurationSlider.ValueChanged += (s) =>
			{
				m_tempBuilder.Clear();
				// The slider position is mapped through InterpLog between 1 and 1440 minutes and
				// clamped to that range. It is then multiplied by 60 so the formatter gets
				// seconds, and the formatter picks the unit for the label.
				MyValueFormatter.AppendTimeInBestUnit(MathHelper.Clamp(MathHelper.InterpLog(s.Value, MIN_DAY_TIME_MINUTES, MAX_DAY_TIME_MINUTES), MIN_DAY_TIME_MINUTES, MAX_DAY_TIME_MINUTES) * 60f, m_tempBuilder);
				m_sunDurationSlider.Label.Text = m_tempBuilder.ToString();
				// The same mapping and clamp as the label, so the stored interval always stays
				// within 1..1440 minutes.
				m_settings.SunRotationIntervalMinutes = MathHelper.Clamp(MathHelper.InterpLog(s.Value, MIN_DAY_TIME_MINUTES, MAX_DAY_TIME_MINUTES), MIN_DAY_TIME_MINUTES, MAX_DAY_TIME_MINUTES);
			};
			// The inverse mapping of the saved minutes back to a slider position, clamped to 0..1
			// so a saved value outside the range cannot push the slider out of bounds.
			m_sunDurationSlider.Value = MathHelper.Clamp(MathHelper.InterpLogInv(m_settings.SunRotationIntervalMinutes, MIN_DAY_TIME_MINUTES, MAX_DAY_TIME_MINUTES), 0, 1);

			enableRotation.IsCheckedChanged += (x) =>
			{
				m_settings.EnableSunRotation = x.IsChecked;
				// The day-length slider can be used only while rotation is enabled, and never for
				// a scenario or workshop item.
				m_sunDurationSlider.Enabled = x.IsChecked && !IsScenarioOrWorkshopItem;
			};
			// Invokes the handler once by hand so the slider's enabled state matches the initial
			// checkbox state.
			enableRotation.IsCheckedChanged.Invoke(enableRotation);
		}

		private void CreateCharacterInventoryCbBox()
		{
			// Combobox keys are the multipliers themselves. The saved float is cast to int for
			// selection, so 3.0 selects the x3 entry.
			var cbBox = MakeComboBox(MySpaceTexts.WorldSettings_CharactersInventorySize, MySpaceTexts.ToolTipWorldSettings_InventorySize);
			cbBox.AddItem(1, MySpaceTexts.WorldSettings_Realistic);
			cbBox.AddItem(3, MySpaceTexts.WorldSettings_Realistic_x3);
			cbBox.AddItem(5, MySpaceTexts.WorldSettings_Realistic_x5);
			cbBox.AddItem(10, MySpaceTexts.WorldSettings_Realistic_x10);
			cbBox.SelectItemByKey((int)m_settings.InventorySizeMultiplier);
			cbBox.SelectedItemChanged += (x) => m_settings.InventorySizeMultiplier = x.GetSelectedKey();
		}

		private void CreateBlocksInventorySizeCbBox()
		{
			var cbBox = MakeComboBox(MySpaceTexts.WorldSettings_BlocksInventorySize, MySpaceTexts.ToolTipWorldSettings_BlocksInventorySize);
			cbBox.AddItem(1, MySpaceTexts.WorldSettings_Realistic);
			cbBox.AddItem(3, MySpaceTexts.WorldSettings_Realistic_x3);
			cbBox.AddItem(5, MySpaceTexts.WorldSettings_Realistic_x5);
			cbBox.AddItem(10, MySpaceTexts.WorldSettings_Realistic_x10);
			cbBox.SelectItemByKey((int)m_settings.BlocksInventorySizeMultiplier);
			cbBox.SelectedItemChanged += (x) => m_settings.BlocksInventorySizeMultiplier = x.GetSelectedKey();
		}

		private void CreateAssemblerEfficiencyCbBox()
		{
			// Assembler efficiency offers only 1, 3 and 10; the saved float is truncated to an int
			// key for selection.
			var cbBox = MakeComboBox(MySpaceTexts.WorldSettings_AssemblerEfficiency, MySpaceTexts.ToolTipWorldSettings_AssemblerEfficiency);
			cbBox.AddItem(1, MySpaceTexts.WorldSettings_Realistic);
			cbBox.AddItem(3, MySpaceTexts.WorldSettings_Realistic_x3);
			cbBox.AddItem(10, MySpaceTexts.WorldSettings_Realistic_x10);
			cbBox.SelectItemByKey((int)m_settings.AssemblerEfficiencyMultiplier);
			cbBox.SelectedItemChanged += (x) => m_settings.AssemblerEfficiencyMultiplier = x.GetSelectedKey();
		}

		private void CreateRefinerySpeedCbBox()
		{
			var cbBox = MakeComboBox(MySpaceTexts.WorldSettings_RefinerySpeed, MySpaceTexts.ToolTipWorldSettings_RefinerySpeed);
			cbBox.AddItem(1, MySpaceTexts.WorldSettings_Realistic);
			cbBox.AddItem(3, MySpaceTexts.WorldSettings_Realistic_x3);
			cbBox.AddItem(10, MySpaceTexts.WorldSettings_Realistic_x10);
			cbBox.SelectItemByKey((int)m_settings.RefinerySpeedMultiplier);
			cbBox.SelectedItemChanged += (x) => m_settings.RefinerySpeedMultiplier = x.GetSelectedKey();
		}

		private void CreateShipCooldownCbBox()
		{
			// Keys are the spawn-ship time multiplier times 10: the key 10 is the default of 1.0,
			// 5 stores 0.5 and 1000 stores 100.
			var cbBox = MakeComboBox(MySpaceTexts.WorldSettings_RespawnShipCooldown, MySpaceTexts.ToolTipWorldSettings_RespawnShipCooldown);
			cbBox.AddItem(0, MySpaceTexts.WorldSettings_RespawnShip_CooldownsDisabled);
			cbBox.AddItem(1, MySpaceTexts.WorldSettings_RespawnShip_x01);
			cbBox.AddItem(2, MySpaceTexts.WorldSettings_RespawnShip_x02);
			cbBox.AddItem(5, MySpaceTexts.WorldSettings_RespawnShip_x05);
			cbBox.AddItem(10, MySpaceTexts.WorldSettings_RespawnShip_Default);
			cbBox.AddItem(20, MySpaceTexts.WorldSettings_RespawnShip_x2);
			cbBox.AddItem(50, MySpaceTexts.WorldSettings_RespawnShip_x5);
			cbBox.AddItem(100, MySpaceTexts.WorldSettings_RespawnShip_x10);
			cbBox.AddItem(200, MySpaceTexts.WorldSettings_RespawnShip_x20);
			cbBox.AddItem(500, MySpaceTexts.WorldSettings_RespawnShip_x50);
			cbBox.AddItem(1000, MySpaceTexts.WorldSettings_RespawnShip_x100);
			// The saved multiplier is converted to a key the same way, so 0.5 selects 5 and 2.0
			// selects 20.
			cbBox.SelectItemByKey((int)(m_settings.SpawnShipTimeMultiplier * 10f));
			cbBox.SelectedItemChanged += (x) => m_settings.SpawnShipTimeMultiplier = x.GetSelectedKey() / 10f;
		}

		private void CreateWeldingSpeedCbBox()
		{
			// Keys are tenths of the welder multiplier: 5 stores 0.5 and 50 stores 5.0.
			MyGuiControlCombobox cbBox = MakeComboBox(MySpaceTexts.WorldSettings_WelderSpeed, MySpaceTexts.ToolTipWorldSettings_WeldingSpeed);
			cbBox.AddItem(5, MySpaceTexts.WorldSettings_Realistic_half);
			cbBox.AddItem(10, MySpaceTexts.WorldSettings_Realistic);
			cbBox.AddItem(20, MySpaceTexts.WorldSettings_Realistic_x2);
			cbBox.AddItem(50, MySpaceTexts.WorldSettings_Realistic_x5);
			cbBox.SelectItemByKey((int)(m_settings.WelderSpeedMultiplier * 10f));
			cbBox.SelectedItemChanged += (x) => m_settings.WelderSpeedMultiplier = x.GetSelectedKey() / 10f;
		}

		private void CreateGrindingSpeedCbBox()
		{
			// Keys are tenths of the grinder multiplier, the same as for the welder: 20 stores
			// 2.0.
			MyGuiControlCombobox cbBox = MakeComboBox(MySpaceTexts.WorldSettings_GrinderSpeed, MySpaceTexts.ToolTipWorldSettings_GrindingSpeed);
			cbBox.AddItem(5, MySpaceTexts.WorldSettings_Realistic_half);
			cbBox.AddItem(10, MySpaceTexts.WorldSettings_Realistic);
			cbBox.AddItem(20, MySpaceTexts.WorldSettings_Realistic_x2);
			cbBox.AddItem(50, MySpaceTexts.WorldSettings_Realistic_x5);
			cbBox.SelectItemByKey((int)(m_settings.GrinderSpeedMultiplier * 10f));
			cbBox.SelectedItemChanged += (x) => m_settings.GrinderSpeedMultiplier = x.GetSelectedKey() / 10f;
		}

		private void CreateSoundModeCbBox()
		{
			var cbBox = MakeComboBox(MySpaceTexts.WorldSettings_SoundMode, MySpaceTexts.ToolTipWorldSettingsSoundMode);
			cbBox.AddItem((int)MySoundModeEnum.Arcade, MySpaceTexts.WorldSettings_ArcadeSound);
			cbBox.AddItem((int)MySoundModeEnum.Realistic, MySpaceTexts.WorldSettings_RealisticSound);
			// Arcade is key 0 and Realistic is key 1; the bool setting decides which is selected.
			cbBox.SelectItemByKey((long)(m_settings.RealisticSound ? MySoundModeEnum.Realistic : MySoundModeEnum.Arcade));
			cbBox.SelectedItemChanged += (x) => m_settings.RealisticSound = (MySoundModeEnum)x.GetSelectedKey() == MySoundModeEnum.Realistic;
		}

		private void CreateSolarRadiationIntensityDropdown()
		{
			m_solarRadiationDropdown = MakeComboBox(MySpaceTexts.WorldSettings_SolarRadiation, MySpaceTexts.ToolTipWorldSettingsSolarRadiation);
			// The control's Name is set to the string "Radiation".
			m_solarRadiationDropdown.Name = "Radiation";
			m_solarRadiationDropdown.AddItem((long)MySolarRadiationIntensity.DISABLED, MySpaceTexts.WorldSettings_SolarRadiation_Disabled);
			m_solarRadiationDropdown.AddItem((long)MySolarRadiationIntensity.LIGHT, MySpaceTexts.WorldSettings_SolarRadiation_Light);
			m_solarRadiationDropdown.AddItem((long)MySolarRadiationIntensity.MEDIUM, MySpaceTexts.WorldSettings_SolarRadiation_Medium);
			m_solarRadiationDropdown.AddItem((long)MySolarRadiationIntensity.HEAVY, MySpaceTexts.WorldSettings_SolarRadiation_Heavy);

			// The saved intensity times 10 gives the key; for example 0.5 becomes 5, which selects
			// LIGHT.
			m_solarRadiationDropdown.SelectItemByKey((long)(m_settings.SolarRadiationIntensity * 10));
			m_solarRadiationDropdown.SelectedItemChanged += (x) => m_settings.SolarRadiationIntensity = x.GetSelectedKey() * 0.1f;
		}

		private void CreateReputationDecayDropdown()
		{
			m_reputationDecayDropdown = MakeComboBox(MySpaceTexts.WorldSettings_ReputationDecayRate, MySpaceTexts.ToolTipWorldSettingsReputationDecay);
			m_reputationDecayDropdown.AddItem((long)MyReputationDecayRate.DISABLED, MySpaceTexts.WorldSettings_ChangeRate_Disabled);
			m_reputationDecayDropdown.AddItem((long)MyReputationDecayRate.SLOW, MySpaceTexts.WorldSettings_ChangeRate_Slow);
			m_reputationDecayDropdown.AddItem((long)MyReputationDecayRate.MODERATE, MySpaceTexts.WorldSettings_ChangeRate_Moderate);
			m_reputationDecayDropdown.AddItem((long)MyReputationDecayRate.FAST, MySpaceTexts.WorldSettings_ChangeRate_Fast);

			m_reputationDecayDropdown.SelectItemByKey((long)(m_settings.ReputationDecayRate * 100));
			// Keys are percentages: 25 stores a decay rate of 0.25.
			m_reputationDecayDropdown.SelectedItemChanged += (x) => m_settings.ReputationDecayRate = x.GetSelectedKey() * 0.01f;
		}

		private void CreateFoodConsumptionRateDropdown()
		{
			m_foodComboBox = MakeComboBox(MySpaceTexts.WorldSettings_FoodConsumptionRate, MySpaceTexts.ToolTipWorldSettingsFoodConsumptionRate);
			// The control's Name is set to the string "FoodConsumption".
			m_foodComboBox.Name = "FoodConsumption";
			m_foodComboBox.AddItem((long)MyFoodConsumptionRate.DISABLED, MySpaceTexts.WorldSettings_ChangeRate_Disabled);
			m_foodComboBox.AddItem((long)MyFoodConsumptionRate.SLOW, MySpaceTexts.WorldSettings_ChangeRate_Slow);
			m_foodComboBox.AddItem((long)MyFoodConsumptionRate.MODERATE, MySpaceTexts.WorldSettings_ChangeRate_Moderate);
			m_foodComboBox.AddItem((long)MyFoodConsumptionRate.FAST, MySpaceTexts.WorldSettings_ChangeRate_Fast);

			// The saved rate times 100 gives the key; 0.5 selects MODERATE.
			m_foodComboBox.SelectItemByKey((long)(m_settings.FoodConsumptionRate * 100));
			m_foodComboBox.SelectedItemChanged += (x) => m_settings.FoodConsumptionRate = x.GetSelectedKey() * 0.01f;
			// Food consumption is unavailable in Creative mode. RefreshModeDependentControls also
			// resets it to its first entry when it is disabled.
			m_foodComboBox.Enabled = (m_mode != MyGameModeEnum.Creative) && !IsScenarioOrWorkshopItem;
		}

		private void CreateRetrievalTimeMultiplierDropdown()
		{
			m_retrievalRateDropdown = MakeComboBox(MySpaceTexts.WorldSettings_RetrievalTime, MySpaceTexts.ToolTipWorldSettingsRetrievalTime);
			m_retrievalRateDropdown.AddItem((long)MyRetrievalTimeRate.DISABLED, MySpaceTexts.WorldSettings_ChangeRate_Disabled);
			m_retrievalRateDropdown.AddItem((long)MyRetrievalTimeRate.SLOW, MySpaceTexts.WorldSettings_ChangeRate_Slow);
			m_retrievalRateDropdown.AddItem((long)MyRetrievalTimeRate.MODERATE, MySpaceTexts.WorldSettings_ChangeRate_Moderate);
			m_retrievalRateDropdown.AddItem((long)MyRetrievalTimeRate.FAST, MySpaceTexts.WorldSettings_ChangeRate_Fast);

			// Keys are percentages of the retrieval multiplier: 1.0 selects MODERATE (100), and
			// FAST stores 2.0.
			m_retrievalRateDropdown.SelectItemByKey((long)(m_settings.GridStorageRetrievalTimeMultiplier * 100));
			m_retrievalRateDropdown.SelectedItemChanged += (x) => m_settings.GridStorageRetrievalTimeMultiplier = x.GetSelectedKey() * 0.01f;
		}

		/// <summary>
		/// Called from outside when the game mode changes, so that the mode-dependent controls are
		/// enabled, disabled and reset again without rebuilding the panel.
		/// </summary>
		public void ChangeGameMode(MyGameModeEnum newGameMode)
		{
			m_mode = newGameMode;
			RefreshModeDependentControls();
		}

		/// <summary>
		/// When radiation is on, the solar dropdown is enabled except for scenarios and workshop
		/// items. When it is off, the dropdown is disabled and reset to the DISABLED key.
		/// </summary>
		private void RefreshRadiationDependentControls()
		{
			if (m_radiationFeatureCheckbox.IsChecked)
				m_solarRadiationDropdown.Enabled = !IsScenarioOrWorkshopItem;
			else
			{
				m_solarRadiationDropdown.Enabled = false;
				m_solarRadiationDropdown.SelectItemByKey((long)MySolarRadiationIntensity.DISABLED);
			}
		}

		/// <summary>
		/// This applies only when neither a campaign nor a workshop item was given; in that case
		/// the states set by customOnly stay as they are.
		/// </summary>
		private void RefreshAirtightnessDependentControls()
		{
			if (m_campaignObjectBuilder == null && m_workshopItem == null)
			{
				if (m_airtightnessCheckbox.IsChecked)
				{
					m_radiationFeatureCheckbox.Enabled = true;
					// With pressurization on, the solar dropdown follows the radiation checkbox.
					m_solarRadiationDropdown.Enabled = m_radiationFeatureCheckbox.IsChecked;
				}
				else
				{
					m_solarRadiationDropdown.Enabled = false;
					// Without pressurization, radiation is forced off in three places: the
					// dropdown is reset, the checkbox is disabled and unchecked, and the setting
					// is cleared directly.
					m_solarRadiationDropdown.SelectItemByKey((long)MySolarRadiationIntensity.DISABLED);

					m_radiationFeatureCheckbox.Enabled = false;
					m_radiationFeatureCheckbox.IsChecked = false;
					m_settings.EnableRadiation = false;
				}
			}
		}

		private void RefreshModeDependentControls()
		{
			// Enabled only outside Creative and never for a scenario or workshop item; when
			// disabled, the first entry, DISABLED, is selected.
			m_foodComboBox.Enabled = (m_mode != MyGameModeEnum.Creative) && !IsScenarioOrWorkshopItem;
			if (!m_foodComboBox.Enabled)
				m_foodComboBox.SelectItemByIndex(0);

			if (m_dropsCheckbox != null)
				m_dropsCheckbox.Enabled = m_dropsCheckbox.IsChecked = (m_mode != MyGameModeEnum.Creative) && !IsScenarioOrWorkshopItem;
			// The reverse of drops: copy-paste is enabled and checked only in Creative, and
			// disabled and unchecked otherwise.
			m_copypasteCheckbox.Enabled = m_copypasteCheckbox.IsChecked = (m_mode == MyGameModeEnum.Creative) && !IsScenarioOrWorkshopItem;

			// Survival buffs and reduced stats are available only in Survival mode; leaving
			// Survival also unchecks them.
			m_survivalBuffsCheckbox.Enabled = m_mode == MyGameModeEnum.Survival && !IsScenarioOrWorkshopItem;
			if (!m_survivalBuffsCheckbox.Enabled)
				m_survivalBuffsCheckbox.IsChecked = false;

			m_reducedStats.Enabled = m_mode == MyGameModeEnum.Survival && !IsScenarioOrWorkshopItem;
			if (!m_reducedStats.Enabled)
				m_reducedStats.IsChecked = false;

			// Creative mode turns space-suit respawn on but does not disable it; other modes leave
			// the current state unchanged.
			if (m_mode == MyGameModeEnum.Creative)
				m_spacesuitRespawnCheckbox.IsChecked = true;
		}

		private void CreateLimitWorldSizeCbBox()
		{
			// The five preset entries are added so that each one's key equals its index, from 0
			// for TEN_KM to 4 for UNLIMITED. The removal loop below depends on that.
			MyGuiControlCombobox cbBox = MakeComboBox(MySpaceTexts.WorldSettings_LimitWorldSize, MySpaceTexts.ToolTipWorldSettingsLimitWorldSize);
			cbBox.AddItem((int)MyWorldSizeEnum.TEN_KM, MySpaceTexts.WorldSettings_WorldSize10Km);
			cbBox.AddItem((int)MyWorldSizeEnum.TWENTY_KM, MySpaceTexts.WorldSettings_WorldSize20Km);
			cbBox.AddItem((int)MyWorldSizeEnum.FIFTY_KM, MySpaceTexts.WorldSettings_WorldSize50Km);
			cbBox.AddItem((int)MyWorldSizeEnum.HUNDRED_KM, MySpaceTexts.WorldSettings_WorldSize100Km);
			cbBox.AddItem((int)MyWorldSizeEnum.UNLIMITED, MySpaceTexts.WorldSettings_WorldSizeUnlimited);

			// WorldSizeKm 0 means unlimited. Any value other than 0, 10, 20, 50 or 100 adds a
			// sixth CUSTOM entry and keeps the value; for example 30 km is kept in
			// m_customWorldSize and CUSTOM is selected.
			switch (m_settings.WorldSizeKm)
			{
				case 0:
					cbBox.SelectItemByKey((int)MyWorldSizeEnum.UNLIMITED);
					break;
				case 10:
					cbBox.SelectItemByKey((int)MyWorldSizeEnum.TEN_KM);
					break;
				case 20:
					cbBox.SelectItemByKey((int)MyWorldSizeEnum.TWENTY_KM);
					break;
				case 50:
					cbBox.SelectItemByKey((int)MyWorldSizeEnum.FIFTY_KM);
					break;
				case 100:
					cbBox.SelectItemByKey((int)MyWorldSizeEnum.HUNDRED_KM);
					break;
				default:
					cbBox.AddItem((int)MyWorldSizeEnum.CUSTOM, MySpaceTexts.WorldSettings_WorldSizeCustom);
					m_customWorldSize = m_settings.WorldSizeKm;
					cbBox.SelectItemByKey((int)MyWorldSizeEnum.CUSTOM);
					break;
			}

			// Presets smaller than the world's minimum size are removed. Unlimited (0) is kept,
			// because only sizes above zero are compared.
			if (m_settings.MinimumWorldSize > 0)
			{
				// Walking from the last index down means removing an item shifts only items
				// already checked. For example, with a minimum of 40, indices 1 (20 km) and 0 (10
				// km) are removed.
				for (int i = cbBox.GetItemsCount() - 1; i >= 0; i--)
				{
					int worldSizeItem = GetWorldSize((MyWorldSizeEnum)i);
					if (worldSizeItem > 0 && worldSizeItem < m_settings.MinimumWorldSize)
					{
						cbBox.RemoveItemByIndex(i);
					}
				}
				// If the saved size was removed, the first remaining entry is selected and written
				// to WorldSizeKm here, because the handler is attached only afterwards.
				if (cbBox.GetSelectedIndex() == -1)
				{
					cbBox.SelectItemByIndex(0);
					m_settings.WorldSizeKm = GetWorldSize((MyWorldSizeEnum)cbBox.GetSelectedKey());
				}
			}

			// Attached only after the initial selection and any removals, so setting up the
			// combobox writes nothing beyond the fallback above.
			cbBox.SelectedItemChanged += (x) => m_settings.WorldSizeKm = GetWorldSize((MyWorldSizeEnum)x.GetSelectedKey());
		}

		/// <summary>
		/// Converts a combobox key to kilometres; UNLIMITED and any unknown key give 0, and CUSTOM
		/// gives back the size kept while building the combobox.
		/// </summary>
		private int GetWorldSize(MyWorldSizeEnum worldSize)
		{
			switch (worldSize)
			{
				case MyWorldSizeEnum.TEN_KM:
					return 10;
				case MyWorldSizeEnum.TWENTY_KM:
					return 20;
				case MyWorldSizeEnum.FIFTY_KM:
					return 50;
				case MyWorldSizeEnum.HUNDRED_KM:
					return 100;
				case MyWorldSizeEnum.UNLIMITED:
					return 0;
				case MyWorldSizeEnum.CUSTOM:
					return m_customWorldSize;
				default:
					return 0;
			}
		}

		private void CreateGlobalEncounterCapSlider()
		{
			// Created with the platform default, then moved to the saved cap at once, before the
			// handler is attached.
			MyGuiControlSlider encounterCapSlider = MakeSlider(MySpaceTexts.AdvancedWorldSettings_GlobalEncounterCap, 0, MyPlatformGameSettings.GLOBAL_ENCOUTER_CAP_MAX, MyPlatformGameSettings.GLOBAL_ENCOUTER_CAP_DEFAULT, MySpaceTexts.ToolTipWorldSettings_GlobalEncounterCap, null, true, true);
			encounterCapSlider.Value = m_settings.GlobalEncounterCap;
			encounterCapSlider.ValueChanged += (a => m_settings.GlobalEncounterCap = ((int)a.Value));
		}

		private void CreateViewDistanceCbBox()
		{
			MyGuiControlCombobox cbBox = MakeComboBox(MySpaceTexts.WorldSettings_ViewDistance, MySpaceTexts.ToolTipWorldSettingsViewDistance);
			cbBox.AddItem((int)MyViewDistanceEnum.FIVE_KM, MySpaceTexts.WorldSettings_ViewDistance_5_Km);
			cbBox.AddItem((int)MyViewDistanceEnum.SEVEN_KM, MySpaceTexts.WorldSettings_ViewDistance_7_Km);
			// The 10 and 15 km entries appear only when the platform does not limit view distance,
			// and 20 to 50 km also need experimental mode.
			if (!MyPlatformGameSettings.LIMIT_VIEW_DISTANCE)
			{
				cbBox.AddItem((int)MyViewDistanceEnum.TEN_KM, MySpaceTexts.WorldSettings_ViewDistance_10_Km);
				cbBox.AddItem((int)MyViewDistanceEnum.FIFTEEN_KM, MySpaceTexts.WorldSettings_ViewDistance_15_Km);
				if (MySandboxGame.Config.ExperimentalMode)
				{
					cbBox.AddItem((int)MyViewDistanceEnum.TWENTY_KM, MySpaceTexts.WorldSettings_ViewDistance_20_Km);
					cbBox.AddItem((int)MyViewDistanceEnum.THIRTY_KM, MySpaceTexts.WorldSettings_ViewDistance_30_Km);
					cbBox.AddItem((int)MyViewDistanceEnum.FORTY_KM, MySpaceTexts.WorldSettings_ViewDistance_40_Km);
					cbBox.AddItem((int)MyViewDistanceEnum.FIFTY_KM, MySpaceTexts.WorldSettings_ViewDistance_50_Km);
				}
			}

			// The saved metres are used directly as the key, because the keys are the
			// MyViewDistanceEnum metre values.
			cbBox.SelectItemByKey(m_settings.ViewDistance);
			cbBox.SelectedItemChanged += (x) => m_settings.ViewDistance = (int)x.GetSelectedKey();
		}

		private void CreateEnvironmentHostilityCbBox()
		{
			var cbBox = MakeComboBox(MySpaceTexts.WorldSettings_EnvironmentHostility, MySpaceTexts.ToolTipWorldSettingsEnvironment);
			cbBox.AddItem((int)MyEnvironmentHostilityEnum.SAFE, MySpaceTexts.WorldSettings_EnvironmentHostilitySafe);
			cbBox.AddItem((int)MyEnvironmentHostilityEnum.NORMAL, MySpaceTexts.WorldSettings_EnvironmentHostilityNormal);
			cbBox.AddItem((int)MyEnvironmentHostilityEnum.CATACLYSM, MySpaceTexts.WorldSettings_EnvironmentHostilityCataclysm);
			cbBox.AddItem((int)MyEnvironmentHostilityEnum.CATACLYSM_UNREAL, MySpaceTexts.WorldSettings_EnvironmentHostilityCataclysmUnreal);
			cbBox.SelectItemByKey((int)m_settings.EnvironmentHostility);
			cbBox.SelectedItemChanged += (x) => m_settings.EnvironmentHostility = (MyEnvironmentHostilityEnum)(int)x.GetSelectedKey();
		}

		private void CreateAsteroidAmountCbBox()
		{
			var cbBox = MakeComboBox(MySpaceTexts.Asteroid_Amount, MySpaceTexts.ToolTipWorldSettingsAsteroidAmount);
			// The procedural entries are added only when asteroid fields are enabled;
			// ProceduralHigh also needs experimental mode.
			if (MyFakes.ENABLE_ASTEROID_FIELDS)
			{
				cbBox.AddItem((int)AsteroidAmountEnum.ProceduralNone, MySpaceTexts.WorldSettings_AsteroidAmountProceduralNone);
				cbBox.AddItem((int)AsteroidAmountEnum.ProceduralLowest, MySpaceTexts.WorldSettings_AsteroidAmountProceduralLowest);
				cbBox.AddItem((int)AsteroidAmountEnum.ProceduralLow, MySpaceTexts.WorldSettings_AsteroidAmountProceduralLow);
				cbBox.AddItem((int)AsteroidAmountEnum.ProceduralNormal, MySpaceTexts.WorldSettings_AsteroidAmountProceduralNormal);
				if (MySandboxGame.Config.ExperimentalMode)
					cbBox.AddItem((int)AsteroidAmountEnum.ProceduralHigh, MySpaceTexts.WorldSettings_AsteroidAmountProceduralHigh);

				cbBox.SetToolTip(MyTexts.GetString(MySpaceTexts.ToolTipWorldSettingsAsteroidAmount));
			}

			// The saved density times 100 is truncated to an int and matched against fixed values.
			// For example 0.25 gives 25 and selects ProceduralLow, 0.5 gives 50 and selects
			// ProceduralHigh, and any value that matches none of them also selects ProceduralLow.
			switch ((int)(m_settings.ProceduralDensity * 100))
			{
				case 10:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralLowest);
					break;
				case 25:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralLow);
					break;
				case 35:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralNormal);
					break;
				case 50:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralHigh);
					break;
				case 0:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralNone);
					break;
				default:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralLow);
					break;
			}

			// Each key is turned into a fixed density: 0.1, 0.25, 0.35, 0.5 or 0. A key outside
			// those five throws InvalidBranchException.
			cbBox.SelectedItemChanged += (x) =>
			{
				switch ((AsteroidAmountEnum)(int)x.GetSelectedKey())
				{
					case AsteroidAmountEnum.ProceduralLowest:
						m_settings.ProceduralDensity = 0.1f;
						break;
					case AsteroidAmountEnum.ProceduralLow:
						m_settings.ProceduralDensity = 0.25f;
						break;
					case AsteroidAmountEnum.ProceduralNormal:
						m_settings.ProceduralDensity = 0.35f;
						break;
					case AsteroidAmountEnum.ProceduralHigh:
						m_settings.ProceduralDensity = 0.5f;
						break;
					case AsteroidAmountEnum.ProceduralNone:
						m_settings.ProceduralDensity = 0.0f;
						break;
					default:
						throw new InvalidBranchException();
				}
			};
		}

		private void CreateEncounterAmountCbBox()
		{
			// Uses the asteroid amount keys and labels for encounter density. Unlike the asteroid
			// box, there is no ProceduralNone entry here.
			var cbBox = MakeComboBox(MySpaceTexts.Encounter_Amount, MySpaceTexts.ToolTipWorldSettingsEncountersAmount);
			if (MyFakes.ENABLE_ASTEROID_FIELDS)
			{
				cbBox.AddItem((int)AsteroidAmountEnum.ProceduralLowest, MySpaceTexts.WorldSettings_AsteroidAmountProceduralLowest);
				cbBox.AddItem((int)AsteroidAmountEnum.ProceduralLow, MySpaceTexts.WorldSettings_AsteroidAmountProceduralLow);
				cbBox.AddItem((int)AsteroidAmountEnum.ProceduralNormal, MySpaceTexts.WorldSettings_AsteroidAmountProceduralNormal);
				if (MySandboxGame.Config.ExperimentalMode)
					cbBox.AddItem((int)AsteroidAmountEnum.ProceduralHigh, MySpaceTexts.WorldSettings_AsteroidAmountProceduralHigh);

				cbBox.SetToolTip(MyTexts.GetString(MySpaceTexts.ToolTipWorldSettingsEncountersAmount));
			}

			// The same truncate-and-match rule as for asteroid density: 0.25 gives 25 and selects
			// ProceduralLow, and any unmatched value falls back to it.
			switch ((int)(m_settings.EncounterDensity * 100))
			{
				default:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralLow);
					break;
				case 10:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralLowest);
					break;
				case 25:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralLow);
					break;
				case 35:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralNormal);
					break;
				case 50:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralHigh);
					break;
				case 0:
					cbBox.SelectItemByKey((int)AsteroidAmountEnum.ProceduralNone);
					break;
			}

			// Turns the chosen key into the same fixed densities used for asteroids and writes
			// them to EncounterDensity.
			cbBox.SelectedItemChanged += (x) =>
			{
				switch ((AsteroidAmountEnum)(int)x.GetSelectedKey())
				{
					case AsteroidAmountEnum.ProceduralLowest:
						m_settings.EncounterDensity = 0.1f;
						break;
					case AsteroidAmountEnum.ProceduralLow:
						m_settings.EncounterDensity = 0.25f;
						break;
					case AsteroidAmountEnum.ProceduralNormal:
						m_settings.EncounterDensity = 0.35f;
						break;
					case AsteroidAmountEnum.ProceduralHigh:
						m_settings.EncounterDensity = 0.5f;
						break;
					case AsteroidAmountEnum.ProceduralNone:
						m_settings.EncounterDensity = 0.0f;
						break;
					default:
						throw new InvalidBranchException();
				}
			};
		}
		#region Helper methods

		/// <summary>
		/// Places a centred caption at the parent's horizontal middle and a separator line starting
		/// a margin in from the left. Each caption moves the cursor down by 0.025 + 0.025 + 2 ×
		/// 0.0125 + 0.025 = 0.1 in total.
		/// </summary>
		private void AddCaption(MyStringId caption)
		{
			m_currentPosition = new Vector2(m_defaultStartingPosition.X + m_mainSettingsParent.Size.X / 2f, m_currentPosition.Y + 0.025f);
			m_mainSettingsParent.Controls.Add(new MyGuiControlLabel(m_currentPosition, null, MyTexts.GetString(caption), null, 1.2f, "Blue", MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER, true, m_parentSize.X, false, 0.7f));
			m_currentPosition.Y += 0.025f;
			m_currentPosition.X = m_defaultStartingPosition.X + 0.025f;
			// The separator is narrower than the parent by 0.075, which leaves side margins.
			m_separatorList.AddHorizontal(m_currentPosition, m_mainSettingsParent.Size.X - 0.075f, m_lineHeight);
			GoToNextLine();
			GoToNextLine();
			m_currentPosition.Y += 0.025f;
		}

		/// <summary>
		/// Adds a left-aligned label at the cursor. It either ends the line, moving down by the
		/// label height plus the line gap, or leaves the cursor just after the label with one
		/// button spacing of gap.
		/// </summary>
		private void MakeLabel(MyStringId textEnum, bool moveToNextLine = true, bool moveToStartOfLine = true)
		{
			if (moveToStartOfLine)
				m_currentPosition.X = m_defaultStartingPosition.X + 0.025f;
			MyGuiControlLabel labl = new MyGuiControlLabel(m_currentPosition, null, MyTexts.GetString(textEnum), null, 0.8f, "Blue", MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER, true, m_maxLabelWidth, false, 0.7f);
			labl.DrawAlign = MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER;
			// Recalculates the size so that the Size read below reflects the text, since the
			// cursor moves by it.
			labl.RecalculateSize();
			m_mainSettingsParent.Controls.Add(labl);

			if (moveToNextLine)
			{
				m_currentPosition.Y += labl.Size.Y;
				GoToNextLine();
			}
			else
				m_currentPosition.X += labl.Size.X + MyGuiConstants.GENERIC_BUTTON_SPACING.X;
		}

		/// <summary>
		/// Every combobox is placed in sector 2 next to its label, two button widths plus one
		/// spacing wide plus a small extra width. The cursor then moves down by the combobox height
		/// and one line gap.
		/// </summary>
		private MyGuiControlCombobox MakeComboBox(MyStringId labelText, MyStringId? tooltipId = null, string tooltipArgs = null, bool customOnly = true)
		{
			MakeLabel(labelText, moveToNextLine: false, moveToStartOfLine: true);
			GoToSector2();
			var comboBox = new MyGuiControlCombobox(m_currentPosition, new Vector2(MyGuiConstants.WORLD_SETTINGS_BUTTON_SIZE.X * 2 + MyGuiConstants.GENERIC_BUTTON_SPACING.X + m_comboboxXSizeOffset, MyGuiConstants.WORLD_SETTINGS_BUTTON_SIZE.Y));
			comboBox.OriginAlign = MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER;
			CorrectPositioningOfSector2Elements(comboBox);
			if (tooltipId != null)
				comboBox.SetToolTip(string.Format(MyTexts.GetString(tooltipId.Value), tooltipArgs));
			// With customOnly, a combobox is disabled for scenarios and workshop items; the
			// refresh methods can later enable or disable it again.
			if (customOnly)
				if (IsScenarioOrWorkshopItem)
					comboBox.Enabled = false;
			comboBox.PositionX += m_comboboxXOffset;
			m_mainSettingsParent.Controls.Add(comboBox);
			m_currentPosition.Y += comboBox.Size.Y;
			GoToNextLine();
			return comboBox;
		}

		/// <summary>
		/// Every slider is placed in sector 2 next to its label with the same width as a combobox.
		/// The starting value is set before the control is added, and the cursor moves down by the
		/// slider height minus a small overlap and one line gap.
		/// </summary>
		private MyGuiControlSlider MakeSlider(MyStringId labelText, float min, float max, float defaultValue, MyStringId? tooltipId = null, string tooltipArgs = null, bool intValues = true, bool customLabelPosition = false, bool customLabelText = false, bool customOnly = true)
		{
			MakeLabel(labelText, moveToNextLine: false, moveToStartOfLine: true);
			GoToSector2();
			MyGuiControlSlider ctrl = new MyGuiControlSlider(m_currentPosition, min, max, MyGuiConstants.WORLD_SETTINGS_BUTTON_SIZE.X * 2f + MyGuiConstants.GENERIC_BUTTON_SPACING.X, intValues: intValues, sliderStyle: MyGuiControlSliderStyleEnum.Default, originAlign: MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER, labelScale: 0.8f, labelFont: MyFontEnum.White, labelSpaceWidth: 0.028f);
			if (tooltipId != null)
				ctrl.SetToolTip(string.Format(MyTexts.GetString(tooltipId.Value), tooltipArgs));
			// With a custom label position, the slider is narrowed and its value label is moved
			// right by the same amount, so the slider and its label together take the same space.
			if (customLabelPosition)
			{
				ctrl.Size = new Vector2(ctrl.Size.X - m_sliderXSizeOffsetForCustomLabel, ctrl.Size.Y);
				ctrl.CustomLabelPosition = true;
				ctrl.Label.PositionX += m_sliderXSizeOffsetForCustomLabel;
			}
			ctrl.CustomLabelText = customLabelText;
			CorrectPositioningOfSector2Elements(ctrl);
			ctrl.PositionX += m_sliderXOffset;
			// This setting happens before any handler is attached by the caller, so the callers
			// call their handler themselves when the label needs to show a value from the start.
			ctrl.Value = defaultValue;
			m_currentPosition.Y += ctrl.Size.Y;
			m_currentPosition.Y -= 0.008333334f;
			m_mainSettingsParent.Controls.Add(ctrl);
			GoToNextLine();
			if (customOnly)
				if (IsScenarioOrWorkshopItem)
					ctrl.Enabled = false;
			return ctrl;
		}

		/// <summary>
		/// Lays checkboxes out two per row. When the cursor is still at or before sector 2, the
		/// label starts the line and the box goes in sector 2. Otherwise the label follows the
		/// previous box, the box goes in the third column and goToNextLine is forced to true. A
		/// call with goToNextLine false therefore keeps the row open for exactly one more checkbox.
		/// </summary>
		private MyGuiControlCheckbox CreateCheckbox(MyStringId labelId, MyStringId? tooltipId = null, string tooltipArgs = null, bool customOnly = true, bool isChecked = false, Action<MyGuiControlCheckbox> isCheckedChanged = null, bool goToNextLine = true, bool experimentalForEnabled = false, bool experimentalForDisabled = false)
		{
			MyGuiControlCheckbox chkbox = new MyGuiControlCheckbox(null, null, null, false, MyGuiControlCheckboxStyleEnum.Default, MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER);
			MakeLabel(labelId, moveToNextLine: false, moveToStartOfLine: m_currentPosition.X <= GetSector2Start());
			if (m_currentPosition.X <= GetSector2Start())
			{
				GoToSector2();
			}
			else
			{
				goToNextLine = true;
				GoToSector3_Checkboxes();
			}

			chkbox.IsChecked = isChecked;
			chkbox.Position = new Vector2(m_currentPosition.X + m_checkboxXOffset, m_currentPosition.Y);
			chkbox.IsCheckedChanged += isCheckedChanged;
			// Moves the cursor past the box so that a following same-row label starts after it.
			m_currentPosition.X += chkbox.Size.X + 0.0125f;
			m_mainSettingsParent.Controls.Add(chkbox);
			CorrectPositioningOfSector2Elements(chkbox);
			if (goToNextLine)
			{
				// Checkbox rows are packed more tightly than other rows by adding the negative
				// m_checkboxLineOffset.
				m_currentPosition.Y += chkbox.Size.Y + m_checkboxLineOffset;
				GoToNextLine();
			}
			if (customOnly)
				if (IsScenarioOrWorkshopItem)
					chkbox.Enabled = false;
			if (tooltipId != null)
				chkbox.SetToolTip(string.Format(MyTexts.GetString(tooltipId.Value), tooltipArgs));

			// Outside experimental mode the checkbox is handed to MyVisualScriptLogicProvider, to
			// SetEnabledByExperimental or to SetDisabledByExperimental according to the flag.
			if (experimentalForEnabled)
			{
				if (!MySandboxGame.Config.ExperimentalMode)
					MyVisualScriptLogicProvider.SetEnabledByExperimental(chkbox);
			}

			if (experimentalForDisabled)
			{
				if (!MySandboxGame.Config.ExperimentalMode)
					MyVisualScriptLogicProvider.SetDisabledByExperimental(chkbox);
			}

			return chkbox;
		}

		/// <summary>
		/// Moves every sector-2 control up by a quarter of its height and left by one button
		/// spacing, to line it up with its label.
		/// </summary>
		private void CorrectPositioningOfSector2Elements(MyGuiControlBase element)
		{
			element.PositionY -= element.Size.Y / 4;
			element.PositionX -= MyGuiConstants.GENERIC_BUTTON_SPACING.X;
		}

		/// <summary>
		/// Every row advance adds the same gap of 0.0125 and returns X to the left edge, which is
		/// at or before sector 2, so the next checkbox starts a new row.
		/// </summary>
		private void GoToNextLine()
		{
			m_currentPosition.Y += 0.0125f;
			m_currentPosition.X = m_defaultStartingPosition.X;
		}

		private void GoToSector2()
		{
			m_currentPosition.X = GetSector2Start();
		}

		/// <summary>
		/// The third column starts a full label-column width plus a margin and
		/// m_checkboxSector3XOffset to the right of sector 2.
		/// </summary>
		private void GoToSector3_Checkboxes()
		{
			GoToSector2();
			m_currentPosition.X += 0.025f + m_maxLabelWidth + m_checkboxSector3XOffset;
		}

		/// <summary>
		/// Sector 2 starts after the left margin, the label width budget and one button spacing.
		/// Comboboxes, sliders and first-column checkboxes all line up on this X.
		/// </summary>
		private float GetSector2Start()
		{
			return m_defaultStartingPosition.X + 0.025f + m_maxLabelWidth + MyGuiConstants.GENERIC_BUTTON_SPACING.X;
		}

		/// <summary>
		/// Gives keyboard focus to the first control in the parent's list. Nothing happens when the
		/// screen is null or the parent has no controls.
		/// </summary>
		public void ForceFocusFirstElement(MyGuiScreenBase parentScreen)
		{
			if (parentScreen != null)
			{
				if (m_mainSettingsParent?.Controls.Count > 0)
				{
					var c = m_mainSettingsParent.Controls[0];
					parentScreen.FocusedControl = c;
					parentScreen.ForceFocus(c);
				}
			}
		}
		#endregion
		/// <summary>
		/// Returns the settings object that the handlers have been writing to, including changes
		/// made during construction and by the refresh methods.
		/// </summary>
		public MyObjectBuilder_SessionSettings GetSettings()
		{
			return m_settings;
		}
	}
}
