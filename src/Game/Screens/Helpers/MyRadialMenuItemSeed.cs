/*
 * Radial menu entry for one seed type. Its label shows how many of that seed the controlled
 * character carries, choosing it makes that seed the equipped one, and it is enabled only while
 * the local character holds at least one.
 */
using VRage.Game;
using VRage.ObjectBuilders;
using Sandbox.Definitions;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.World;

namespace Sandbox.Game.Screens.Helpers
{
    [MyRadialMenuItemDescriptor(typeof(MyObjectBuilder_RadialMenuItemSeed))]
    public class MyRadialMenuItemSeed : MyRadialMenuItem
    {
        SerializableDefinitionId m_seed;

        static MyCharacter Character => MySession.Static.ControlledEntity as MyCharacter;

        public override MyRadialLabelText Label => new MyRadialLabelText()
        {
            Name = LabelName,
            State = Character?.GetInventory()?.GetItemAmount(m_seed).ToString() ?? string.Empty,
            Shortcut = LabelShortcut,
        };

        public override void Init(MyObjectBuilder_RadialMenuItem builder)
        {
            base.Init(builder);

            MyObjectBuilder_RadialMenuItemSeed objBuilder = (MyObjectBuilder_RadialMenuItemSeed)builder;

            m_seed = objBuilder.Seed;
        }
        public override void Activate(params object[] parameters)
        {
            if (Character == null)
                return;

            Character.EquippedSeedItemId = m_seed;
        }

        public override bool Enabled()
        {
            // A missing inventory gives a null amount, and comparing null with 0 is false, so the
            // entry is disabled.
            return MySession.Static.LocalCharacter.GetInventory()?.GetItemAmount(m_seed) > 0;
        }
    }
}
