/*
 * Modal screen listing the local character's active survival buffs in a read-only, bordered text
 * box, with a close button and a gamepad help label. The constructor records the game time at
 * which the screen appeared and builds the controls. Update refreshes the buff text periodically,
 * closes the screen once 30 seconds of game time have passed, and hides the close button while a
 * joystick is the last used input.
 */
using Sandbox.Definitions;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Localization;
using Sandbox.Game.SessionComponents;
using Sandbox.Game.World;
using Sandbox.Graphics;
using Sandbox.Graphics.GUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sandbox.ModAPI.Ingame.Utilities;
using VRage.Game;
using VRage.Game.Components;
using VRage.Game.ModAPI;
using VRage.Input;
using VRage;
using VRageMath;
using Sandbox.ModAPI;
using VRage.Utils;


namespace Sandbox.Game.Screens
{
    public class MyGuiScreenBuffs : MyGuiScreenBase
    {
        /// <summary>
        /// Game time at creation; Update measures the 30-second lifetime from here, so paused or
        /// slowed game time delays closing.
        /// </summary>
        private TimeSpan m_appearedAt;
        private const float DURATION = 30; //seconds

        private Dictionary<MyStringId, int> m_buffs = new Dictionary<MyStringId, int>();

        private MyGuiControlMultilineEditableText m_multilineTextBox;
        private MyGuiControlButton m_closeScreenButton;

        public MyGuiScreenBuffs()
          : base(new Vector2(0.5f, 0.5f), MyGuiConstants.SCREEN_BACKGROUND_COLOR, new Vector2(0.4f, 0.35f))
        {
            m_appearedAt = MySession.Static.ElapsedGameTime;
            CloseButtonEnabled = true;
            RecreateControls(true);
        }

        public override string GetFriendlyName()
        {
            return "MyGuiScreenBuffs";
        }

        public override void RecreateControls(bool constructor)
        {
            base.RecreateControls(constructor);

            // TITLE
            var text = AddCaption(MySpaceTexts.BuffScreen_Caption);
            var spearatorList = new MyGuiControlSeparatorList();
            // The screen is 0.4 wide, so this is about 0.334; the line drawn is 0.05 shorter and
            // shifted right by 0.025 from the left edge, which keeps it centred under the caption.
            var separatorWidth = m_size.Value.X * 0.834f;
            // Add a separator line underneath the title
            spearatorList.AddHorizontal(text.Position + new Vector2(-separatorWidth / 2.0f + 0.025f, 0.02f), separatorWidth - 0.05f);

            Controls.Add(spearatorList);

            m_multilineTextBox = new MyGuiControlMultilineEditableText(
                text.Position + new Vector2(0, 0.13f),
                new Vector2(separatorWidth, 0.19f),
                Color.White.ToVector4(),
                MyFontEnum.White, textScale: 0.8f);
            m_multilineTextBox.TextPadding = new MyGuiBorderThickness(0.01f, 0.01f);
            // Disabled so the player can read the buff list but not edit it.
            m_multilineTextBox.Enabled = false;
            m_multilineTextBox.BorderEnabled = true;
            m_multilineTextBox.BorderSize = 2;
            m_multilineTextBox.BorderHighlightEnabled = true;
            m_multilineTextBox.BorderColor = MyGuiConstants.ACTIVE_BACKGROUND_COLOR;
            Controls.Add(m_multilineTextBox);

            // Placed below the caption by the text box height plus one OK-button height.
            m_closeScreenButton = new MyGuiControlButton(
                text.Position + new Vector2(0, m_multilineTextBox.Size.Y + MyGuiConstants.OK_BUTTON_SIZE.Y),
                MyGuiControlButtonStyleEnum.Default,
                originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                textAlignment: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                text: MyTexts.Get(MySpaceTexts.DetailScreen_Button_Close),
                onButtonClick: null);

            m_closeScreenButton.ButtonClicked += CloseButton_ButtonClicked;
            m_closeScreenButton.GamepadHelpTextId = MyStringId.NullOrEmpty;
            Controls.Add(m_closeScreenButton);

            // Shares the text box's x and the button's y, so the gamepad hint sits where the close
            // button is drawn.
            var gamepadHelpLabel = new MyGuiControlLabel(new Vector2(m_multilineTextBox.Position.X, m_closeScreenButton.Position.Y), null, null,
                originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER);
            gamepadHelpLabel.Name = GAMEPAD_HELP_LABEL_NAME;
            GamepadHelpTextId = MySpaceTexts.Gamepad_Help_Back;
            // Visibility is set only when controls are rebuilt, unlike the close button, which
            // Update toggles on every call.
            gamepadHelpLabel.Visible = MyInput.Static.IsJoystickLastUsed;
            Controls.Add(gamepadHelpLabel);
            UpdateGamepadHelp(gamepadHelpLabel);

            UpdateBuffStrings();
        }

        void CloseButton_ButtonClicked(MyGuiControlButton obj)
        {
            CloseScreenNow();
        }

        public override bool Update(bool hasFocus)
        {
            base.Update(hasFocus);
            // Rebuilds the list only on frames whose gameplay counter is a multiple of 60, not
            // every frame.
            if (MySession.Static.GameplayFrameCounter % 60 == 0)
            {
                UpdateBuffStrings();
            }
            // For example, a screen opened at 100 s of game time closes on the first update after
            // 130 s.
            if ((MySession.Static.ElapsedGameTime - m_appearedAt).TotalSeconds > DURATION)
            {
                CloseScreenNow();
            }

            if (MyInput.Static.IsJoystickLastUsed)
            {
                m_closeScreenButton.Visible = false;
            }
            else
            {
                m_closeScreenButton.Visible = true;
            }

            return false;
        }


        private void UpdateBuffStrings()
        {
            StringBuilder description = new StringBuilder();
            // With no local character the builder stays empty, so the box is cleared instead of
            // showing the no-buffs message.
            if (MySession.Static.LocalCharacter != null)
            {
                foreach (var componentBase in MySession.Static.LocalCharacter.Components)
                {
                    var buff = componentBase as IMySurvivalBuff;
                    // Only components that are survival buffs with a non-zero level are listed,
                    // one line each as "name: value".
                    if (buff != null && buff.Level != 0)
                    {
                        description.AppendLine(MyTexts.GetString(buff.NameId) + ": " + buff.GetCurrentBuffValueString());
                    }
                }

                // Reached only when a character exists but none of its buffs is active.
                if (description.Length == 0)
                {
                    description.Append(MyTexts.GetString(MySpaceTexts.BuffScreen_NoActiveBuffs));
                }
            }

            if (m_multilineTextBox.Text != description)
                m_multilineTextBox.Text = description;
        }
    }
}
