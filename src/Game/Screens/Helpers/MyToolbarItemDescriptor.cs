using System;

namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// Ties a toolbar item class to the builder type that it is created from and saved as.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MyToolbarItemDescriptor : Attribute
    {
        public readonly Type ObjectBuilderType;

        public MyToolbarItemDescriptor(Type objectBuilderType)
        {
            ObjectBuilderType = objectBuilderType;
        }
    }
}
