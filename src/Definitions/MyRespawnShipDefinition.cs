/*
 * Associates MyRespawnShipDefinition with its builder type and gives it an activator that builds
 * new instances.
 */
using VRage.ObjectBuilders;
using VRage.Utils;
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    /// <summary>
    /// A non-partial class whose only declared member is the nested activator, so all its data is
    /// inherited from MyDefinitionBase.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_RespawnShipDefinition))]
    public class MyRespawnShipDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyRespawnShipDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyRespawnShipDefinition();
            }

            MyRespawnShipDefinition IActivator<MyRespawnShipDefinition>.CreateInstance()
            {
                return new MyRespawnShipDefinition();
            }
        }
    }
}
