/*
 * Maps MyObjectBuilder_GhostCharacterDefinition to MyGhostCharacterDefinition and provides a
 * private activator for parameterless construction.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_GhostCharacterDefinition), null)]
	public partial class MyGhostCharacterDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyGhostCharacterDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyGhostCharacterDefinition();
			}

			/// <summary>
			/// Returns the concrete type, so callers of the generic interface need no cast.
			/// </summary>
			MyGhostCharacterDefinition IActivator<MyGhostCharacterDefinition>.CreateInstance()
			{
				return new MyGhostCharacterDefinition();
			}
		}
	}
}
