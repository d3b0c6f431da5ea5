using Sandbox.Game.Entities.Character;
using Sandbox.Game.GameSystems;
using Sandbox.Game.World;
using Sandbox.Game.WorldEnvironment.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_EnvironmentDefinition), typeof(MyEnvironmentDefinition.Postprocessor))]
	public partial class MyEnvironmentDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Named by the type attribute; the definition manager does not run it, as there is nothing to post-process.
		/// </summary>
		public class Postprocessor
		{
		}

		/// <summary>
		/// Unlike the other types here, this definition names a Postprocessor in its registration,
		/// which runs after loading. The activator still only creates an empty instance.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyEnvironmentDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyEnvironmentDefinition();
			}

			MyEnvironmentDefinition IActivator<MyEnvironmentDefinition>.CreateInstance()
			{
				return new MyEnvironmentDefinition();
			}
		}
	}
}
