/*
 * Wind turbine definition, a power producer definition subtype bound to its object builder, with a
 * nested activator that creates fresh blank instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game.Definitions;
using VRage.Network;
using VRageMath;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_WindTurbineDefinition))]
	public partial class MyWindTurbineDefinition : MyPowerProducerDefinition
	{
		private class WindTurbineDefinitionActivator : IActivator, IActivator<MyWindTurbineDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyWindTurbineDefinition();
			}

			/// <summary>
			/// Both members build separate objects, so typed and untyped callers never receive the
			/// same instance.
			/// </summary>
			MyWindTurbineDefinition IActivator<MyWindTurbineDefinition>.CreateInstance()
			{
				return new MyWindTurbineDefinition();
			}
		}
	}
}
