/*
 * Maps MyObjectBuilder_ScenarioDefinition to MyScenarioDefinition and supplies an activator for
 * parameterless creation.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    /// <summary>
    /// Declared in full here, and beyond the MyDefinitionBase members it contains only the
    /// activator.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_ScenarioDefinition))]
    public class MyScenarioDefinition : MyDefinitionBase
    {
        private class DefinitionActivator : IActivator, IActivator<MyScenarioDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyScenarioDefinition();
            }

            MyScenarioDefinition IActivator<MyScenarioDefinition>.CreateInstance()
            {
                return new MyScenarioDefinition();
            }
        }
    }
}
