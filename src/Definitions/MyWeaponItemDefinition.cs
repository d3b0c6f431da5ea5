/*
 * Declares MyWeaponItemDefinition as a kind of physical item definition and nests a private
 * activator that builds blank instances of it.
 */
using System.Xml.Serialization;
using Havok;
using Sandbox.Game;
using Sandbox.Game.World;
using VRage.Game;
using VRage.Utils;
using VRage.Game.Definitions;
using VRage.ObjectBuilders;
using VRage.ModAPI;
using VRageMath;
using Sandbox.ModAPI.Interfaces;
using VRage.Game.Entity;
using VRage.Game.Models;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_WeaponItemDefinition))]
    public class MyWeaponItemDefinition : MyPhysicalItemDefinition
    {
        /// <summary>
        /// Explicit interface methods keep CreateInstance off the activator's own members, so it is
        /// reachable only through IActivator or IActivator&lt;MyWeaponItemDefinition&gt;.
        /// </summary>
        private class MyWeaponItemDefinitionActivator : IActivator, IActivator<MyWeaponItemDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyWeaponItemDefinition();
            }

            MyWeaponItemDefinition IActivator<MyWeaponItemDefinition>.CreateInstance()
            {
                return new MyWeaponItemDefinition();
            }
        }
    }
}
