/*
 * Maps MyObjectBuilder_HumanoidBotDefinition to MyHumanoidBotDefinition, which extends
 * MyAgentDefinition, and provides an activator.
 */
using Sandbox.Game.Entities.Character;
using Sandbox.Game.GameSystems;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_HumanoidBotDefinition), null)]
	public partial class MyHumanoidBotDefinition : MyAgentDefinition
	{
		private class InstanceActivator : IActivator, IActivator<MyHumanoidBotDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Every call returns a new object, and the generic overload below returns the same
			/// type without a cast.
			/// </summary>
			object IActivator.CreateInstance()
			{
				return new MyHumanoidBotDefinition();
			}

			MyHumanoidBotDefinition IActivator<MyHumanoidBotDefinition>.CreateInstance()
			{
				return new MyHumanoidBotDefinition();
			}
		}
	}
}
