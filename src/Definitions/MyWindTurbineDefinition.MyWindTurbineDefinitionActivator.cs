/*
 * Adds to the partial MyWindTurbineDefinition, a power producer definition, a private activator
 * that makes new blank instances either as object or as the typed definition.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game.Definitions;
using VRage.Game.Definitions.Animation;
using VRage.Game;
using VRage.ObjectBuilders;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_WindTurbineDefinition))]
	public partial class MyWindTurbineDefinition : MyPowerProducerDefinition
	{
		private class MyWindTurbineDefinitionActivator : IActivator, IActivator<MyWindTurbineDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyWindTurbineDefinition();
			}

			/// <summary>
			/// The typed form spares the caller a cast from object.
			/// </summary>
			MyWindTurbineDefinition IActivator<MyWindTurbineDefinition>.CreateInstance()
			{
				return new MyWindTurbineDefinition();
			}
		}
	}
}
