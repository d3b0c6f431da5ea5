/*
 * Binds MyDestructionDefinition to MyObjectBuilder_DestructionDefinition through the type
 * attribute, with no second type given, and supplies a factory for empty instances.
 */
using Sandbox.Game.GameSystems;
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_DestructionDefinition), null)]
	public partial class MyDestructionDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Both explicit CreateInstance methods build a new instance on each call and keep no
		/// shared or cached object.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyDestructionDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyDestructionDefinition();
			}

			MyDestructionDefinition VRage.Network.IActivator<MyDestructionDefinition>.CreateInstance()
			{
				return new MyDestructionDefinition();
			}
		}
	}
}
