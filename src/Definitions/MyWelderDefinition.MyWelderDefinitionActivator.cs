/*
 * Adds to the partial MyWelderDefinition, an engineer tool definition, a private activator whose
 * two explicit CreateInstance methods each return a new, empty welder definition.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_WelderDefinition))]
	partial class MyWelderDefinition : MyEngineerToolBaseDefinition
	{
		private class MyWelderDefinitionActivator : IActivator, IActivator<MyWelderDefinition>
		{
			object IActivator.CreateInstance()
			{
				return new MyWelderDefinition();
			}

			MyWelderDefinition IActivator<MyWelderDefinition>.CreateInstance()
			{
				return new MyWelderDefinition();
			}
		}
	}
}
