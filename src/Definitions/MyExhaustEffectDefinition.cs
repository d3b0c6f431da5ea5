/*
 * Binds MyExhaustEffectDefinition, derived directly from MyDefinitionBase, to its object builder
 * in Sandbox.Common and supplies a factory for it.
 */
using Sandbox.Game.GameSystems;
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_ExhaustEffectDefinition), null)]
	public partial class MyExhaustEffectDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Calls through either IActivator interface produce a fresh instance, and nothing is
		/// pooled or reused.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyExhaustEffectDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyExhaustEffectDefinition();
			}

			MyExhaustEffectDefinition VRage.Network.IActivator<MyExhaustEffectDefinition>.CreateInstance()
			{
				return new MyExhaustEffectDefinition();
			}
		}
	}
}
