/*
 * Maps the ammo magazine definition, a kind of physical item definition, to its object builder
 * type. It also supplies an activator that creates blank instances of it.
 */
#region Using

using Sandbox.Definitions;
using VRage.Game;
using VRage.Utils;
using VRage.Game.Definitions;
using Sandbox.Game;
using VRage.Network;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_AmmoMagazineDefinition))]
    public class MyAmmoMagazineDefinition : MyPhysicalItemDefinition
    {
        /// <summary>
        /// Both interface methods return a new, default-constructed instance. The generic one gives
        /// a typed result without a cast.
        /// </summary>
        private class MyAmmoMagazineDefinitionActivator : IActivator, IActivator<MyAmmoMagazineDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyAmmoMagazineDefinition();
            }

            MyAmmoMagazineDefinition IActivator<MyAmmoMagazineDefinition>.CreateInstance()
            {
                return new MyAmmoMagazineDefinition();
            }
        }
    }
}
