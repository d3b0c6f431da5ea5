namespace Sandbox.Game.Screens.Helpers.RadialMenuActions
{
    /// <summary>
    /// An action that a radial-menu item runs when it is chosen.
    /// </summary>
    public abstract class MyActionBase
    {
        public abstract void ExecuteAction();
    }
}
