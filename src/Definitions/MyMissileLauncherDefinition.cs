/*
 * Registers MyMissileLauncherDefinition against MyObjectBuilder_MissileLauncherDefinition and
 * supplies an activator, and this part of the partial class declares no fields.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Utils;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_MissileLauncherDefinition))]
    public partial class MyMissileLauncherDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyMissileLauncherDefinition>
        {
            /// <summary>
            /// The untyped path returns the same kind of new object the typed path would, but typed
            /// only as object, so callers need a cast to reach the definition's members.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyMissileLauncherDefinition();
            }

            MyMissileLauncherDefinition IActivator<MyMissileLauncherDefinition>.CreateInstance()
            {
                return new MyMissileLauncherDefinition();
            }
        }
    }
}
