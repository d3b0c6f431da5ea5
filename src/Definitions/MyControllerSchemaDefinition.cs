/*
 * Maps the controller schema definition, a direct subclass of the definition base, to its object
 * builder type and provides an activator for new instances.
 */
using VRage.Game;
using VRage.ObjectBuilders;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ControllerSchemaDefinition))]
    public class MyControllerSchemaDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Each call returns a distinct default-constructed object through whichever interface is
        /// used.
        /// </summary>
        private class MyControllerSchemaDefinitionActivator : IActivator, IActivator<MyControllerSchemaDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyControllerSchemaDefinition();
            }

            MyControllerSchemaDefinition IActivator<MyControllerSchemaDefinition>.CreateInstance()
            {
                return new MyControllerSchemaDefinition();
            }
        }
    }
}
