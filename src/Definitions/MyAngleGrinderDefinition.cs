/*
 * Binds the angle grinder definition, an engineer tool definition declared without an access
 * modifier (so internal), to its object builder type and provides a factory for new instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using Sandbox.Definitions;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_AngleGrinderDefinition))]
    class MyAngleGrinderDefinition : MyEngineerToolBaseDefinition
    {
        /// <summary>
        /// Each call builds a separate object, so nothing is shared between the instances it
        /// returns.
        /// </summary>
        private class MyAngleGrinderDefinitionActivator : IActivator, IActivator<MyAngleGrinderDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyAngleGrinderDefinition();
            }

            MyAngleGrinderDefinition IActivator<MyAngleGrinderDefinition>.CreateInstance()
            {
                return new MyAngleGrinderDefinition();
            }
        }
    }
}
