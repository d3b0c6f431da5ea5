/*
 * Registers MyEmoteDefinition for the emote object builder in
 * VRage.Game.ObjectBuilders.Definitions and gives it a factory.
 */
using VRage.Game;
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_EmoteDefinition), null)]
	public partial class MyEmoteDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Private nested type whose two CreateInstance methods are identical except for their
		/// declared return type.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyEmoteDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyEmoteDefinition();
			}

			MyEmoteDefinition VRage.Network.IActivator<MyEmoteDefinition>.CreateInstance()
			{
				return new MyEmoteDefinition();
			}
		}
	}
}
