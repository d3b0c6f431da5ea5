// Stand-in for the game's screen manager: keeps the open screens in memory and runs their frame; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VRage.Utils;

namespace Sandbox.Graphics.GUI
{
	public static class MyGuiSandbox
	{
		private static readonly List<MyGuiScreenBase> m_screens = new List<MyGuiScreenBase>();

		public static IReadOnlyList<MyGuiScreenBase> Screens => m_screens;

		public static void AddScreen(MyGuiScreenBase screen)
		{
			if (screen == null || m_screens.Contains(screen))
				return;
			m_screens.Add(screen);
			screen.State = MyGuiScreenState.OPENED;
			screen.OnAdded();
		}

		public static void RemoveScreen(MyGuiScreenBase screen)
		{
			if (m_screens.Remove(screen))
				screen.OnRemoved();
		}

		public static MyGuiScreenBase CreateScreen(Type screenType, params object[] args)
		{
			return (MyGuiScreenBase)Activator.CreateInstance(screenType, args);
		}

		public static MyGuiScreenMessageBox CreateMessageBox(MyMessageBoxStyleEnum styleEnum = MyMessageBoxStyleEnum.Error, MyMessageBoxButtonsType buttonType = MyMessageBoxButtonsType.OK, StringBuilder messageText = null, StringBuilder messageCaption = null, MyStringId? okButtonText = null, MyStringId? cancelButtonText = null, MyStringId? yesButtonText = null, MyStringId? noButtonText = null, Action<MyGuiScreenMessageBox.ResultEnum> callback = null, int timeoutInMiliseconds = 0, MyGuiScreenMessageBox.ResultEnum focusedResult = MyGuiScreenMessageBox.ResultEnum.YES, bool canHideOthers = true, VRageMath.Vector2? size = null, bool useOpacity = true, VRageMath.Vector2? position = null)
		{
			return new MyGuiScreenMessageBox(styleEnum, buttonType, messageText, messageCaption, okButtonText ?? MyStringId.NullOrEmpty, cancelButtonText ?? MyStringId.NullOrEmpty, yesButtonText ?? MyStringId.NullOrEmpty, noButtonText ?? MyStringId.NullOrEmpty, callback, timeoutInMiliseconds, focusedResult, canHideOthers, size);
		}

		/// <summary>
		/// One frame: the top screen takes the input, then every open screen updates.
		/// </summary>
		public static void HandleInput()
		{
			MyGuiScreenBase top = m_screens.LastOrDefault();
			if (top != null)
				top.HandleInput(false);
		}

		public static void Update()
		{
			MyGuiScreenBase top = m_screens.LastOrDefault();
			foreach (MyGuiScreenBase screen in m_screens.ToArray())
				screen.Update(screen == top);
		}

		/// <summary>
		/// Closes every screen, as leaving the world does.
		/// </summary>
		public static void UnloadContent()
		{
			foreach (MyGuiScreenBase screen in m_screens.ToArray())
				screen.CloseScreenNow();
			m_screens.Clear();
		}

		/// <summary>
		/// The logo is only drawn; nothing is drawn here.
		/// </summary>
		public static void DrawGameLogo(float transitionAlpha, VRageMath.Vector2 position, float scale = 1f)
		{
		}

		/// <summary>
		/// No key table ships: a control's key name is the control's name.
		/// </summary>
		public static string GetKeyName(MyStringId control)
		{
			return control.ToString();
		}
	}
}
