/*
 * Toolbar slot for a seed definition, allowed only on character toolbars. Update caches the local
 * character's seed count and reports a text change when that count moves. It also clears the
 * equipped seed once the count reaches zero, and enables the slot only while the cached count is
 * positive. FillGridItem shows the cached count, and activating the slot equips the seed on the
 * controlled character.
 */
using Sandbox.Definitions;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using VRage;
using VRage.Game;
using VRage.Game.Entity;
using VRage.ObjectBuilders;

namespace Sandbox.Game.Screens.Helpers
{
    [MyToolbarItemDescriptor(typeof(MyObjectBuilder_ToolbarItemSeed))]
    public class MyToolbarItemSeed : MyToolbarItemDefinition
    {
        MyFixedPoint m_lastAmount;

        static MyCharacter Character => MySession.Static.ControlledEntity as MyCharacter;

        public override bool Init(MyObjectBuilder_ToolbarItem data)
        {
            var ret = base.Init(data);

            WantsToBeActivated = false;
            return ret;
        }

        public override bool Activate()
        {
            if (Character == null)
                return false;

            Character.EquippedSeedItemId = Definition.Id;
            return true;
        }

        public override MyObjectBuilder_ToolbarItem GetObjectBuilder()
        {
            if (Definition == null)
                return null;

            var builder = (MyObjectBuilder_ToolbarItemSeed)MyToolbarItemFactory.CreateObjectBuilder(this);
            builder.DefinitionId = Definition.Id;
            return builder;
        }

        public override bool AllowedInToolbarType(MyToolbarType type)
        {
            return type == MyToolbarType.Character;
        }

        public override ChangeInfo Update(MyEntity owner, long playerID = 0, bool anyoneCanUse = false)
        {
            var character = MySession.Static.LocalCharacter;
            var changed = ChangeInfo.None;
            if (character != null)
            {
                MyFixedPoint invAmount = (character.GetInventory(0)?.GetItemAmount(Definition.Id) ?? 0);
                // m_lastAmount starts at 0, so a first Update with 5 seeds flags IconText and
                // enables the slot, while a first Update with 0 seeds reports no change. A missing
                // inventory counts as 0.
                if (m_lastAmount != invAmount)
                {
                    m_lastAmount = invAmount;
                    changed |= ChangeInfo.IconText;

                    // Using up the last seed of the equipped type unequips it, so the character
                    // does not keep a seed it no longer has.
                    if (invAmount == 0 && character.EquippedSeedItemId == Definition.Id)
                        character.EquippedSeedItemId = null;
                }
            }

            // With no local character, the previously cached count decides whether the slot stays
            // enabled.
            bool enable = m_lastAmount > 0;
            return changed | SetEnabled(enable);
        }

        public override void FillGridItem(MyGuiGridItem gridItem)
        {
            if (m_lastAmount > 0)
                gridItem.AddText($"{m_lastAmount}x", VRage.Utils.MyGuiDrawAlignEnum.HORISONTAL_RIGHT_AND_VERTICAL_BOTTOM);
            else
                gridItem.ClearText(VRage.Utils.MyGuiDrawAlignEnum.HORISONTAL_RIGHT_AND_VERTICAL_BOTTOM);
        }
    }
}
