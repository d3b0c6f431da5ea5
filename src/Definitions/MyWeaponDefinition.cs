/*
 * Declares MyWeaponDefinition under its object builder type and nests a private activator whose
 * two CreateInstance methods each build a fresh definition with the parameterless constructor.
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
    [MyDefinitionType(typeof(MyObjectBuilder_WeaponDefinition))]
    public class MyWeaponDefinition : MyDefinitionBase
    {
        private class MyWeaponDefinitionActivator : IActivator, IActivator<MyWeaponDefinition>
        {
            /// <summary>
            /// Untyped callers get the same kind of new object that the typed method gives.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyWeaponDefinition();
            }

            MyWeaponDefinition IActivator<MyWeaponDefinition>.CreateInstance()
            {
                return new MyWeaponDefinition();
            }
        }
    }
}
