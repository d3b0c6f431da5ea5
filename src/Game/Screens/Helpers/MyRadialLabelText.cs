namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// The texts that the radial menu shows for an item: its name, its state and its shortcut.
    /// </summary>
    public class MyRadialLabelText
    {
        public string Name;
        public string State;
        public string Shortcut;
    }
}
