/*
 * Links the assembler definition, a production block definition, to its object builder type and
 * gives it an activator that creates empty instances.
 */
namespace Sandbox.Definitions
{
    using Sandbox.Common.ObjectBuilders.Definitions;
    using Sandbox.Definitions;
    using VRage.Game.Definitions;
    using VRage.Network;

    [MyDefinitionType(typeof(MyObjectBuilder_AssemblerDefinition))]
    public class MyAssemblerDefinition : MyProductionBlockDefinition
    {
        /// <summary>
        /// Both creation paths call the parameterless constructor, so every returned instance
        /// starts with default field values.
        /// </summary>
        private class MyAssemblerDefinitionActivator : IActivator, IActivator<MyAssemblerDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyAssemblerDefinition();
            }

            MyAssemblerDefinition IActivator<MyAssemblerDefinition>.CreateInstance()
            {
                return new MyAssemblerDefinition();
            }
        }
    }
}
