/*
 * Registers MyGasProperties, reads its CanPlayerOffer flag from the object builder in Init, and
 * supplies an activator for new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	[MyDefinitionType(typeof(VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_GasProperties), null)]
	public partial class MyGasProperties : MyDefinitionBase
	{
		private class InstanceActivator : IActivator, IActivator<MyGasProperties>
		{
			public InstanceActivator()
			{
			}

			object IActivator.CreateInstance()
			{
				return new MyGasProperties();
			}

			MyGasProperties IActivator<MyGasProperties>.CreateInstance()
			{
				return new MyGasProperties();
			}
		}

		public bool CanPlayerOffer;

		protected override void Init(MyObjectBuilder_DefinitionBase builder)
		{
			base.Init(builder);
			// The cast throws if builder is not a MyObjectBuilder_GasProperties, and base.Init
			// runs first so the base type handles the builder before the flag is copied.
			CanPlayerOffer = ((VRage.Game.ObjectBuilders.Definitions.MyObjectBuilder_GasProperties)builder).CanPlayerOffer;
		}
	}
}
