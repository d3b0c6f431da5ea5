using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// An agent bot's definition, as the bot definition loads it.
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_AgentDefinition))]
	public class MyAgentDefinition : MyBotDefinition
	{
		private class MyAgentDefinitionActivator : IActivator, IActivator<MyAgentDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyAgentDefinition();
			}

			MyAgentDefinition IActivator<MyAgentDefinition>.CreateInstance()
			{
				return new MyAgentDefinition();
			}
		}
	}
}
