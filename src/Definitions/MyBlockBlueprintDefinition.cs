/*
 * Ties the block blueprint definition to its object builder type. It derives from the blueprint
 * definition declared further down, which in turn extends the blueprint definition base, and it
 * includes an activator for new instances.
 */
namespace Sandbox.Definitions
{
    using Sandbox.Game;
    using VRage.Game;
    using VRage.Game.Definitions;
    using VRage.Game.ObjectBuilders.Definitions;
    using VRage.Network;
    using VRage.Utils;

    [MyDefinitionType(typeof(MyObjectBuilder_BlockBlueprintDefinition), null)]
    public class MyBlockBlueprintDefinition : MyBlueprintDefinition
    {
        /// <summary>
        /// Every call yields a separate default instance, whichever of the two interfaces is used.
        /// </summary>
        private class MyBlockBlueprintDefinitionActivator : IActivator, IActivator<MyBlockBlueprintDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyBlockBlueprintDefinition();
            }

            MyBlockBlueprintDefinition IActivator<MyBlockBlueprintDefinition>.CreateInstance()
            {
                return new MyBlockBlueprintDefinition();
            }
        }
    }
}
