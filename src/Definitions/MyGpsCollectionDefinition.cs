/*
 * Registers MyGpsCollectionDefinition for its object builder in
 * VRage.Game.ObjectBuilders.Definitions and supplies an activator.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_GpsCollectionDefinition), null)]
	public partial class MyGpsCollectionDefinition : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyGpsCollectionDefinition>
		{
			public InstanceActivator()
			{
			}

			/// <summary>
			/// Returns a new object per call, typed as object, while the generic overload returns
			/// the concrete type.
			/// </summary>
			object IActivator.CreateInstance()
			{
				return new MyGpsCollectionDefinition();
			}

			MyGpsCollectionDefinition IActivator<MyGpsCollectionDefinition>.CreateInstance()
			{
				return new MyGpsCollectionDefinition();
			}
		}
	}
}
