/*
 * Ties MyPowerProducerDefinition to its builder type, passing null as the attribute's second
 * argument where some definitions name a postprocessor, and gives it an activator.
 */
#region Using

using Sandbox.Common.ObjectBuilders.Definitions;
using System.Xml.Serialization;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRageMath;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_PowerProducerDefinition), null)]
    public partial class MyPowerProducerDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyPowerProducerDefinition>
        {
            /// <summary>
            /// Untyped creation path, where the new object is returned as object and needs a cast
            /// before its members are used.
            /// </summary>
            object IActivator.CreateInstance()
            {
                return new MyPowerProducerDefinition();
            }

            MyPowerProducerDefinition IActivator<MyPowerProducerDefinition>.CreateInstance()
            {
                return new MyPowerProducerDefinition();
            }
        }
    }
}
