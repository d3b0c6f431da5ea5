/*
 * Ties MyRemoteControlDefinition, a subclass of the ship controller definition, to
 * MyObjectBuilder_RemoteControlDefinition and supplies an activator for new instances.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_RemoteControlDefinition))]
    public partial class MyRemoteControlDefinition : MyShipControllerDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyRemoteControlDefinition>
        {
            /// <summary>
            /// Untyped path for callers that hold only IActivator, whose returned object must be
            /// cast before its members are reachable.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyRemoteControlDefinition();
            }

            MyRemoteControlDefinition IActivator<MyRemoteControlDefinition>.CreateInstance()
            {
                return new MyRemoteControlDefinition();
            }
        }
    }
}
