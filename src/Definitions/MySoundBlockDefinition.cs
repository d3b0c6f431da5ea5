using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// 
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
