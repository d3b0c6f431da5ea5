/*
 * Registers MyJukeboxDefinition, which extends MySoundBlockDefinition, for its object builder and
 * supplies a parameterless activator.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_JukeboxDefinition), null)]
	public partial class MyJukeboxDefinition : MySoundBlockDefinition
	{
		/// <summary>
		/// Each CreateInstance call allocates a new jukebox definition and keeps no reference to
		/// it.
		/// </summary>
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyJukeboxDefinition>
		{
			public InstanceActivator()
			{
			}

			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyJukeboxDefinition();
			}

			MyJukeboxDefinition VRage.Network.IActivator<MyJukeboxDefinition>.CreateInstance()
			{
				return new MyJukeboxDefinition();
			}
		}
	}
}
