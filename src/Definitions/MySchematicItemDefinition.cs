/*
 * Registers MySchematicItemDefinition, a subclass of the usable item definition, for its builder
 * type and supplies an activator that creates new instances.
 */
using Sandbox.Common.ObjectBuilders.Definitions;
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Network;
using VRage.ObjectBuilders;
namespace Sandbox.Definitions
{
    /// <summary>
    /// Not partial, so this class adds nothing to MyUsableItemDefinition except the nested
    /// activator.
    /// </summary>
    [MyDefinitionType(typeof(MyObjectBuilder_SchematicItemDefinition))]
    public class MySchematicItemDefinition : MyUsableItemDefinition
    {
        private class DefinitionActivator : IActivator, IActivator<MySchematicItemDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MySchematicItemDefinition();
            }

            MySchematicItemDefinition IActivator<MySchematicItemDefinition>.CreateInstance()
            {
                return new MySchematicItemDefinition();
            }
        }
    }
}
