using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
	/// <summary>
	/// 
	/// </summary>
	[MyDefinitionType(typeof(MyObjectBuilder_WeaponBlockDefinition))]
	public class MyWeaponBlockDefinition : MyCubeBlockDefinition
	{
		private class MyWeaponBlockDefinitionActivator : IActivator, IActivator<MyWeaponBlockDefinition>
		{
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
