using VRage.Game;

namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// An item of the radial menu, created from its builder: its label, whether it can be chosen
    /// and what choosing it does.
    /// </summary>
    public abstract class MyRadialMenuItem
    {
        public string LabelName { get; private set; }

        public string LabelShortcut { get; set; }

        public virtual MyRadialLabelText Label => new MyRadialLabelText()
        {
            Name = LabelName,
            Shortcut = LabelShortcut,
        };

        public virtual void Init(MyObjectBuilder_RadialMenuItem builder)
        {
            LabelName = builder.Label;
        }

        public abstract void Activate(params object[] parameters);

        public virtual bool Enabled()
        {
            return true;
        }
    }
}
