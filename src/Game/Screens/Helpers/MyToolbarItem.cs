using System;
using Sandbox.Graphics.GUI;
using VRage.Game;
using VRage.Game.Entity;

namespace Sandbox.Game.Screens.Helpers
{
    /// <summary>
    /// An item in a toolbar slot, created from its builder: it updates its state each frame and
    /// reports what changed, and it acts when activated.
    /// </summary>
    public abstract class MyToolbarItem
    {
        [Flags]
        public enum ChangeInfo
        {
            None = 0,
            Enabled = 1 << 0,
            IconText = 1 << 1,
        }

        public bool Enabled { get; private set; } = true;

        public bool WantsToBeActivated { get; protected set; } = true;

        public abstract bool Init(MyObjectBuilder_ToolbarItem data);

        public abstract bool Activate();

        public abstract MyObjectBuilder_ToolbarItem GetObjectBuilder();

        public abstract bool AllowedInToolbarType(MyToolbarType type);

        public abstract ChangeInfo Update(MyEntity owner, long playerID = 0, bool anyoneCanUse = false);

        public virtual void FillGridItem(MyGuiGridItem gridItem)
        {
        }

        public ChangeInfo SetEnabled(bool newEnabled)
        {
            if (newEnabled == Enabled)
                return ChangeInfo.None;
            Enabled = newEnabled;
            return ChangeInfo.Enabled;
        }
    }
}
