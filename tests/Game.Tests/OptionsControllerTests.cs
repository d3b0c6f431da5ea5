/*
 * Drives the controller options screen in a booted game with a fake pad, sending pad input one
 * update at a time. Each test opens the screen and presses a binding button in the scrolling panel
 * to raise the assign box. It then taps or holds a pad button while MySession updates run and
 * answers any yes/no question on top. Last it checks the button text, the CX_BASE USE binding, the
 * first modifier or the saved config. The tests rely on J01 being the default USE binding and J05
 * the default first modifier.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sandbox;
using Sandbox.Engine.Utils;
using Sandbox.Game;
using Sandbox.Game.Gui;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using VRage.Input;
using Xunit;

namespace Game.Tests
{
	public class OptionsControllerTests
	{
		/// <summary>
		/// Set by Open; every helper that reads controls goes through it, so Open must run first in
		/// each test.
		/// </summary>
		private MyGuiScreenOptionsController m_screen;

		public OptionsControllerTests()
		{
			// xUnit builds a new instance for each test, so the game is booted again and the pad
			// is connected and named before any screen looks for it.
			MyProgram.Boot();
			MyInput.Static.ConnectJoystick("Pad");
			MyInput.Static.JoystickInstanceName = "Pad";
		}

		private void Open()
		{
			// Tests that change bindings beforehand do so before this call, so the new screen
			// starts from those values.
			m_screen = new MyGuiScreenOptionsController();
			MyGuiSandbox.AddScreen(m_screen);
		}

		/// <summary>
		/// The person holds the button while the assign box samples the pad, then lets it go.
		/// </summary>
		private static void Tap(MyJoystickButtonsEnum button)
		{
			// Eight updates with the button down, then eight with it up, so the assign box samples
			// both the press and the release.
			MyInput.Static.SetPressed(button, true);
			Frames(8);
			MyInput.Static.SetPressed(button, false);
			Frames(8);
		}

		private static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				MySession.Static.Update();
		}

		/// <summary>
		/// The person answers the yes/no question on top.
		/// </summary>
		private static void Answer(MyGuiScreenMessageBox.ResultEnum result)
		{
			// The question is taken to be the top screen; the cast throws if something else is on
			// top.
			var question = (MyGuiScreenMessageBox)MyGuiSandbox.Screens.Last();
			Assert.Equal(MyMessageBoxButtonsType.YES_NO, question.ButtonType);
			question.Answer(result);
		}

		/// <summary>
		/// The last match wins, and LINQ's Last throws when no button carries that text.
		/// </summary>
		private MyGuiControlButton Button(string text) => m_screen.Controls.OfType<MyGuiControlButton>().Last(b => b.Text == text);

		/// <summary>
		/// Binding buttons sit inside the scrollable panel's parent control, not in the screen's
		/// own control list.
		/// </summary>
		private IEnumerable<MyGuiControlButton> PanelButtons => m_screen.Controls.OfType<MyGuiControlScrollablePanel>()
			.SelectMany(p => ((MyGuiControlParent)p.ScrolledControl).Controls).OfType<MyGuiControlButton>();

		/// <summary>
		/// The USE row is taken to be the last button in the panel.
		/// </summary>
		private MyGuiControlButton UseButton => PanelButtons.Last();

		/// <summary>
		/// Reads the live binding, so it shows a change before Ok saves it; it reads back as an
		/// empty string once the binding is cleared.
		/// </summary>
		private static string UseBinding => MyControllerHelper.TryGetControl(MySpaceBindingCreator.CX_BASE, MyControlsSpace.USE).ToString();

		[Fact]
		public void ButtonPressedInTheAssignBoxBecomesTheBindingAndOkSavesIt()
		{
			// Removing the config file means the later read proves that Ok wrote the binding, not
			// that an older file held it.
			if (File.Exists(MySandboxGame.Config.FilePath))
				File.Delete(MySandboxGame.Config.FilePath);
			Open();

			UseButton.PressButton();
			Tap(MyJoystickButtonsEnum.J10);

			Assert.Equal("J10", UseButton.Text);
			Assert.Equal("J10", UseBinding);

			Button("Ok").PressButton();

			Assert.DoesNotContain(m_screen, MyGuiSandbox.Screens);
			// Single throws if the saved XML has no CX_BASE.USE item, or more than one.
			XElement saved = XDocument.Load(MySandboxGame.Config.FilePath).Descendants("Item").Single(i => (string)i.Attribute("Key") == "CX_BASE.USE");
			Assert.Equal("J10", (string)saved.Attribute("Value"));
		}

		[Fact]
		public void CancelRestoresTheBindingsAsTheyWere()
		{
			Open();
			UseButton.PressButton();
			Tap(MyJoystickButtonsEnum.J10);

			Button("Cancel").PressButton();

			// Cancel undoes the J10 that the assign box had already applied.
			Assert.Equal("J01", UseBinding);
			Assert.DoesNotContain(m_screen, MyGuiSandbox.Screens);
		}

		[Fact]
		public void EscapeAfterARebindRestoresTheBindingAndCloses()
		{
			Open();
			UseButton.PressButton();
			Tap(MyJoystickButtonsEnum.J10);

			// Escape held for a single update is enough to undo the rebind and close the screen.
			MyInput.Static.SetPressed(MyKeys.Escape, true);
			Frames(1);

			Assert.Equal("J01", UseBinding);
			Assert.DoesNotContain(m_screen, MyGuiSandbox.Screens);
		}

		[Fact]
		public void HoldingCancelForTwoSecondsClosesTheAssignBoxWithoutBinding()
		{
			Open();
			UseButton.PressButton();

			MyInput.Static.SetPressed(MyJoystickButtonsEnum.J02, true);
			// After 119 updates with J02 held, the assign box is still on top; two more (121 in
			// all) close it, so the two-second hold falls at about 120 updates.
			Frames(119);
			Assert.NotSame(m_screen, MyGuiSandbox.Screens.Last());
			Frames(2);

			Assert.Same(m_screen, MyGuiSandbox.Screens.Last());
			Assert.Equal("J01", UseBinding);
		}

		[Fact]
		public void ButtonOfAnotherContextAsksFirstAndNoKeepsTheOldBinding()
		{
			Open();
			UseButton.PressButton();

			// J04 is taken in another context, so the tap raises a question instead of binding; No
			// leaves J01.
			Tap(MyJoystickButtonsEnum.J04);
			Answer(MyGuiScreenMessageBox.ResultEnum.NO);
			Assert.Equal("J01", UseBinding);

			Tap(MyJoystickButtonsEnum.J04);
			Answer(MyGuiScreenMessageBox.ResultEnum.YES);
			// One update after Yes is needed before the button shows J04.
			Frames(1);
			Assert.Equal("J04", UseButton.Text);
		}

		[Fact]
		public void TheSameActionOfAnotherContextOnTheButtonAsksFirst()
		{
			// USE in CX_CHARACTER gets J10, so binding J10 to USE in CX_BASE clashes with the same
			// action elsewhere.
			MyControllerHelper.AddControl(MySpaceBindingCreator.CX_CHARACTER, MyControlsSpace.USE, MyJoystickButtonsEnum.J10);
			Open();
			PanelButtons.Single(b => b.Text == "J01").PressButton();

			Tap(MyJoystickButtonsEnum.J10);
			Answer(MyGuiScreenMessageBox.ResultEnum.YES);
			Frames(1);

			Assert.Equal("J10", UseBinding);
		}

		[Fact]
		public void SecondaryClickAndYesClearsTheBinding()
		{
			Open();
			UseButton.PressSecondaryButton();
			Answer(MyGuiScreenMessageBox.ResultEnum.YES);

			Assert.Equal("UnknownControl_None", UseButton.Text);
			Assert.Equal(string.Empty, UseBinding);
		}

		[Fact]
		public void ModifierOnAButtonInUseAsksFirstAndYesUnbindsItsUser()
		{
			Open();
			MyGuiControlButton modifier1 = Button("J05");
			modifier1.PressButton();

			Tap(MyJoystickButtonsEnum.J01);
			// J01 is in use by USE, so Yes moves the first modifier to J01 and empties USE.
			Answer(MyGuiScreenMessageBox.ResultEnum.YES);

			Assert.Equal(MyJoystickButtonsEnum.J01, MyInput.Static.GetJoystickModifier1());
			Assert.Equal("J01", modifier1.Text);
			Assert.Equal(string.Empty, UseBinding);
		}

		[Fact]
		public void PickedSchemeAppliesItsDefaultsAndCancelRestoresTheScheme()
		{
			// USE starts on J10 so the scheme's default (J01) can be told apart from the earlier
			// custom binding.
			MyControllerHelper.AddControl(MySpaceBindingCreator.CX_BASE, MyControlsSpace.USE, MyJoystickButtonsEnum.J10);
			Open();

			// Index 1 picks the scheme named "Joystick", which brings modifier J07 and USE on J01.
			m_screen.Controls.OfType<MyGuiControlCombobox>().Single(c => c.ToolTip == "ToolTipOptionsControls_GamepadScheme").SelectItemByIndex(1);

			Assert.Equal("Joystick", MySandboxGame.Config.GamepadSchemeName);
			Assert.Equal(MyJoystickButtonsEnum.J07, MyInput.Static.GetJoystickModifier1());
			Assert.Equal("J01", UseBinding);

			Button("Cancel").PressButton();

			// Cancel brings back the null scheme name, modifier J05 and the custom J10.
			Assert.Null(MySandboxGame.Config.GamepadSchemeName);
			Assert.Equal(MyJoystickButtonsEnum.J05, MyInput.Static.GetJoystickModifier1());
			Assert.Equal("J10", UseBinding);
		}

		[Fact]
		public void ResetToDefaultsRestoresDefaultBindingsZoomAndSensitivity()
		{
			MyControllerHelper.AddControl(MySpaceBindingCreator.CX_BASE, MyControlsSpace.USE, MyJoystickButtonsEnum.J10);
			MyInput.Static.SetJoystickSensitivity(5f);
			MySandboxGame.Config.ZoomMultiplier = 0.9f;
			Open();

			// After Yes, the 0.9 zoom and the sensitivity of 5 set above are back at 0.2 and 2.
			Button("Revert").PressButton();
			Answer(MyGuiScreenMessageBox.ResultEnum.YES);

			Assert.Equal("J01", UseButton.Text);
			Assert.Equal(0.2f, MySandboxGame.Config.ZoomMultiplier);
			Assert.Equal(2f, MyInput.Static.GetJoystickSensitivity());
		}
	}
}
