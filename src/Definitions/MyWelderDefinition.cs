/*
 * Welder tool definition, derived from the engineer tool base, paired with a nested activator that
 * produces empty instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_WelderDefinition))]
    partial class MyWelderDefinition : MyEngineerToolBaseDefinition
	{
		private class WelderDefinitionActivator : IActivator, IActivator<MyWelderDefinition>
		{
			/// <summary>
			/// Untyped entry point, which returns a new welder definition as a plain object.
			/// </summary>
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
