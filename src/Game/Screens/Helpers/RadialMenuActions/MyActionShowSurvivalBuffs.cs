/*
 * Radial menu action that creates the survival buffs screen, makes it the active gameplay screen
 * and then adds it to the screen stack for display.
 */
using Sandbox.Game.Gui;

using Sandbox.Graphics.GUI;

namespace Sandbox.Game.Screens.Helpers.RadialMenuActions
{
    public class MyActionShowSurvivalBuffs : MyActionBase
    {
        public override void ExecuteAction()
        {
            MyGuiScreenBase buffScreen = MyGuiSandbox.CreateScreen(typeof(MyGuiScreenBuffs));

            // Set buff screen as active gameplay screen
            MyGuiScreenGamePlay.ActiveGameplayScreen = buffScreen;
            MyGuiSandbox.AddScreen(buffScreen);
        }
    }
}
