using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// Registers faction type entries under their own builder type, kept distinct from the faction
	/// and faction name mappings.
	/// </summary>
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_FactionTypeDefinition), null)]
	public partial class MyFactionTypeDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyFactionTypeDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyFactionTypeDefinition();
			}

			MyFactionTypeDefinition IActivator<MyFactionTypeDefinition>.CreateInstance()
			{
				return new MyFactionTypeDefinition();
			}
		}
	}
}
