using System;
using System.Reflection;
using VRage.Game;

namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// Creates the builders of toolbar items by the types that their descriptors name.
    /// </summary>
    public static class MyToolbarItemFactory
    {
        public static MyObjectBuilder_ToolbarItem CreateObjectBuilder(MyToolbarItem item)
        {
            Type builderType = item.GetType().GetCustomAttribute<MyToolbarItemDescriptor>().ObjectBuilderType;
            return (MyObjectBuilder_ToolbarItem)Activator.CreateInstance(builderType);
        }
    }
}
