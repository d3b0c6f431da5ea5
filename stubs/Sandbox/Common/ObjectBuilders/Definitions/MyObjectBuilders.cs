// Stand-in for the engine's definition object builders: plain data classes that the data files deserialize into.
using System.Collections.Generic;
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.ObjectBuilders;
using VRageMath;

namespace Sandbox.Common.ObjectBuilders.Definitions
{
	/// <summary>
	/// These builders have empty bodies, unlike the engine's, which declare each block's own
	/// settings (a gyro's force magnitude, a battery's stored power), so such values in a data file
	/// have no member here to go into.
	/// </summary>
	public class MyObjectBuilder_AngleGrinderDefinition : MyObjectBuilder_EngineerToolBaseDefinition { }

	public class MyObjectBuilder_AssemblerDefinition : MyObjectBuilder_ProductionBlockDefinition { }

	public class MyObjectBuilder_BasicMissionBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_BatteryBlockDefinition : MyObjectBuilder_PowerProducerDefinition { }

	public class MyObjectBuilder_CameraBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ContractBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_EmotionControllerBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_EventControllerBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ExhaustBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_ExhaustEffectDefinition : MyObjectBuilder_DefinitionBase { }

	public class MyObjectBuilder_ExtendedPistonBaseDefinition : MyObjectBuilder_PistonBaseDefinition { }

	public class MyObjectBuilder_FlightMovementBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_GasTankDefinition : MyObjectBuilder_ProductionBlockDefinition { }

	public class MyObjectBuilder_GravityGeneratorBaseDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_GravityGeneratorDefinition : MyObjectBuilder_GravityGeneratorBaseDefinition { }

	public class MyObjectBuilder_GravityGeneratorSphereDefinition : MyObjectBuilder_GravityGeneratorBaseDefinition { }

	public class MyObjectBuilder_GyroDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_HandDrillDefinition : MyObjectBuilder_EngineerToolBaseDefinition { }

	public class MyObjectBuilder_HeatVentBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_HydrogenEngineDefinition : MyObjectBuilder_GasFueledPowerProducerDefinition { }

	public class MyObjectBuilder_JukeboxDefinition : MyObjectBuilder_SoundBlockDefinition { }

	public class MyObjectBuilder_JumpDriveDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_KitchenDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_LCDPanelsBlockDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_LandingGearDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_LargeTurretBaseDefinition : MyObjectBuilder_WeaponBlockDefinition { }

	public class MyObjectBuilder_LaserAntennaDefinition : MyObjectBuilder_FunctionalBlockDefinition { }

	public class MyObjectBuilder_WelderDefinition : MyObjectBuilder_EngineerToolBaseDefinition { }

	public class MyObjectBuilder_WindTurbineDefinition : MyObjectBuilder_PowerProducerDefinition { }
}
