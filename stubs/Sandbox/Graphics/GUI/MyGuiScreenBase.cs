// Stand-in for the game's base screen: holds its controls and its state in memory; nothing is drawn.
using System;
using VRageMath;
using VRage;
using VRage.Input;
using VRage.Utils;

namespace Sandbox.Graphics.GUI
{
	public abstract class MyGuiScreenBase
	{
		protected Vector2? m_size;
		protected Vector2 m_position;
		protected Vector4? m_backgroundColor;
		protected bool m_closeOnEsc = true;

		private readonly MyGuiControls m_controls = new MyGuiControls();

		protected MyGuiScreenBase(Vector2? position = null, Vector4? backgroundColor = null, Vector2? size = null, bool isTopMostScreen = false, string backgroundTexture = null, float backgroundTransition = 0f, float guiTransition = 0f, int? gamepadSlot = null)
		{
			m_position = position ?? new Vector2(0.5f, 0.5f);
			m_backgroundColor = backgroundColor;
			m_size = size;
		}

		public MyGuiControls Controls => m_controls;

		public MyGuiScreenState State { get; set; }

		public bool CloseButtonEnabled { get; set; }

		public event Action<MyGuiScreenBase, bool> Closed;

		public abstract string GetFriendlyName();

		public virtual void RecreateControls(bool constructor)
		{
			Controls.Clear();
		}

		public virtual bool Update(bool hasFocus)
		{
			return State != MyGuiScreenState.CLOSED;
		}

		/// <summary>
		/// A new press of Escape, or of the gamepad's cancel, backs out of a screen that closes on it.
		/// </summary>
		public virtual void HandleInput(bool receivedFocusInThisUpdate)
		{
			if (m_closeOnEsc && (MyInput.Static.IsNewKeyPressed(MyKeys.Escape) || MyControllerHelper.IsControl(MyControllerHelper.CX_GUI, MyControlsGUI.CANCEL, MyControlStateType.NEW_PRESSED)))
				Canceling();
		}

		public virtual void OnAdded()
		{
		}

		public virtual void OnRemoved()
		{
		}

		protected virtual void OnClosed()
		{
		}

		public virtual bool CloseScreen(bool isUnloading = false)
		{
			if (State == MyGuiScreenState.CLOSED)
				return false;
			CloseScreenNow(isUnloading);
			return true;
		}

		public virtual void CloseScreenNow(bool isUnloading = false)
		{
			if (State == MyGuiScreenState.CLOSED)
				return;
			State = MyGuiScreenState.CLOSED;
			OnClosed();
			MyGuiSandbox.RemoveScreen(this);
			Closed?.Invoke(this, isUnloading);
		}

		public const string GAMEPAD_HELP_LABEL_NAME = "GamepadHelpLabel";

		protected bool m_isTopMostScreen;

		private MyGuiControlBase m_focusedControl;

		public bool EnabledBackgroundFade { get; set; }

		public bool DrawMouseCursor { get; set; } = true;

		public bool CanBeHidden { get; set; }

		/// <summary>
		/// The control that has the focus; the control that loses it and the one that gets it are
		/// told.
		/// </summary>
		public MyGuiControlBase FocusedControl
		{
			get => m_focusedControl;
			set
			{
				if (m_focusedControl == value)
					return;
				m_focusedControl?.OnFocusChanged(false);
				m_focusedControl = value;
				value?.OnFocusChanged(true);
			}
		}

		public void ForceFocus(MyGuiControlBase control)
		{
			FocusedControl = control;
		}

		public VRage.Utils.MyStringId GamepadHelpTextId { get; set; }

		protected MyGuiControlLabel AddCaption(VRage.Utils.MyStringId textEnum, Vector4? captionTextColor = null, Vector2? position = null, float captionScale = 0.8f)
		{
			return AddCaption(VRage.MyTexts.GetString(textEnum), captionTextColor, position, captionScale);
		}

		/// <summary>
		/// Adds the caption label at the top middle of the screen and returns it.
		/// </summary>
		protected MyGuiControlLabel AddCaption(string text, Vector4? captionTextColor = null, Vector2? captionOffset = null, float scale = 0.8f)
		{
			var caption = new MyGuiControlLabel(new Vector2(0f, -(m_size?.Y ?? 0f) / 2f + MyGuiConstants.SCREEN_CAPTION_DELTA_Y) + (captionOffset ?? Vector2.Zero), null, text, captionTextColor, scale, originAlign: VRage.Utils.MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER);
			Controls.Add(caption);
			return caption;
		}

		protected void UpdateGamepadHelp(MyGuiControlLabel label)
		{
			label.Text = VRage.MyTexts.GetString(GamepadHelpTextId);
		}

		/// <summary>
		/// The person backs out of the screen: it closes.
		/// </summary>
		protected virtual void Canceling()
		{
			CloseScreen();
		}
	}

	public enum MyGuiScreenState
	{
		OPENING,
		OPENED,
		CLOSING,
		CLOSED,
		HIDING,
		UNHIDING,
		HIDDEN
	}
}
