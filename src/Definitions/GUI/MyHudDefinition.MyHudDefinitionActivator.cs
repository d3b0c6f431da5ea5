/*
 * Supplies a nested activator that builds empty MyHudDefinition objects through two interfaces,
 * one returning object and one returning the typed definition. Each call makes a new instance, so
 * callers share nothing.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRageMath;
using VRage.Utils;
using VRage.Game.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.ObjectBuilders;
using Sandbox.Game.Entities;
using VRage.Game.Entity;
using VRage.Network;


namespace Sandbox.Definitions.GUI
{
    [MyDefinitionType(typeof(MyObjectBuilder_HudDefinition))]
	public partial class MyHudDefinition : MyDefinitionBase
	{
		private class MyHudDefinitionActivator : IActivator, IActivator<MyHudDefinition>
		{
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
