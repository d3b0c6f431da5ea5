/*
 * Ties MyOxygenFarmDefinition to MyObjectBuilder_OxygenFarmDefinition and gives it an activator
 * that returns new instances derived from MyFunctionalBlockDefinition.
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
    [MyDefinitionType(typeof(MyObjectBuilder_OxygenFarmDefinition))]
    public partial class MyOxygenFarmDefinition : MyFunctionalBlockDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyOxygenFarmDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyOxygenFarmDefinition();
            }

            /// <summary>
            /// The typed path lets generic callers receive MyOxygenFarmDefinition directly, without
            /// the cast the untyped method would need.
            /// </summary>
            MyOxygenFarmDefinition IActivator<MyOxygenFarmDefinition>.CreateInstance()
            {
                return new MyOxygenFarmDefinition();
            }
        }
    }
}
