/*
 * Links MyFlareDefinition to MyObjectBuilder_FlareDefinition and supplies a private factory for
 * blank instances.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_FlareDefinition), null)]
	public partial class MyFlareDefinition : MyDefinitionBase
	{
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyFlareDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Each call allocates a new MyFlareDefinition and returns it as object.
			/// </summary>
			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyFlareDefinition();
			}

			MyFlareDefinition VRage.Network.IActivator<MyFlareDefinition>.CreateInstance()
			{
				return new MyFlareDefinition();
			}
		}
	}
}
