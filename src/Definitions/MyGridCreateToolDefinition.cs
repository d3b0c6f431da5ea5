/*
 * Maps MyObjectBuilder_GridCreateToolDefinition to MyGridCreateToolDefinition and supplies a
 * private factory for new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_GridCreateToolDefinition), null)]
	public partial class MyGridCreateToolDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyGridCreateToolDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Each call returns a separately allocated definition as object.
			/// </summary>
			object IActivator.CreateInstance()
			{
				return new MyGridCreateToolDefinition();
			}

			MyGridCreateToolDefinition IActivator<MyGridCreateToolDefinition>.CreateInstance()
			{
				return new MyGridCreateToolDefinition();
			}
		}
	}
}
