/*
 * Ties MyExhaustBlockDefinition, a functional block definition, to
 * MyObjectBuilder_ExhaustBlockDefinition and provides a parameterless factory.
 */
using VRage.Game.Definitions;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(Sandbox.Common.ObjectBuilders.Definitions.MyObjectBuilder_ExhaustBlockDefinition), null)]
	public partial class MyExhaustBlockDefinition : MyFunctionalBlockDefinition
	{
		private class InstanceActivator : VRage.Network.IActivator, VRage.Network.IActivator<MyExhaustBlockDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Returns the new definition as object, while the generic method below does the same
			/// with the concrete type.
			/// </summary>
			object VRage.Network.IActivator.CreateInstance()
			{
				return new MyExhaustBlockDefinition();
			}

			MyExhaustBlockDefinition VRage.Network.IActivator<MyExhaustBlockDefinition>.CreateInstance()
			{
				return new MyExhaustBlockDefinition();
			}
		}
	}
}
