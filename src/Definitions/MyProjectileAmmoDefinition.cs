/*
 * Ties MyProjectileAmmoDefinition, a subclass of the ammo definition, to its builder type with no
 * postprocessor named, and provides an activator for new instances.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Utils;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof (MyObjectBuilder_ProjectileAmmoDefinition), null)]
    public partial class MyProjectileAmmoDefinition : MyAmmoDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyProjectileAmmoDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyProjectileAmmoDefinition();
            }

            /// <summary>
            /// Returns the projectile ammo type directly, so the result can also be used wherever a
            /// MyAmmoDefinition is expected.
            /// </summary>
            MyProjectileAmmoDefinition IActivator<MyProjectileAmmoDefinition>.CreateInstance()
            {
                return new MyProjectileAmmoDefinition();
            }
        }
    }
}
