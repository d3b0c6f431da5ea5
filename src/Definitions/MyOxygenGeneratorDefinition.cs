/*
 * Maps MyObjectBuilder_OxygenGeneratorDefinition to MyOxygenGeneratorDefinition, which extends
 * MyProductionBlockDefinition, and provides an activator for parameterless construction.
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
    [MyDefinitionType(typeof(MyObjectBuilder_OxygenGeneratorDefinition))]
    public partial class MyOxygenGeneratorDefinition : MyProductionBlockDefinition
    {
        /// <summary>
        /// Declared here because the production block's own activator creates only
        /// MyProductionBlockDefinition and cannot produce this subclass.
        /// </summary>
        private class DefinitionActivator : IActivator, IActivator<MyOxygenGeneratorDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyOxygenGeneratorDefinition();
            }

            MyOxygenGeneratorDefinition IActivator<MyOxygenGeneratorDefinition>.CreateInstance()
            {
                return new MyOxygenGeneratorDefinition();
            }
        }
    }
}
