/*
 * Registers the GUI block category definition, a direct subclass of the definition base, against
 * its object builder type and pairs it with an activator for fresh instances.
 */
using VRage.Game;
using VRage.Game.Definitions;
using VRage.Network;

namespace Sandbox.Definitions
{
    [MyDefinitionType(typeof(MyObjectBuilder_GuiBlockCategoryDefinition))]
    public class MyGuiBlockCategoryDefinition : MyDefinitionBase
    {
        /// <summary>
        /// Both explicit methods return a new category definition, differing only in static return
        /// type.
        /// </summary>
        private class MyGuiBlockCategoryDefinitionActivator : IActivator, IActivator<MyGuiBlockCategoryDefinition>
        {
            object IActivator.CreateInstance()
            {
                return new MyGuiBlockCategoryDefinition();
            }

            MyGuiBlockCategoryDefinition IActivator<MyGuiBlockCategoryDefinition>.CreateInstance()
            {
                return new MyGuiBlockCategoryDefinition();
            }
        }
    }
}
