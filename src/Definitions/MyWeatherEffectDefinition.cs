/*
 * Binds the weather effect definition to its object builder type and nests an activator whose two
 * explicit interface methods each build a new, unpopulated definition.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Game.World;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_WeatherEffectDefinition))]
	public partial class MyWeatherEffectDefinition : MyDefinitionBase
	{
		private class WeatherEffectDefinitionActivator : IActivator, IActivator<MyWeatherEffectDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyWeatherEffectDefinition();
			}

			/// <summary>
			/// The typed form spares callers the cast that the object-returning form needs.
			/// </summary>
			MyWeatherEffectDefinition IActivator<MyWeatherEffectDefinition>.CreateInstance()
			{
				return new MyWeatherEffectDefinition();
			}
		}
	}
}
