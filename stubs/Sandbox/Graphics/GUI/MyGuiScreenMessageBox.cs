// Stand-in for the game's message box screen: keeps its texts and buttons; an answer closes it and raises the callback.
using System;
using System.Text;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Graphics.GUI
{
	public class MyGuiScreenMessageBox : MyGuiScreenBase
	{
		public enum ResultEnum
		{
			YES,
			NO,
			CANCEL
		}

		public MyGuiScreenMessageBox(MyMessageBoxStyleEnum styleEnum, MyMessageBoxButtonsType buttonType, StringBuilder messageText, StringBuilder messageCaption, MyStringId okButtonText, MyStringId cancelButtonText, MyStringId yesButtonText, MyStringId noButtonText, Action<ResultEnum> callback, int timeoutInMiliseconds, ResultEnum focusedResult, bool canHideOthers, Vector2? size, float backgroundTransition = 0f, float guiTransition = 0f, Vector2? position = null, bool useOpacity = true)
			: base(position, null, size)
		{
			Style = styleEnum;
			ButtonType = buttonType;
			MessageText = messageText;
			MessageCaption = messageCaption;
			ResultCallback = callback;
		}

		public MyMessageBoxStyleEnum Style { get; }

		public MyMessageBoxButtonsType ButtonType { get; }

		public StringBuilder MessageText { get; }

		public StringBuilder MessageCaption { get; }

		public Action<ResultEnum> ResultCallback { get; set; }

		/// <summary>
		/// A person's answer: the box closes and the callback gets the result.
		/// </summary>
		public void Answer(ResultEnum result)
		{
			CloseScreen();
			ResultCallback?.Invoke(result);
		}

		public override string GetFriendlyName()
		{
			return "MyGuiScreenMessageBox";
		}

		/// <summary>
		/// The full form: the box takes a default size when none is given and builds its controls.
		/// </summary>
		public MyGuiScreenMessageBox(MyMessageBoxStyleEnum styleEnum, MyMessageBoxButtonsType buttonType, StringBuilder messageText, StringBuilder messageCaption, MyStringId okButtonText, MyStringId cancelButtonText, MyStringId yesButtonText, MyStringId noButtonText, Action<ResultEnum> callback, int timeoutInMiliseconds, ResultEnum focusedResult, bool canHideOthers, Vector2? size, float backgroundTransition, float guiTransition, Vector2? position, bool useOpacity, bool isTopMostScreen, string font, bool canBeHidden, string helpText, bool closeOnAnswer)
			: this(styleEnum, buttonType, messageText, messageCaption, okButtonText, cancelButtonText, yesButtonText, noButtonText, callback, timeoutInMiliseconds, focusedResult, canHideOthers, size, backgroundTransition, guiTransition, position, useOpacity)
		{
			m_size = size ?? new Vector2(0.6f, 0.3f);
			RecreateControls(true);
		}
	}

	public enum MyMessageBoxStyleEnum
	{
		Error,
		Info
	}

	public enum MyMessageBoxButtonsType
	{
		NONE,
		OK,
		YES_NO,
		YES_NO_CANCEL,
		YES_NO_TIMEOUT,
		NONE_TIMEOUT
	}
}
