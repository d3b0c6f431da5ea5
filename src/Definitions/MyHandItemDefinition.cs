/*
 * Links MyHandItemDefinition to MyObjectBuilder_HandItemDefinition and adds an activator that
 * creates blank instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_HandItemDefinition), null)]
	public partial class MyHandItemDefinition : MyDefinitionBase
	{
		/// <summary>
		/// Creates the base hand item type, not the engineer tool subclass.
		/// </summary>
		private class InstanceActivator : IActivator, IActivator<MyHandItemDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyHandItemDefinition();
			}

			MyHandItemDefinition IActivator<MyHandItemDefinition>.CreateInstance()
			{
				return new MyHandItemDefinition();
			}
		}
	}
}
