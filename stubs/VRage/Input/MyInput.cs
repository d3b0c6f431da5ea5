// Stand-in for the engine's input devices: their state is what the caller sets.
using System;

namespace VRage.Input
{
	public class MyInput
	{
		private bool m_isJoystickLastUsed;

		public static MyInput Static { get; } = new MyInput();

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
