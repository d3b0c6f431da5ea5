/*
 * Associates MyEmotionControllerBlockDefinition, a functional block definition, with its object
 * builder from Sandbox.Common and supplies a parameterless activator.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_EmotionControllerBlockDefinition), null)]
	public partial class MyEmotionControllerBlockDefinition : MyFunctionalBlockDefinition
	{
		/// <summary>
		/// Each CreateInstance call constructs a separate definition object, and the activator
		/// holds no state, so one activator can serve any number of calls.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyEmotionControllerBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyEmotionControllerBlockDefinition();
			}

			MyEmotionControllerBlockDefinition VRage.Network.IActivator<MyEmotionControllerBlockDefinition>.CreateInstance()
			{
				return new MyEmotionControllerBlockDefinition();
			}
		}
	}
}
