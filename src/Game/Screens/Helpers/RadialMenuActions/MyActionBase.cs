namespace Sandbox.Game.Screens.Helpers.RadialMenuActions
{
    /// <summary>
    /// Base of the actions that a radial-menu item runs when a person picks it.
    /// </summary>
    public abstract class MyActionBase
    {
        public abstract void ExecuteAction();
    }
}
