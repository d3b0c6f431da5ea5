/*
 * Registers MyProductionBlockDefinition, the base of the oxygen generator and refinery
 * definitions, for its builder type with a null second attribute argument and an activator.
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
    [MyDefinitionType(typeof(MyObjectBuilder_ProductionBlockDefinition), null)]
    public partial class MyProductionBlockDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyProductionBlockDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyProductionBlockDefinition();
            }

            /// <summary>
            /// Builds the production block type itself, and the subclasses rely on their own
            /// activators to get their derived types.
            /// </summary>
            MyProductionBlockDefinition IActivator<MyProductionBlockDefinition>.CreateInstance()
            {
                return new MyProductionBlockDefinition();
            }
        }
    }
}
