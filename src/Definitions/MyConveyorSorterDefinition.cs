/*
 * Binds the conveyor sorter definition, a functional block definition, to its object builder type
 * and pairs it with an activator that creates fresh instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ConveyorSorterDefinition))]
    public class MyConveyorSorterDefinition : MyFunctionalBlockDefinition
    {
        /// <summary>
        /// Both methods build a new object per call; the generic one returns it already typed.
        /// </summary>
        private class MyConveyorSorterDefinitionActivator : IActivator, IActivator<MyConveyorSorterDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyConveyorSorterDefinition();
            }

            MyConveyorSorterDefinition IActivator<MyConveyorSorterDefinition>.CreateInstance()
            {
                return new MyConveyorSorterDefinition();
            }
        }
    }
}
