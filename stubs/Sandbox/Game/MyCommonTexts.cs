// Stand-in for the game's common text ids: each id is its own name (no text table ships).
using VRage.Utils;

namespace Sandbox.Game
{
	/// <summary>
	/// Each field holds the id that MyStringId.GetOrCompute yields for the field's own name,
	/// computed once when the class is first used.
	/// </summary>
	public static class MyCommonTexts
	{
		public static readonly MyStringId AssignControlKeyboard = MyStringId.GetOrCompute("AssignControlKeyboard");
		public static readonly MyStringId CanNotAssignControl = MyStringId.GetOrCompute("CanNotAssignControl");
		public static readonly MyStringId Cancel = MyStringId.GetOrCompute("Cancel");
		public static readonly MyStringId ControlAlreadyAssigned = MyStringId.GetOrCompute("ControlAlreadyAssigned");
		public static readonly MyStringId ControlAssignedDifferentContext = MyStringId.GetOrCompute("ControlAssignedDifferentContext");
		public static readonly MyStringId ControlIsNotValid = MyStringId.GetOrCompute("ControlIsNotValid");
		public static readonly MyStringId ControlTypeGeneral = MyStringId.GetOrCompute("ControlTypeGeneral");
		public static readonly MyStringId CustomizeScenario_CombatAndPvP = MyStringId.GetOrCompute("CustomizeScenario_CombatAndPvP");
		public static readonly MyStringId CustomizeScenario_EncountersAndNPCs = MyStringId.GetOrCompute("CustomizeScenario_EncountersAndNPCs");
		public static readonly MyStringId CustomizeScenario_Environment = MyStringId.GetOrCompute("CustomizeScenario_Environment");
		public static readonly MyStringId CustomizeScenario_ExperimentalSettings = MyStringId.GetOrCompute("CustomizeScenario_ExperimentalSettings");
		public static readonly MyStringId CustomizeScenario_GlobalMultipliers = MyStringId.GetOrCompute("CustomizeScenario_GlobalMultipliers");
		public static readonly MyStringId CustomizeScenario_Misc = MyStringId.GetOrCompute("CustomizeScenario_Misc");
		public static readonly MyStringId CustomizeScenario_Survival = MyStringId.GetOrCompute("CustomizeScenario_Survival");
		public static readonly MyStringId DetailLargeGrid = MyStringId.GetOrCompute("DetailLargeGrid");
		public static readonly MyStringId DetailSmallGrid = MyStringId.GetOrCompute("DetailSmallGrid");
		public static readonly MyStringId Disabled = MyStringId.GetOrCompute("Disabled");
		public static readonly MyStringId Error = MyStringId.GetOrCompute("Error");
		public static readonly MyStringId GamepadScheme = MyStringId.GetOrCompute("GamepadScheme");
		public static readonly MyStringId Gamepad_Help_TabControl_Left = MyStringId.GetOrCompute("Gamepad_Help_TabControl_Left");
		public static readonly MyStringId Gamepad_Help_TabControl_Right = MyStringId.GetOrCompute("Gamepad_Help_TabControl_Right");
		public static readonly MyStringId InvertGamepadYChar = MyStringId.GetOrCompute("InvertGamepadYChar");
		public static readonly MyStringId InvertGamepadYVehicle = MyStringId.GetOrCompute("InvertGamepadYVehicle");
		public static readonly MyStringId Joystick = MyStringId.GetOrCompute("Joystick");
		public static readonly MyStringId JoystickDeadzone = MyStringId.GetOrCompute("JoystickDeadzone");
		public static readonly MyStringId JoystickExponent = MyStringId.GetOrCompute("JoystickExponent");
		public static readonly MyStringId JoystickSensitivity = MyStringId.GetOrCompute("JoystickSensitivity");
		public static readonly MyStringId KeySetupEscCancel = MyStringId.GetOrCompute("KeySetupEscCancel");
		public static readonly MyStringId MessageBoxCaptionResetControlsToDefault = MyStringId.GetOrCompute("MessageBoxCaptionResetControlsToDefault");
		public static readonly MyStringId MessageBoxCaptionWarning = MyStringId.GetOrCompute("MessageBoxCaptionWarning");
		public static readonly MyStringId MessageBoxTextBlockLimitDisableWarning = MyStringId.GetOrCompute("MessageBoxTextBlockLimitDisableWarning");
		public static readonly MyStringId MessageBoxTextRemoveControlBinding = MyStringId.GetOrCompute("MessageBoxTextRemoveControlBinding");
		public static readonly MyStringId MessageBoxTextResetControlsToDefault = MyStringId.GetOrCompute("MessageBoxTextResetControlsToDefault");
		public static readonly MyStringId No = MyStringId.GetOrCompute("No");
		public static readonly MyStringId Ok = MyStringId.GetOrCompute("Ok");
		public static readonly MyStringId Revert = MyStringId.GetOrCompute("Revert");
		public static readonly MyStringId ScreenOptionsControllerTitle = MyStringId.GetOrCompute("ScreenOptionsControllerTitle");
		public static readonly MyStringId SelectControl = MyStringId.GetOrCompute("SelectControl");
		public static readonly MyStringId ToolTipOptionsControls_GamepadScheme = MyStringId.GetOrCompute("ToolTipOptionsControls_GamepadScheme");
		public static readonly MyStringId ToolTipWorldSettingsBlockLimits = MyStringId.GetOrCompute("ToolTipWorldSettingsBlockLimits");
		public static readonly MyStringId UnknownControl_None = MyStringId.GetOrCompute("UnknownControl_None");
		public static readonly MyStringId WorldSettings_BlockLimits = MyStringId.GetOrCompute("WorldSettings_BlockLimits");
		public static readonly MyStringId Yes = MyStringId.GetOrCompute("Yes");
	}
}
