// Stand-in for the engine's input devices: what the gamepad and keyboard hold is what the caller sets,
// as a device would; each frame takes it over. Controller settings are kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VRage.Input
{
	/// <summary>
	/// The input of the current frame and of the frame before, so that new presses can be told apart.
	/// </summary>
	public class MyInput
	{
		public static MyInput Static { get; private set; } = new MyInput();

		private readonly HashSet<Enum> m_device = new HashSet<Enum>();
		private readonly List<string> m_joystickNames = new List<string>();
		private HashSet<Enum> m_current = new HashSet<Enum>();
		private HashSet<Enum> m_previous = new HashSet<Enum>();
		private float m_sensitivity;
		private float m_exponent;
		private float m_deadzone;
		private bool m_invertYCharacter;
		private bool m_invertYVehicle;
		private MyJoystickButtonsEnum m_modifier1;
		private MyJoystickButtonsEnum m_modifier2;
		private bool m_isJoystickLastUsed;

		public MyInput()
		{
			RevertToDefaultControllerSettings();
		}

		/// <summary>
		/// Starts the input afresh: no device connected, nothing held, default controller settings.
		/// </summary>
		public static void Initialize()
		{
			Static = new MyInput();
		}

		public string JoystickInstanceName { get; set; }

		public event Action OnJoystickLastUsedChanged;

		/// <summary>
		/// A change of the last used device raises OnJoystickLastUsedChanged.
		/// </summary>
		public bool IsJoystickLastUsed
		{
			get { return m_isJoystickLastUsed; }
			set
			{
				if (m_isJoystickLastUsed == value)
					return;
				m_isJoystickLastUsed = value;
				OnJoystickLastUsedChanged?.Invoke();
			}
		}

		/// <summary>
		/// A gamepad appears under the given name.
		/// </summary>
		public void ConnectJoystick(string name)
		{
			m_joystickNames.Add(name);
		}

		/// <summary>
		/// A device reports a gamepad button, a gamepad axis or a key as held or let go.
		/// </summary>
		public void SetPressed(Enum input, bool pressed)
		{
			if (pressed)
				m_device.Add(input);
			else
				m_device.Remove(input);
		}

		/// <summary>
		/// One frame: what the devices hold becomes the current input. Held gamepad input makes the
		/// gamepad the last used device, a held key the keyboard.
		/// </summary>
		public void Update()
		{
			m_previous = m_current;
			m_current = new HashSet<Enum>(m_device);
			if (m_current.Any(i => !(i is MyKeys)))
				IsJoystickLastUsed = true;
			else if (m_current.Count > 0)
				IsJoystickLastUsed = false;
		}

		internal bool IsPressed(Enum input) => m_current.Contains(input);

		internal bool WasPressed(Enum input) => m_previous.Contains(input);

		public bool IsNewKeyPressed(MyKeys key) => IsPressed(key) && !WasPressed(key);

		public bool IsJoystickButtonPressed(MyJoystickButtonsEnum button) => IsPressed(button);

		public bool IsJoystickAxisPressed(MyJoystickAxesEnum axis) => IsPressed(axis);

		public bool IsJoystickButtonValid(MyJoystickButtonsEnum button) => Enum.IsDefined(button);

		public bool IsJoystickAxisValid(MyJoystickAxesEnum axis) => Enum.IsDefined(axis);

		public List<string> EnumerateJoystickNames() => m_joystickNames;

		public bool IsJoystickConnected() => JoystickInstanceName != null && m_joystickNames.Contains(JoystickInstanceName);

		public float GetJoystickSensitivity() => m_sensitivity;

		public void SetJoystickSensitivity(float value) => m_sensitivity = value;

		public float GetJoystickExponent() => m_exponent;

		public void SetJoystickExponent(float value) => m_exponent = value;

		public float GetJoystickDeadzone() => m_deadzone;

		public void SetJoystickDeadzone(float value) => m_deadzone = value;

		public bool GetJoystickYInversionCharacter() => m_invertYCharacter;

		public void SetJoystickYInversionCharacter(bool value) => m_invertYCharacter = value;

		public bool GetJoystickYInversionVehicle() => m_invertYVehicle;

		public void SetJoystickYInversionVehicle(bool value) => m_invertYVehicle = value;

		public MyJoystickButtonsEnum GetJoystickModifier1() => m_modifier1;

		public void SetJoystickModifier1(MyJoystickButtonsEnum button) => m_modifier1 = button;

		public MyJoystickButtonsEnum GetJoystickModifier2() => m_modifier2;

		public void SetJoystickModifier2(MyJoystickButtonsEnum button) => m_modifier2 = button;

		/// <summary>
		/// The analog settings go to the device; there is no device to reconfigure here.
		/// </summary>
		public void UpdateJoystickChanged()
		{
		}

		public void RevertToDefaultControllerSettings()
		{
			m_sensitivity = 2f;
			m_exponent = 2f;
			m_deadzone = 0.2f;
			m_invertYCharacter = false;
			m_invertYVehicle = false;
			m_modifier1 = MyJoystickButtonsEnum.J05;
			m_modifier2 = MyJoystickButtonsEnum.J06;
		}

		/// <summary>
		/// Writes the controller settings and every gamepad binding into the config's tables. No
		/// keyboard bindings are kept here, so the button table is left as it is.
		/// </summary>
		public void SaveControls(Dictionary<string, string> general, Dictionary<string, string> buttons, Dictionary<string, string> controllerBindings)
		{
			general["JoystickInstanceName"] = JoystickInstanceName;
			general["JoystickSensitivity"] = m_sensitivity.ToString(CultureInfo.InvariantCulture);
			general["JoystickExponent"] = m_exponent.ToString(CultureInfo.InvariantCulture);
			general["JoystickDeadzone"] = m_deadzone.ToString(CultureInfo.InvariantCulture);
			general["JoystickYInversionCharacter"] = m_invertYCharacter.ToString();
			general["JoystickYInversionVehicle"] = m_invertYVehicle.ToString();
			general["JoystickModifier1"] = m_modifier1.ToString();
			general["JoystickModifier2"] = m_modifier2.ToString();

			controllerBindings.Clear();
			foreach (var context in MyControllerHelper.GetAll())
				foreach (var binding in context.Value.Bindings)
					controllerBindings[context.Key + "." + binding.Key] = binding.Value.ToString();
		}
	}
}
