/*
 * Exercises the advanced world-settings panel over one shared session-settings object and parent
 * control. Each test sets a checkbox or slider, or switches the game mode, then checks what the
 * panel wrote into the settings and which controls it enabled or disabled. Controls are found
 * among the parent's children by tooltip, so the panel must add them to the parent it is given.
 */
using System.Linq;
using Sandbox;
using Sandbox.Graphics.GUI;
using VRage.Game;
using VRage.Game.ObjectBuilders.Campaign;
using VRageMath;
using Xunit;

namespace Game.Tests
{
	public class AdvancedSettingsTests
	{
		private readonly MyObjectBuilder_SessionSettings m_settings = new MyObjectBuilder_SessionSettings();
		private readonly MyGuiControlParent m_parent = new MyGuiControlParent();

		public AdvancedSettingsTests()
		{
			MyProgram.Boot();
		}

		/// <summary>
		/// Single throws when no control of type T, or more than one, has this tooltip, so a
		/// renamed or repeated tooltip fails the test here rather than at an assert.
		/// </summary>
		private T Control<T>(string toolTip) where T : MyGuiControlBase
		{
			return m_parent.Controls.OfType<T>().Single(c => c.ToolTip == toolTip);
		}

		[Fact]
		public void ControlsWriteTheirSettingsAndCreativeModeRefreshesTheModeDependentOnes()
		{
			var panel = new MyGuiControlAdvancedSettings(m_settings, MyGameModeEnum.Survival, m_parent);

			Control<MyGuiControlCheckbox>("ToolTipWorldSettings_EnableJetpack").IsChecked = false;
			Control<MyGuiControlCheckbox>("ToolTipWorldSettings_EnableWolfs").IsChecked = true;
			Control<MyGuiControlSlider>("ToolTipWorldSettingsMaxFloatingObjects").Value = 40;

			// The asserts after ChangeGameMode read this same object, so the test expects the
			// panel to keep writing into what GetSettings returned.
			MyObjectBuilder_SessionSettings edited = panel.GetSettings();
			Assert.False(edited.EnableJetpack);
			Assert.True(edited.EnableWolfs);
			Assert.Equal(40, edited.MaxFloatingObjects);
			Assert.False(edited.EnableCopyPaste);

			panel.ChangeGameMode(MyGameModeEnum.Creative);

			Assert.Equal(0f, edited.FoodConsumptionRate);
			Assert.False(edited.EnableSurvivalBuffs);
			Assert.False(edited.EnableContainerDrops);
			Assert.True(edited.EnableCopyPaste);
		}

		[Fact]
		public void BlockLimitsCheckboxLocksTheLimitSlidersAtZeroAndUnlocksThemAtMaximum()
		{
			// This is set before the panel is built and never reset here. Tests run one at a time
			// in one process, so later tests see it as true too.
			MySandboxGame.Config.ExperimentalMode = true;
			new MyGuiControlAdvancedSettings(m_settings, MyGameModeEnum.Survival, m_parent);
			MyGuiControlCheckbox limits = Control<MyGuiControlCheckbox>("ToolTipWorldSettingsBlockLimits");
			MyGuiControlSlider gridSize = Control<MyGuiControlSlider>("ToolTipWorldSettingsMaxGridSize");

			limits.IsChecked = false;

			Assert.Equal(MyBlockLimitsEnabledEnum.NONE, m_settings.BlockLimitsEnabled);
			Assert.Equal(0, m_settings.MaxGridSize + m_settings.MaxBlocksPerPlayer + m_settings.TotalPCU);
			Assert.False(gridSize.Enabled);

			// Re-checking is expected to enable the sliders again and to put each limit at a fixed
			// value, not at what it held before it was zeroed.
			limits.IsChecked = true;

			Assert.True(gridSize.Enabled);
			Assert.Equal(50000, m_settings.MaxGridSize);
			Assert.Equal(100000, m_settings.MaxBlocksPerPlayer);
			Assert.Equal(1000000, m_settings.TotalPCU);
		}

		[Fact]
		public void CampaignWorldLocksItsControlsAndKeepsCopyPasteOffInCreative()
		{
			MyObjectBuilder_SessionSettings settings = m_settings;
			Vector2 position = Vector2.Zero;
			// This overload takes the settings and a layout position by ref. The position starts
			// at zero and the assert below expects its Y to have grown, so the panel advances the
			// caller's position.
			var panel = new MyGuiControlAdvancedSettings(new MyObjectBuilder_Campaign(), null, ref settings, MyGameModeEnum.Survival, m_parent, ref position);

			panel.ChangeGameMode(MyGameModeEnum.Creative);

			Assert.False(Control<MyGuiControlCheckbox>("ToolTipWorldSettings_EnableJetpack").Enabled);
			// Unlike the first test, switching to creative here is expected to leave copy-paste
			// off for a campaign world.
			Assert.False(m_settings.EnableCopyPaste);
			Assert.True(position.Y > 0f);
		}

		[Fact]
		public void AirtightnessOffTurnsRadiationOff()
		{
			new MyGuiControlAdvancedSettings(m_settings, MyGameModeEnum.Survival, m_parent);

			Control<MyGuiControlCheckbox>("ToolTipWorldSettings_EnableOxygenPressurization").IsChecked = false;

			Assert.False(m_settings.EnableRadiation);
			Assert.Equal(0f, m_settings.SolarRadiationIntensity);
			Assert.False(Control<MyGuiControlCheckbox>("ToolTipWorldSettingsEnableRadiation").Enabled);
		}
	}
}
