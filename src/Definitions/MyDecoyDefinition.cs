/*
 * Ties the decoy definition, a functional block definition, to its object builder type and
 * provides an activator that creates default instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_DecoyDefinition))]
    public class MyDecoyDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Every call constructs a new object; no state is kept between calls.
        /// </summary>
        private class MyDecoyDefinitionActivator : IActivator, IActivator<MyDecoyDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyDecoyDefinition();
            }

            MyDecoyDefinition IActivator<MyDecoyDefinition>.CreateInstance()
            {
                return new MyDecoyDefinition();
            }
        }
    }
}
