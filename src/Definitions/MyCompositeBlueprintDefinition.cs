/*
 * Maps the composite blueprint definition to its object builder type. It extends the blueprint
 * definition base directly, making it a sibling of the blueprint definition above, and it comes
 * with an activator for new instances.
 */
namespace Sandbox.Definitions
{
    using Sandbox.Game;
    using System.Runtime.CompilerServices;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Network;

    [MyDefinitionType(typeof(MyObjectBuilder_CompositeBlueprintDefinition), null)]
    public class MyCompositeBlueprintDefinition : MyBlueprintDefinitionBase
    {
        /// <summary>
        /// Both explicit methods return a new, default-constructed object each time they are
        /// called.
        /// </summary>
        private class MyCompositeBlueprintDefinitionActivator : IActivator, IActivator<MyCompositeBlueprintDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyCompositeBlueprintDefinition();
            }

            MyCompositeBlueprintDefinition IActivator<MyCompositeBlueprintDefinition>.CreateInstance()
            {
                return new MyCompositeBlueprintDefinition();
            }
        }
    }
}
