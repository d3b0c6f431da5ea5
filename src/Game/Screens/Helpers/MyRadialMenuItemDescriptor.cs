using System;

namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// Ties a radial-menu item class to the builder type that the menu creates it from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MyRadialMenuItemDescriptor : Attribute
    {
        public readonly Type ObjectBuilderType;

        public MyRadialMenuItemDescriptor(Type objectBuilderType)
        {
            ObjectBuilderType = objectBuilderType;
        }
    }
}
