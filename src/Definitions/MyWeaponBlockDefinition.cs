/*
 * Lets the definition loader create a new, empty weapon block definition for each entry of this
 * builder type.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// A weapon block's definition, as the block definition loads it.
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_WeaponBlockDefinition))]
	public class MyWeaponBlockDefinition : MyCubeBlockDefinition
	{
		private class MyWeaponBlockDefinitionActivator : IActivator, IActivator<MyWeaponBlockDefinition>
		{
			/// <summary>
			/// MyDefinitionManager.CreateDefinition calls this untyped overload, and Init then
			/// fills the new instance from the entry.
			/// </summary>
			object IActivator.CreateInstance()
			{
				return new MyWeaponBlockDefinition();
			}

			MyWeaponBlockDefinition IActivator<MyWeaponBlockDefinition>.CreateInstance()
			{
				return new MyWeaponBlockDefinition();
			}
		}
	}
}
