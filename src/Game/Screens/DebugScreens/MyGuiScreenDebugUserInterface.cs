/*
 * Debug screen for the older GUI system, listed under the VRage group, with two check boxes that
 * switch static debug flags on GUI control classes.
 */
using Sandbox.Game.Gui;
using Sandbox.Graphics.GUI;
using VRage;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Game.Screens.DebugScreens
{
    [MyDebugScreen("VRage", "User Interface")]
    public class MyGuiScreenDebugUserInterface : MyGuiScreenDebugBase
    {
        public MyGuiScreenDebugUserInterface()
            : base()
        {
            RecreateControls(true);
        }

        public override string GetFriendlyName()
        {
            return "MyGuiScreenDebugDrawSettings3";
        }

        public override void RecreateControls(bool constructor)
        {
            base.RecreateControls(constructor);

            m_currentPosition = -m_size.Value / 2.0f + new Vector2(0.02f, 0.1f);
            m_currentPosition.Y += 0.01f;
            m_scale = 0.7f;

            AddCaption("User Interface", Color.Yellow.ToVector4(), scale: 0.8f);

            AddShareFocusHint();

            AddLabel("Old GUI System", Color.Yellow, 1.2f);
            m_currentPosition.Y += 0.005f;
            // Each check box reads and writes a static field through MemberHelper, so the setting
            // is shared by every control of that class rather than stored per screen.
            AddCheckBox("Show GUI Control Borders", null, MemberHelper.GetMember(() => MyGuiControlBase.DEBUG_CONTROL_BORDERS));
            AddCheckBox("Show Button Names", null, MemberHelper.GetMember(() => MyGuiControlButton.DEBUG_SHOW_NAME));
        }
    }
}
