/*
 * Ties MyLandingGearDefinition, a functional block definition, to its Sandbox.Common object
 * builder and supplies a parameterless factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_LandingGearDefinition), null)]
	public partial class MyLandingGearDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Private and stateless, and both methods create one new landing gear definition per call.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyLandingGearDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyLandingGearDefinition();
			}

			MyLandingGearDefinition VRage.Network.IActivator<MyLandingGearDefinition>.CreateInstance()
			{
				return new MyLandingGearDefinition();
			}
		}
	}
}
