// Stand-in for the engine's input devices: their state is what the caller sets; a change of the last used device is announced.
using System;

namespace VRage.Input
{
	public class MyInput
	{
		public static MyInput Static { get; } = new MyInput();

		private bool m_isJoystickLastUsed;

		public event Action OnJoystickLastUsedChanged;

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
	}
}
