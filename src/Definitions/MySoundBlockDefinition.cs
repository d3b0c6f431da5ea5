using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// A sound block's definition, as the block definition loads it.
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_SoundBlockDefinition))]
	public class MySoundBlockDefinition : MyCubeBlockDefinition
	{
		private class MySoundBlockDefinitionActivator : IActivator, IActivator<MySoundBlockDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MySoundBlockDefinition();
			}

			MySoundBlockDefinition IActivator<MySoundBlockDefinition>.CreateInstance()
			{
				return new MySoundBlockDefinition();
			}
		}
	}
}
