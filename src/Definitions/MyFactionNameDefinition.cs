/*
 * Associates MyFactionNameDefinition with MyObjectBuilder_FactionNameDefinition and supplies a
 * factory that uses the parameterless constructor.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_FactionNameDefinition), null)]
	public partial class MyFactionNameDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Stateless activator whose two explicit methods differ only in return type.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyFactionNameDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyFactionNameDefinition();
			}

			MyFactionNameDefinition IActivator<MyFactionNameDefinition>.CreateInstance()
			{
				return new MyFactionNameDefinition();
			}
		}
	}
}
