/*
 * Associates MyRepairBlueprintDefinition, a subclass of the blueprint definition, with its builder
 * type and provides an activator that produces new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Game.ObjectBuilders.Definitions;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_RepairBlueprintDefinition))]
    public partial class MyRepairBlueprintDefinition : MyBlueprintDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MyRepairBlueprintDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyRepairBlueprintDefinition();
            }

            /// <summary>
            /// Returns the repair blueprint type, which by inheritance can also be used as a
            /// MyBlueprintDefinition.
            /// </summary>
            MyRepairBlueprintDefinition IActivator<MyRepairBlueprintDefinition>.CreateInstance()
            {
                return new MyRepairBlueprintDefinition();
            }
        }
    }
}
