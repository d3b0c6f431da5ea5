namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// The kind of toolbar that an item can be placed in.
    /// </summary>
    public enum MyToolbarType
    {
        Character
    }
}
