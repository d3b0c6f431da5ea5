/*
 * Binds the broadcast controller definition, a functional block definition, to its object builder
 * type. It provides a private activator so instances can be created through the activator
 * interfaces.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_BroadcastControllerDefinition))]
    public class MyBroadcastControllerDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// The two explicit implementations behave identically and differ only in the declared
        /// return type.
        /// </summary>
        private class MyBroadcastControllerDefinitionActivator : IActivator, IActivator<MyBroadcastControllerDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBroadcastControllerDefinition();
            }

            MyBroadcastControllerDefinition IActivator<MyBroadcastControllerDefinition>.CreateInstance()
            {
                return new MyBroadcastControllerDefinition();
            }
        }
    }
}
