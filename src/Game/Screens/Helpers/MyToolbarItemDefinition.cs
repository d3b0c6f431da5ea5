using Sandbox.Definitions;
using VRage.Game;

namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// A toolbar item that stands for a definition, found by the id that its builder holds.
    /// </summary>
    public abstract class MyToolbarItemDefinition : MyToolbarItem
    {
        public MyDefinitionBase Definition;

        public override bool Init(MyObjectBuilder_ToolbarItem data)
        {
            Definition = MyDefinitionManager.Static.GetDefinition<MyDefinitionBase>(((MyObjectBuilder_ToolbarItemDefinition)data).DefinitionId);
            return Definition != null;
        }
    }
}
