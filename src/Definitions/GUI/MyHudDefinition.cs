/*
 * Declares the HUD definition type, tied by attribute to its object builder, with a nested
 * activator that creates blank instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRageMath;
using VRageRender;

namespace Sandbox.Definitions.GUI
{
	[MyDefinitionType(typeof(MyObjectBuilder_HudDefinition))]
	public partial class MyHudDefinition : MyDefinitionBase
	{
		private class HudDefinitionActivator : IActivator, IActivator<MyHudDefinition>
		{
			/// <summary>
			/// Each call returns a fresh instance, and nothing is cached or shared between calls.
			/// </summary>
			object IActivator.CreateInstance()
			{
				return new MyHudDefinition();
			}

			MyHudDefinition IActivator<MyHudDefinition>.CreateInstance()
			{
				return new MyHudDefinition();
			}
		}
	}
}
