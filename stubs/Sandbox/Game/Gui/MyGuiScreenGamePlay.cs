// Stand-in for the game's gameplay screen: which screen is the active gameplay screen, until that screen closes.
using Sandbox.Graphics.GUI;

namespace Sandbox.Game.Gui
{
	public class MyGuiScreenGamePlay
	{
		private static MyGuiScreenBase m_activeGameplayScreen;

		public static MyGuiScreenBase ActiveGameplayScreen
		{
			get { return m_activeGameplayScreen; }
			set
			{
				m_activeGameplayScreen = value;
				if (value != null)
					value.Closed += OnActiveScreenClosed;
			}
		}

		private static void OnActiveScreenClosed(MyGuiScreenBase screen, bool isUnloading)
		{
			if (m_activeGameplayScreen == screen)
				m_activeGameplayScreen = null;
		}
	}
}
