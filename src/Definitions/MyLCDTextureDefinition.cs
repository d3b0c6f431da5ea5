/*
 * Links MyLCDTextureDefinition to MyObjectBuilder_LCDTextureDefinition and supplies a private
 * activator for new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(MyObjectBuilder_LCDTextureDefinition), null)]
	public partial class MyLCDTextureDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyLCDTextureDefinition>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyLCDTextureDefinition();
			}

			/// <summary>
			/// Returns the concrete type, and each call yields a separate object.
			/// </summary>
			MyLCDTextureDefinition IActivator<MyLCDTextureDefinition>.CreateInstance()
			{
				return new MyLCDTextureDefinition();
			}
		}
	}
}
