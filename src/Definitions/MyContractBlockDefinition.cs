/*
 * Binds the contract block definition, a functional block definition, to its object builder type
 * and gives it an activator for fresh, default instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ContractBlockDefinition))]
    public class MyContractBlockDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Each call constructs a new object, typed as object or as the definition, depending on
        /// the interface.
        /// </summary>
        private class MyContractBlockDefinitionActivator : IActivator, IActivator<MyContractBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyContractBlockDefinition();
            }

            MyContractBlockDefinition IActivator<MyContractBlockDefinition>.CreateInstance()
            {
                return new MyContractBlockDefinition();
            }
        }
    }
}
