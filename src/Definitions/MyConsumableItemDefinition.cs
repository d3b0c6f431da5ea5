/*
 * Ties the consumable item definition, a usable item definition, to its object builder type and
 * supplies an activator that creates new instances with default values.
 */
using VRage.Game;
using VRage.ObjectBuilders;
using VRage.Utils;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ConsumableItemDefinition))]
    public class MyConsumableItemDefinition : MyUsableItemDefinition
    {
        /// <summary>
        /// Each call returns a fresh object; the generic form spares a cast from object.
        /// </summary>
        private class MyConsumableItemDefinitionActivator : IActivator, IActivator<MyConsumableItemDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyConsumableItemDefinition();
            }

            MyConsumableItemDefinition IActivator<MyConsumableItemDefinition>.CreateInstance()
            {
                return new MyConsumableItemDefinition();
            }
        }
    }
}
