/*
 * Binds the basic mission block definition, a functional block definition, to its object builder
 * type. It supplies a private activator so new instances can be made through the activator
 * interfaces.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_BasicMissionBlockDefinition))]
    public class MyBasicMissionBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Because the methods are explicit interface implementations, they can only be reached
        /// through an IActivator reference, not through the class itself.
        /// </summary>
        private class MyBasicMissionBlockDefinitionActivator : IActivator, IActivator<MyBasicMissionBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBasicMissionBlockDefinition();
            }

            MyBasicMissionBlockDefinition IActivator<MyBasicMissionBlockDefinition>.CreateInstance()
            {
                return new MyBasicMissionBlockDefinition();
            }
        }
    }
}
