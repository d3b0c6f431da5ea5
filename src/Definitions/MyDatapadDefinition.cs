/*
 * Maps the datapad definition, a physical item definition, to its object builder type and gives it
 * an activator that creates fresh, blank instances.
 */
#region Using

using VRage.Game;
using VRage.Utils;
using VRage.Game.Definitions;
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Network;

#endregion

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_DatapadDefinition))]
    public class MyDatapadDefinition : MyPhysicalItemDefinition
    {
        /// <summary>
        /// The generic method hands back the definition type; the non-generic one returns the same
        /// new object as object.
        /// </summary>
        private class MyDatapadDefinitionActivator : IActivator, IActivator<MyDatapadDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyDatapadDefinition();
            }

            MyDatapadDefinition IActivator<MyDatapadDefinition>.CreateInstance()
            {
                return new MyDatapadDefinition();
            }
        }
    }
}
