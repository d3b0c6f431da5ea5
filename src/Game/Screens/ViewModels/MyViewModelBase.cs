/*
 * Base for the view models that a screen hosts. It keeps the hosting screen, offers lifecycle
 * hooks (InitializeData, Update, OnScreenClosed) that do nothing unless overridden, and shows
 * message boxes. Each Ok, YesNo and Error helper has a string overload that wraps its texts in
 * StringBuilders and forwards them to the StringBuilder overload. That overload picks a style and
 * a button set, and passes them to one private method that creates the box and adds it as a
 * screen.
 */
using System;
using System.Text;
using EmptyKeys.UserInterface.Mvvm;
using Sandbox.Graphics.GUI;
using VRage.Input;

namespace Sandbox.Game.Screens.ViewModels
{
	/// <summary>
	/// Base of the view models that a screen hosts: the screen's lifecycle calls and the message
	/// boxes that the view models show.
	/// </summary>
	public abstract class MyViewModelBase : BindableBase
	{
		/// <summary>
		/// The screen may be null. MyContractsActiveViewModel passes its parent's screen, so a
		/// child shares its host.
		/// </summary>
		protected MyViewModelBase(MyGuiScreenBase screen = null)
		{
			ScreenBase = screen;
		}

		public MyGuiScreenBase ScreenBase { get; set; }

		/// <summary>
		/// MyContractsActiveViewModel overrides this to build its list, and it calls base first.
		/// </summary>
		public virtual void InitializeData()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void OnScreenClosed()
		{
		}

		protected void ShowMessageBoxOk(StringBuilder caption, StringBuilder text, Action<MyGuiScreenMessageBox.ResultEnum> callback = null)
		{
			ShowMessageBox(MyMessageBoxStyleEnum.Info, MyMessageBoxButtonsType.OK, caption, text, callback);
		}

		protected void ShowMessageBoxOk(string caption, string text, Action<MyGuiScreenMessageBox.ResultEnum> callback = null)
		{
			ShowMessageBoxOk(new StringBuilder(caption), new StringBuilder(text), callback);
		}

		/// <summary>
		/// Unlike the Ok and Error helpers, this callback has no default.
		/// </summary>
		protected void ShowMessageBoxYesNo(StringBuilder caption, StringBuilder text, Action<MyGuiScreenMessageBox.ResultEnum> callback)
		{
			ShowMessageBox(MyMessageBoxStyleEnum.Info, MyMessageBoxButtonsType.YES_NO, caption, text, callback);
		}

		protected void ShowMessageBoxYesNo(string caption, string text, Action<MyGuiScreenMessageBox.ResultEnum> callback)
		{
			ShowMessageBoxYesNo(new StringBuilder(caption), new StringBuilder(text), callback);
		}

		protected void ShowMessageBoxError(StringBuilder caption, StringBuilder text, Action<MyGuiScreenMessageBox.ResultEnum> callback = null)
		{
			ShowMessageBox(MyMessageBoxStyleEnum.Error, MyMessageBoxButtonsType.OK, caption, text, callback);
		}

		protected void ShowMessageBoxError(string caption, string text, Action<MyGuiScreenMessageBox.ResultEnum> callback = null)
		{
			ShowMessageBoxError(new StringBuilder(caption), new StringBuilder(text), callback);
		}

		/// <summary>
		/// CreateMessageBox takes the text before the caption, so the order of these two is
		/// swapped.
		/// </summary>
		private static void ShowMessageBox(MyMessageBoxStyleEnum style, MyMessageBoxButtonsType buttons, StringBuilder caption, StringBuilder text, Action<MyGuiScreenMessageBox.ResultEnum> callback)
		{
			MyGuiSandbox.AddScreen(MyGuiSandbox.CreateMessageBox(style, buttons, text, caption, callback: callback));
		}

		/// <summary>
		/// Read from the input system on each get; nothing here stores it.
		/// </summary>
		public bool IsJoystickLastUsed => MyInput.Static.IsJoystickLastUsed;
	}
}
