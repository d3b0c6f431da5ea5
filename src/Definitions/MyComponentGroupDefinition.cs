/*
 * Associates the component group definition, a direct subclass of the definition base, with its
 * object builder type and provides an activator for fresh instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;
using VRage.Utils;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_ComponentGroupDefinition))]
    public class MyComponentGroupDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Every call constructs a separate object, so the returned instances share no state.
        /// </summary>
        private class MyComponentGroupDefinitionActivator : IActivator, IActivator<MyComponentGroupDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyComponentGroupDefinition();
            }

            MyComponentGroupDefinition IActivator<MyComponentGroupDefinition>.CreateInstance()
            {
                return new MyComponentGroupDefinition();
            }
        }
    }
}
