/*
 * Binds the debris definition, a direct definition base subclass, to its object builder type and
 * supplies an activator for new instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_DebrisDefinition))]
    public class MyDebrisDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Both methods return a new default instance on every call.
        /// </summary>
        private class MyDebrisDefinitionActivator : IActivator, IActivator<MyDebrisDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyDebrisDefinition();
            }

            MyDebrisDefinition IActivator<MyDebrisDefinition>.CreateInstance()
            {
                return new MyDebrisDefinition();
            }
        }
    }
}
