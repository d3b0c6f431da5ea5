/*
 * Builds the controller options screen. It has a General page (zoom multiplier, input device,
 * gamepad scheme, optional joystick tuning sliders, Y inversion and the two modifier buttons) and
 * one scrollable page of binding buttons for each controller context. A category combobox picks
 * the page: Update compares its selected key with the current context and swaps which page's
 * controls are visible. RecreateControls snapshots bindings, zoom and scheme name, which Cancel
 * and Esc restore, while OK writes the edited values into the input system and config and saves
 * them. Clicking a binding button opens the nested assign dialog, which polls the joystick, binds
 * on release, checks for collisions, and on close makes this screen refresh every button text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VRage.Input;
using Sandbox.Graphics.GUI;
using VRage.Utils;
using VRageMath;
using Sandbox.Engine.Networking;
using Sandbox.Game.Entities;
using VRage;
using VRage.Game;
using Sandbox.Definitions;
using Sandbox.Engine.Utils;
using Sandbox.Game;
using Sandbox.Game.Gui;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens;

namespace Sandbox.Game.Gui
{
    public class MyGuiScreenOptionsController : MyGuiScreenBase
    {
        /// <summary>
        /// Maps the integer key of each category combobox item back to its context id. General is
        /// added in RecreateControls and every other context in AddControlsByContext. Update
        /// indexes it directly, so any key put into the combobox must also be here or the lookup
        /// throws.
        /// </summary>
        Dictionary<int, MyStringId> m_contextIdToStringId = new Dictionary<int, MyStringId>();
        /// <summary>
        /// Every control of each page, keyed by context. ActivateControls and DeactivateControls
        /// flip Visible over one of these lists. A page's list is replaced with a new one each time
        /// that page is built.
        /// </summary>
        Dictionary<MyStringId, List<MyGuiControlBase>> m_allControls = new Dictionary<MyStringId, List<MyGuiControlBase>>();
        /// <summary>
        /// Context whose page is visible now; Update keeps it in step with the category combobox.
        /// </summary>
        MyStringId m_currentControlContext;
        MyGuiControlCombobox m_controlTypeList;
        /// <summary>
        /// Binding buttons of all context pages together. RefreshButtonTexts and
        /// RefreshJoystickControlEnabling walk it, and AddControls replaces it on every rebuild.
        /// </summary>
        List<MyGuiControlButton> m_controllerButtons;

		/// <summary>
		/// The sensitivity, exponent and deadzone sliders and the two inversion checkboxes exist
		/// only when ENABLE_JOYSTICK_SETTINGS is set, and CloseScreenAndSave reads them only under
		/// that same flag.
		/// </summary>
		MyGuiControlSlider m_joystickSensitivitySlider;
        MyGuiControlSlider m_zoomMultiplierSlider;
        MyGuiControlSlider m_joystickDeadzoneSlider;
        MyGuiControlSlider m_joystickExponentSlider;
        /// <summary>
        /// Created only when SHOW_CONTROLLER_SELECTION is set and null otherwise, which is why the
        /// methods that use it check for null first.
        /// </summary>
        MyGuiControlCombobox m_joystickCombobox;
        /// <summary>
        /// Item keys are positions in m_controllerSchemeNames, not display positions, because the
        /// items are sorted by text after they are added.
        /// </summary>
        MyGuiControlCombobox m_controllerScheme;
        MyGuiControlCheckbox m_invertYCharCheckbox;
        MyGuiControlCheckbox m_invertYVehicleCheckbox;
        MyGuiControlButton m_modifier1Button;
        MyGuiControlButton m_modifier2Button;

        /// <summary>
        /// Top-left and top-right anchors for the rows of controls. They are computed in
        /// RecreateControls, and AddGeneralControls shifts them up while it builds and then
        /// restores them.
        /// </summary>
        Vector2 m_controlsOriginLeft;
        Vector2 m_controlsOriginRight;

        MyGuiControlElementGroup m_elementGroup;
        /// <summary>
        /// Subtype names of the listed schemes. The index in this list equals the combobox key, and
        /// GetSchemeName reads it back that way.
        /// </summary>
        List<string> m_controllerSchemeNames = new List<string>();

        /// <summary>
        /// Fraction of the screen width used by separators, scroll panels and row content; for
        /// example 0.84 × 5/7 ≈ 0.6.
        /// </summary>
        static float SEPARATOR_WIDTH_MULTIPLIER = 0.84f;
        MyGuiControlButton m_okButton;
        MyGuiControlButton m_cancelButton;

        /// <summary>
        /// Values captured in RecreateControls so that RevertChanges can put them back on Cancel or
        /// Esc.
        /// </summary>
        private string m_schemeNameSnapshot;
        private float m_zoomMultiplierSnapshot;

        /// <summary>
        /// Centred screen of 5/7 × ~0.947 in normalized GUI units; the whole UI is built by
        /// RecreateControls(true).
        /// </summary>
        public MyGuiScreenOptionsController()
            : base(position: new Vector2(0.5f, 0.5f),
                   backgroundColor: MyGuiConstants.SCREEN_BACKGROUND_COLOR,
                   size: new Vector2(5f / 7, 0.9465649f),
                   isTopMostScreen: false,
                   backgroundTransition: MySandboxGame.Config.UIBkOpacity,
                   guiTransition: MySandboxGame.Config.UIOpacity)
        {
            EnabledBackgroundFade = true;
            RecreateControls(true);
        }

        /// <summary>
        /// Builds the fixed chrome (caption, separators, OK, Cancel, Revert and the category
        /// combobox), then all pages through AddControls, and shows only the General page. Because
        /// it also takes the snapshot, calling it again moves the Cancel baseline to whatever the
        /// values are at that moment.
        /// </summary>
        public override void RecreateControls(bool constructor)
        {
            base.RecreateControls(constructor);

            m_elementGroup = new MyGuiControlElementGroup();

            m_closeOnEsc = true;

            AddCaption(MyCommonTexts.ScreenOptionsControllerTitle, position: new Vector2(0.0f, 0.003f));

            // Bindings are snapshotted before any edit so that RevertChanges can restore them
            // through RevertToSnapshot.
            MyControllerHelper.TakeSnapshot();
			m_schemeNameSnapshot = MySandboxGame.Config.GamepadSchemeName;
            m_zoomMultiplierSnapshot = MySandboxGame.Config.ZoomMultiplier;

            MyGuiControlSeparatorList tmpSeparator = new MyGuiControlSeparatorList();
            // Centred separator: x starts at minus half its length (≈ -0.3 for a 0.6 length) and y
            // is 0.075 below the top edge. The next one sits 0.144 below the top edge, and the
            // third sits 0.123 above the bottom edge.
            tmpSeparator.AddHorizontal(new Vector2(0.0f, 0f) - new Vector2((m_size.Value.X*SEPARATOR_WIDTH_MULTIPLIER) / 2, m_size.Value.Y / 2 - (0.075f)), m_size.Value.X * SEPARATOR_WIDTH_MULTIPLIER);
            Controls.Add(tmpSeparator);

            MyGuiControlSeparatorList tmpSeparator1 = new MyGuiControlSeparatorList();
            tmpSeparator1.AddHorizontal(new Vector2(0.0f, 0f) - new Vector2((m_size.Value.X *SEPARATOR_WIDTH_MULTIPLIER)/ 2, m_size.Value.Y / 2 - (0.144f)), m_size.Value.X * SEPARATOR_WIDTH_MULTIPLIER);
            Controls.Add(tmpSeparator1);

            MyGuiControlSeparatorList tmpSeparator2 = new MyGuiControlSeparatorList();
            tmpSeparator2.AddHorizontal(new Vector2(0.0f, 0f) - new Vector2((m_size.Value.X * SEPARATOR_WIDTH_MULTIPLIER) / 2, -m_size.Value.Y / 2 + 0.123f), m_size.Value.X * SEPARATOR_WIDTH_MULTIPLIER);
            Controls.Add(tmpSeparator2);

            // Pixel distances are turned into normalized GUI units by dividing by
            // GUI_OPTIMAL_SIZE. The same pattern converts the 455 px and 452 px control widths
            // further down.
            Vector2 tmpMiddleScreenDelta = new Vector2(90) / MyGuiConstants.GUI_OPTIMAL_SIZE;
            Vector2 tmpSmallMiddleScreenDelta = new Vector2(54) / MyGuiConstants.GUI_OPTIMAL_SIZE;
            float xOffsetSaveAndLoad = 25.0f;
			float captionDeltaY = MyGuiConstants.SCREEN_CAPTION_DELTA_Y;

            // Inset corners: the left origin is (-(w/2 - dx), -(h/2 - dy)), moved down by the
            // caption height, and the right origin mirrors its x.
            m_controlsOriginLeft = (m_size.Value / 2 - tmpMiddleScreenDelta) * new Vector2(-1f, -1f) + new Vector2(0f, captionDeltaY);
            m_controlsOriginRight = (m_size.Value / 2 - tmpMiddleScreenDelta) * new Vector2(1f, -1f) + new Vector2(0f, captionDeltaY);

            // Horizontally centred and 54 px (scaled) above the bottom edge; OK and Cancel are
            // placed around this point.
            Vector2 closeButtonPosition = (m_size.Value / 2 - tmpSmallMiddleScreenDelta) * new Vector2(0, 1);

            // Controller help
            var defaultButtonSize = MyGuiControlButton.GetVisualStyle(MyGuiControlButtonStyleEnum.Default).NormalTexture.MinSizeGui;

            m_okButton = new MyGuiControlButton(position: null,
                            buttonStyle: MyGuiControlButtonStyleEnum.Default,
                            size: null,
                            colorMask: null,
                            originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                            toolTip: null,
                            text: MyTexts.Get(MyCommonTexts.Ok),
                            textScale: 0.8f,
                            textAlignment: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                            highlightType: MyGuiControlHighlightType.WHEN_ACTIVE,
                            onButtonClick: OnOkClick);
            m_okButton.SetToolTip(MyTexts.GetString(MySpaceTexts.ToolTipOptionsSpace_Ok));

            // OK is right-aligned 25 px left of centre and Cancel is left-aligned 25 px right of
            // it, so the pair sits around the middle with a 50 px gap.
            m_okButton.Position = closeButtonPosition + new Vector2(-xOffsetSaveAndLoad, 0f) / MyGuiConstants.GUI_OPTIMAL_SIZE;
            m_okButton.OriginAlign = MyGuiDrawAlignEnum.HORISONTAL_RIGHT_AND_VERTICAL_BOTTOM;
            // Hidden while the gamepad was the last used input; Update keeps setting this every
            // focused frame, so it follows device switches.
            m_okButton.Visible = !MyInput.Static.IsJoystickLastUsed;

            m_cancelButton = new MyGuiControlButton(position: null,
                            buttonStyle: MyGuiControlButtonStyleEnum.Default,
                            size: null,
							colorMask: null,
                            originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                            toolTip: null,
                            text: MyTexts.Get(MyCommonTexts.Cancel),
                            textScale: 0.8f,
                            textAlignment: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                            highlightType: MyGuiControlHighlightType.WHEN_ACTIVE,
                            onButtonClick: OnCancelClick);
            m_cancelButton.SetToolTip(MyTexts.GetString(MySpaceTexts.ToolTipOptionsSpace_Cancel));
            m_cancelButton.Position = closeButtonPosition + new Vector2(xOffsetSaveAndLoad, 0f) / MyGuiConstants.GUI_OPTIMAL_SIZE;
            m_cancelButton.OriginAlign = MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_BOTTOM;
            m_cancelButton.Visible = !MyInput.Static.IsJoystickLastUsed;

            MyGuiControlButton buttonBack = new MyGuiControlButton(
                    position: null,
                    buttonStyle: MyGuiControlButtonStyleEnum.SquareSmall,
                    size: MyGuiConstants.MESSAGE_BOX_BUTTON_SIZE_SMALL,
                    colorMask: null,
                    toolTip: MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_Defaults),
                    text: MyTexts.Get(MyCommonTexts.Revert),
                    textAlignment: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                    onButtonClick: OnResetDefaultsClick);
            // x works out to half of the 0.845 content width minus half the button width, which
            // puts the Revert button at the right end of the content; y is 0.113 below the top
            // edge.
            var buttonPos = ( new Vector2(0) - ( new Vector2(0 - m_size.Value.X * 0.845f / 2 + buttonBack.Size.X / 2, m_size.Value.Y / 2 - (0.113f))));
            buttonBack.Position = buttonPos;
            buttonBack.TextScale = 0.7f;

            Controls.Add(m_okButton, -1);
            m_elementGroup.Add(m_okButton);
            Controls.Add(m_cancelButton, -1);
            m_elementGroup.Add(m_cancelButton);
            Controls.Add(buttonBack, -1);
            m_elementGroup.Add(buttonBack);

            // Cleared because RecreateControls can run more than once, and the Add further down
            // would throw on a key that is already present.
            m_contextIdToStringId.Clear();

            // Each rebuild starts on the General page.
            m_currentControlContext = MyCommonTexts.ControlTypeGeneral;

            // Placed left of the Revert button at almost the same height, 0.11 against 0.113 below
            // the top edge.
            m_controlTypeList = new MyGuiControlCombobox(position: new Vector2(-buttonBack.Size.X / 2 - 0.009f, 0f) - new Vector2(0, m_size.Value.Y / 2 - 0.11f),
                                            originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER);
            m_controlTypeList.Size = new Vector2(m_size.Value.X * 0.625f, 1f);
            MyVisualScriptLogicProvider.SetTooltip(m_controlTypeList, MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_Category));
            m_controlTypeList.AddItem(MyCommonTexts.ControlTypeGeneral.Id, MyCommonTexts.ControlTypeGeneral);

            // One item per context, using the same filter as AddControls (no null context and no
            // GUI context), so each item has a page in m_allControls. The key is MyStringId.Id,
            // which matches m_contextIdToStringId.
            foreach (var item in MyControllerHelper.GetAll())
            {
                if (item.Key == MyStringId.NullOrEmpty || item.Key == MyControllerHelper.CX_GUI)
                    continue;

                m_controlTypeList.AddItem(item.Key.Id, MyControllerHelper.GetContextNameLocalizationId(item.Key));
            }

            m_controlTypeList.SelectItemByKey(m_currentControlContext.Id);

            // Only General is registered here; AddControlsByContext registers the other contexts
            // during AddControls.
            m_contextIdToStringId.Add(m_currentControlContext.Id, m_currentControlContext);


            Controls.Add(m_controlTypeList, -1);

            AddControls();

			// Sits at the left origin and is vertically centred on the OK button: OK is
			// bottom-aligned, so its Position.Y minus half the default button height is its
			// middle.
			MyGuiControlLabel m_gamepadHelpLabel = new MyGuiControlLabel(
					position: new Vector2(m_controlsOriginLeft.X, m_okButton.Position.Y - (defaultButtonSize.Y / 2)),
					textScale: 0.8f,
					font: "Blue",
					originAlign: MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER,
					maxWidth: float.PositiveInfinity);
			m_gamepadHelpLabel.Name = GAMEPAD_HELP_LABEL_NAME;
			Controls.Add(m_gamepadHelpLabel, -1);
            // AddControls left every page hidden; only the current one is shown.
            ActivateControls(m_currentControlContext);
            FocusedControl = m_okButton;

			CloseButtonEnabled = true;
			GamepadHelpTextId = MySpaceTexts.ControlsOptions_Help_Screen;
        }

        /// <summary>
        /// The gamepad Y button does two things. On the scheme combobox it opens a help screen for
        /// the selected scheme. On a binding button of any non-General page it opens the
        /// remove-binding prompt. The pattern match on ControlButtonData keeps the modifier buttons
        /// out, since they carry no UserData.
        /// </summary>
        public override void HandleInput(bool receivedFocusInThisUpdate)
        {
            base.HandleInput(receivedFocusInThisUpdate);
            if (MyControllerHelper.IsControl(MyControllerHelper.CX_GUI, MyControlsGUI.BUTTON_Y,
                MyControlStateType.NEW_PRESSED))
            {
                if (FocusedControl == m_controllerScheme)
                {
                    string schemeName = GetSchemeName();
                    MyScreenManager.AddScreen(new MyGuiScreenGamepadBindingsHelp(
                        MyDefinitionManager.Static.GetControllerScheme(schemeName)));
                }
                else if (FocusedControl != null && m_controlTypeList.GetSelectedKey() != MyCommonTexts.ControlTypeGeneral.Id &&
                    FocusedControl is MyGuiControlButton button && button.UserData is ControlButtonData data)
                {
                    OnSecondaryControlClick(button);
                }
            }
        }


        public override string GetFriendlyName()
        {
            return "MyGuiScreenOptionsController";
        }


        /// <summary>
        /// Every frame the selected category is compared with the current context. On a change, the
        /// old page is hidden and the new one shown. The (int) cast and the dictionary lookup
        /// assume every combobox key was registered in m_contextIdToStringId.
        /// </summary>
        public override bool Update(bool hasFocus)
        {
            if (m_controlTypeList.GetSelectedKey() != m_currentControlContext.Id)
            {
                DeactivateControls(m_currentControlContext);
                m_currentControlContext = m_contextIdToStringId[(int)m_controlTypeList.GetSelectedKey()];
                ActivateControls(m_currentControlContext);

            }
            if (hasFocus)
            {
                // OnOkClick ignores its sender, so passing null is enough to trigger save and
                // close.
                if (MyControllerHelper.IsControl(MySpaceBindingCreator.CX_GUI, MyControlsGUI.BUTTON_X, MyControlStateType.NEW_PRESSED))
                {
                    // Special situation where user is still busy with screen but wants to accept it anyway
                    OnOkClick(null);
                }
                m_okButton.Visible = !MyInput.Static.IsJoystickLastUsed;
                m_cancelButton.Visible = !MyInput.Static.IsJoystickLastUsed;
            }
            if(!base.Update(hasFocus))
                return false;

            return true;
        }

        /// <summary>
        /// Rebuilds all pages: the General controls first, then one page for each context. Every
        /// built control is added to the screen and hidden, and the caller shows the page it wants.
        /// Both the reset path and the scheme change path call this again.
        /// </summary>
        private void AddControls()
        {
            // A new list, so buttons from any earlier build are no longer refreshed or enabled by
            // the methods that walk it.
            m_controllerButtons = new List<MyGuiControlButton>();
            AddGeneralControls();

            // Same skip rule as the category combobox, which keeps combobox keys and pages in
            // one-to-one match.
            foreach (var item in MyControllerHelper.GetAll())
            {
                if (item.Key == MyStringId.NullOrEmpty || item.Key == MyControllerHelper.CX_GUI)
                    continue;

                AddControlsByContext(item.Key, item.Value.Bindings);
            }

            // All controls are added to the screen, then every page is hidden; a page becomes
            // visible only through ActivateControls.
            foreach (var item in m_allControls)
            {
                foreach (var control in item.Value)
                {
                    Controls.Add(control);
                }

                DeactivateControls(item.Key);
            }

			// Binding buttons start disabled when the device combobox is on its Disabled entry.
			if (MyFakes.ENABLE_JOYSTICK_SETTINGS)
			{
				RefreshJoystickControlEnabling();
			}
        }

        /// <summary>
        /// Builds one context page: a scroll panel wrapping a parent with one row per binding, each
        /// row holding a localized label on the left and a button showing the bound input.
        /// </summary>
        private void AddControlsByContext(MyStringId context, Dictionary<MyStringId, IMyControllerControl> bindings)
        {
            // Rows are spaced at 0.85 of CONTROLS_DELTA so that more bindings fit in the scroll
            // area.
            float tmpControlScale = 0.85f;
            Vector2 tmpControlDelta = MyGuiConstants.CONTROLS_DELTA * tmpControlScale;
            // Replaces any earlier list for this context, so a rebuild tracks only the new
            // controls.
            m_allControls[context] = new List<MyGuiControlBase>();

            if (!m_contextIdToStringId.ContainsKey(context.Id))
            {
                m_contextIdToStringId.Add(context.Id, context);
            }

            // The parent's height grows with the binding count. For example, 20 bindings give 20 ×
            // 0.85 = 17 × CONTROLS_DELTA.Y, and the panel shows a window of (h − 0.28) and scrolls
            // the rest.
            MyGuiControlParent tmpParent = new MyGuiControlParent()
            {
                OriginAlign = MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_TOP,
                Size = new Vector2(m_size.Value.X * SEPARATOR_WIDTH_MULTIPLIER, bindings.Count * tmpControlDelta.Y)
            };

            MyGuiControlScrollablePanel tmpScrollPanel = new MyGuiControlScrollablePanel(tmpParent)
            {
                ScrollbarVEnabled = true
            };
            tmpScrollPanel.Size = new Vector2(m_size.Value.X * SEPARATOR_WIDTH_MULTIPLIER, m_size.Value.Y - 0.280f);
            // Moves the panel down by a quarter of the row step, below the category bar.
            tmpScrollPanel.PositionY += MyGuiConstants.CONTROLS_DELTA.Y / 4;

            m_allControls[context].Add(tmpScrollPanel);
            // The positions are in parent coordinates and start one scaled row above the top edge
            // (-height/2). Since tmpOffset starts at a full CONTROLS_DELTA, the first row lands
            // 0.15 × delta below the top. Row n then lands at (1 + 0.85n − 0.85) × delta below the
            // top.
            Vector2 tmpControlOfssetLeft = new Vector2(m_controlsOriginLeft.X, -(tmpParent.Size.Y / 2) - tmpControlDelta.Y);
            // Buttons are right-aligned at a quarter of the parent width, so they end just right
            // of centre.
            Vector2 tmpControlOfssetRight = new Vector2(tmpParent.Size.X / 4, tmpControlOfssetLeft.Y);
            float tmpOffset = 1f;

            foreach (var binding in bindings)
            {
                tmpParent.Controls.Add(new MyGuiControlLabel(tmpControlOfssetLeft + tmpOffset * MyGuiConstants.CONTROLS_DELTA,
                                                             text: MyTexts.GetString(MyControllerHelper.GetBindingNameLocalizationId(context, binding.Key)),
                                                             font: "Blue",
                                                             originAlign: MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_TOP,
                                                             isAutoScaleEnabled: true,
                                                             maxWidth: 0.24f,
                                                             isAutoEllipsisEnabled: true));

                // The initial text is the binding's own ToString. RefreshButtonTexts later
                // rebuilds it with the placeholder text for unbound slots.
                var button = MakeControlButton(context, binding.Key, binding.Value.ToString(), tmpControlOfssetRight + tmpOffset * MyGuiConstants.CONTROLS_DELTA);
                button.IsAutoScaleEnabled = true;
                tmpParent.Controls.Add(button);
                m_controllerButtons.Add(button);
                tmpOffset += tmpControlScale;

            }
        }

        /// <summary>
        /// Lays out the General page row by row. controlOffset counts rows in CONTROLS_DELTA units:
        /// zoom at 1.7, separator at 2.285, device at 2.87, scheme at 3.84, then the joystick rows
        /// and the modifiers. Every control goes into the General list so page switching can hide
        /// it.
        /// </summary>
        private void AddGeneralControls()
        {
            float tmpContentWidth = m_size.Value.X * SEPARATOR_WIDTH_MULTIPLIER;
            float controlOffset = 1.7f;
            // Both origins are shifted up 0.025 while the page is built and restored at the end.
            // If the pair is broken, every call to AddControls would shift the anchors again.
            m_controlsOriginRight.Y -= 0.025f;
            m_controlsOriginLeft.Y -= 0.025f;

            m_allControls[MyCommonTexts.ControlTypeGeneral] = new List<MyGuiControlBase>();

            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MySpaceTexts.ZoomMultiplier));
            // Range 0 to 1 with default 0.29, 455 px wide. Its centre sits half its width left of
            // the right origin, so its right edge meets that origin.
            m_zoomMultiplierSlider = new MyGuiControlSlider(m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X / 2, 0),
                                       0, 1, 0.29f,
                                       MySandboxGame.Config.ZoomMultiplier,
                                       labelText: null,
                                       labelDecimalPlaces: 1,
                                       labelScale: 0.8f,
                                       labelSpaceWidth: 0f,
                                       labelFont: "White",
                                       toolTip: MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_ZoomMultiplier));
            m_zoomMultiplierSlider.Size = new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0);
            // The slider value is set again explicitly from the config after construction.
            m_zoomMultiplierSlider.Value = MySandboxGame.Config.ZoomMultiplier;
            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_zoomMultiplierSlider);
            controlOffset += 0.585f;

            var tmpSeparator = new MyGuiControlSeparatorList();
            // Spans the content width centred on the screen; its y is the row offset plus the
            // right origin's y.
            tmpSeparator.AddHorizontal(controlOffset * MyGuiConstants.CONTROLS_DELTA + new Vector2(-tmpContentWidth / 2, m_controlsOriginRight.Y), tmpContentWidth);
            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(tmpSeparator);
            controlOffset += 0.585f;

            // Joystick selection should not be available on consoles
            // other platforms only support gamepad control and would fall back to joystick
            if (MyPlatformGameSettings.SHOW_CONTROLLER_SELECTION)
            {
                m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MyCommonTexts.Joystick));
                m_joystickCombobox = new MyGuiControlCombobox(
                                                m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X / 2, 0f),
                                                originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER);

                MyVisualScriptLogicProvider.SetTooltip(m_joystickCombobox, MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_JoystickOrGamepad));
                m_joystickCombobox.ItemSelected += OnSelectJoystick;
                AddJoysticksToComboBox();
                m_joystickCombobox.Size = new Vector2(452f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0);
                // Disabled only when ENFORCE_CONTROLLER is set and a joystick is connected;
                // otherwise the user may change it.
                m_joystickCombobox.Enabled = !MyFakes.ENFORCE_CONTROLLER || !MyInput.Static.IsJoystickConnected();
                m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_joystickCombobox);
            }
            // The offset advances even when the device row is absent, so the rows below stay in
            // the same place on every platform.
            controlOffset += 0.97f;

            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MyCommonTexts.GamepadScheme));
            m_controllerScheme = new MyGuiControlCombobox(
                m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X / 2, 0f),
                originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER);
            MyVisualScriptLogicProvider.SetTooltip(m_controllerScheme, MyTexts.GetString(MyCommonTexts.ToolTipOptionsControls_GamepadScheme));
            string currentScheme = MySandboxGame.Config.GamepadSchemeName;
            var schemes = MyDefinitionManager.Static.GetControllerSchemesSelectable();
            m_controllerSchemeNames = new List<string>();
            // Keys are counted only for schemes that get added. savedIdx and defaultIdx record the
            // key of an added scheme, so a hidden scheme is never selected.
            long currentSchemedId = 0;
            long savedIdx = -1;
            long defaultIdx = -1;

            // Joystick-type schemes are listed only when ENABLE_JOYSTICK_SCHEME is set. Skipped
            // schemes take no key, so keys stay dense and equal to indexes in
            // m_controllerSchemeNames.
            foreach (var scheme in schemes)
            {
				// if joystick schemes are available or this is not a joystick scheme
				if (MyPlatformGameSettings.ENABLE_JOYSTICK_SCHEME || scheme.ControlScheme != VRage.Game.ObjectBuilders.Definitions.ControlScheme.Joystick)
				{
                    if (currentScheme == scheme.Id.SubtypeName)
                    {
                        savedIdx = currentSchemedId;
                    }
                    if (scheme.IsDefault)
                    {
                        defaultIdx = currentSchemedId;
                    }
                    // The display text is looked up under "GamepadScheme_" plus the scheme's
                    // subtype name.
                    string displayName = MyTexts.GetString(MyStringId.GetOrCompute("GamepadScheme_" + scheme.Id.SubtypeName));
					m_controllerScheme.AddItem(currentSchemedId, displayName);
					m_controllerSchemeNames.Add(scheme.Id.SubtypeName);
					currentSchemedId++;
				}
            }

            // Sorting changes only the display order; keys keep pointing at
            // m_controllerSchemeNames, which is why selection below is done by key. For example,
            // with schemes B (key 0) and A (key 1), the sorted list shows A first and selecting
            // key 0 still picks B.
            m_controllerScheme.SortItemsByValueText();

            // Preference order: the saved scheme, then the definition marked default, then
            // whatever item sorted first.
            if (savedIdx != -1)
            {
                m_controllerScheme.SelectItemByKey(savedIdx);
            }
            else if (defaultIdx != -1)
            {
                m_controllerScheme.SelectItemByKey(defaultIdx);
            }
            else
            {
                m_controllerScheme.SelectItemByIndex(0);
            }

            m_controllerScheme.GamepadHelpTextId = MySpaceTexts.ControlsOptions_Help_Scheme;
            m_controllerScheme.Size = new Vector2(452f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0);
            m_controllerScheme.Enabled = !MyFakes.ENFORCE_CONTROLLER || !MyInput.Static.IsJoystickConnected();
            // The handler is attached after the initial selection, so building the page does not
            // run OnControllerSchemeSelected.
            m_controllerScheme.ItemSelected += OnControllerSchemeSelected;

            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_controllerScheme);
            controlOffset += 0.97f;

			if (MyFakes.ENABLE_JOYSTICK_SETTINGS)
			{

				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MyCommonTexts.JoystickSensitivity));
				// Ranges: sensitivity 0.1 to 6, exponent 1 to 8, deadzone 0 to 0.5. Each starts
				// from the input system's current value and is only written back in
				// CloseScreenAndSave.
				m_joystickSensitivitySlider = new MyGuiControlSlider(m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X / 2, 0),
										   0.1f, 6, 0.29f,
										   defaultValue: MyInput.Static.GetJoystickSensitivity(),
										   labelText: null,
										   labelDecimalPlaces: 1,
										   labelScale: 0.8f,
										   labelSpaceWidth: 0f,
										   labelFont: "White",
										   toolTip: MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_JoystickSensitivity));
				m_joystickSensitivitySlider.Size = new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0);
				m_joystickSensitivitySlider.Value = MyInput.Static.GetJoystickSensitivity();
				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_joystickSensitivitySlider);
				controlOffset += 0.97f;

				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MyCommonTexts.JoystickExponent));
				m_joystickExponentSlider = new MyGuiControlSlider(m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X / 2, 0),
										   1, 8, 0.29f,
										   defaultValue: MyInput.Static.GetJoystickExponent(),
										   labelText: null,
										   labelDecimalPlaces: 1,
										   labelScale: 0.8f,
										   labelSpaceWidth: 0.0f,
										   labelFont: "White",
										   toolTip: MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_JoystickGradualPrecision));
				m_joystickExponentSlider.Size = new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0);
				m_joystickExponentSlider.Value = MyInput.Static.GetJoystickExponent();
				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_joystickExponentSlider);
				controlOffset += 0.97f;

				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MyCommonTexts.JoystickDeadzone));
				m_joystickDeadzoneSlider = new MyGuiControlSlider(m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X / 2, 0),
										   0, 0.5f, 0.29f,
										   defaultValue: MyInput.Static.GetJoystickDeadzone(),
										   labelText: null,
										   labelDecimalPlaces: 1,
										   labelScale: 0.8f,
										   labelSpaceWidth: 0.0f,
										   labelFont: "White",
										   toolTip: MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_JoystickDeadzoneWidth));
				m_joystickDeadzoneSlider.Size = new Vector2(455f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0);
				m_joystickDeadzoneSlider.Value = MyInput.Static.GetJoystickDeadzone();
				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_joystickDeadzoneSlider);
				controlOffset += 0.85f;

				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MyCommonTexts.InvertGamepadYChar));
				// Left-aligned 456.5 px left of the right origin, which lines up with the left
				// edge of the 455 px sliders centred half their width left of it.
				m_invertYCharCheckbox = new MyGuiControlCheckbox(
										   m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(456.5f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0),
										   isChecked: MyInput.Static.GetJoystickYInversionCharacter(),
										   toolTip: MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_InvertGamepadYChar),
										   originAlign: MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER);
				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_invertYCharCheckbox);
				controlOffset += 0.85f;

				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MyCommonTexts.InvertGamepadYVehicle, isAutoScaleEnabled: true, maxWidth: 0.24f));
				m_invertYVehicleCheckbox = new MyGuiControlCheckbox(
										   m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(456.5f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0),
										   isChecked: MyInput.Static.GetJoystickYInversionVehicle(),
										   toolTip: MyTexts.GetString(MySpaceTexts.ToolTipOptionsControls_InvertGamepadYVehicle),
										   originAlign: MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER);
				m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_invertYVehicleCheckbox);
			}
            // Closes the joystick block with a separator, then adds the two modifier rows, which
            // are always present.
            controlOffset += 0.585f;

            var tmpSeparator2 = new MyGuiControlSeparatorList();
            tmpSeparator2.AddHorizontal(controlOffset * MyGuiConstants.CONTROLS_DELTA + new Vector2(-tmpContentWidth / 2, m_controlsOriginRight.Y), tmpContentWidth);
            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(tmpSeparator2);
            controlOffset += 0.585f;

            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MySpaceTexts.OptionsController_Modifier1, isAutoScaleEnabled: true, maxWidth: 0.24f));
            // The button text shows the joystick button currently assigned as modifier 1;
            // RefreshButtonTexts updates it after a change.
            m_modifier1Button = MakeModifierButton(
                MyControllerHelper.GetControlString(MyInput.Static.GetJoystickModifier1()),
                m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(456.5f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0));
            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_modifier1Button);
            controlOffset += 0.85f;

            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(MakeLabel(controlOffset, MySpaceTexts.OptionsController_Modifier2, isAutoScaleEnabled: true, maxWidth: 0.24f));
            m_modifier2Button = MakeModifierButton(
                MyControllerHelper.GetControlString(MyInput.Static.GetJoystickModifier2()),
                m_controlsOriginRight + controlOffset * MyGuiConstants.CONTROLS_DELTA - new Vector2(456.5f / MyGuiConstants.GUI_OPTIMAL_SIZE.X, 0));
            m_allControls[MyCommonTexts.ControlTypeGeneral].Add(m_modifier2Button);

            // Undoes the temporary shift made at the top of this method.
            m_controlsOriginRight.Y += 0.025f;
            m_controlsOriginLeft.Y += 0.025f;
        }

        /// <summary>
        /// Row label at the left origin plus deltaMultip rows. It reads m_controlsOriginLeft at
        /// call time, so labels made during AddGeneralControls pick up its temporary shift.
        /// </summary>
        private MyGuiControlLabel MakeLabel(float deltaMultip, MyStringId textEnum, bool isAutoScaleEnabled = false, float maxWidth = float.PositiveInfinity, bool isAutoEllipsisEnabled = false)
        {
            return new MyGuiControlLabel(
                position: m_controlsOriginLeft + deltaMultip * MyGuiConstants.CONTROLS_DELTA,
                text: MyTexts.GetString(textEnum),
                font: "Blue",
                originAlign: MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER,
                isAutoScaleEnabled: isAutoScaleEnabled,
                maxWidth: maxWidth,
                isAutoEllipsisEnabled: isAutoEllipsisEnabled);
        }

        /// <summary>
        /// The ControlButtonData in UserData carries the context/control pair that the click
        /// handlers, HandleInput and RefreshButtonTexts read. A primary click opens the assign
        /// dialog and a secondary click opens the removal prompt. The tooltip is chosen again on
        /// hover and on focus.
        /// </summary>
        private MyGuiControlButton MakeControlButton(MyStringId contextId, MyStringId controlId, string controlString, Vector2 position)
        {
            var button = new MyGuiControlButton(
                    position: position,
                    buttonStyle: MyGuiControlButtonStyleEnum.ControlSetting,
                    size: null,
                    colorMask: null,
                    originAlign: MyGuiDrawAlignEnum.HORISONTAL_RIGHT_AND_VERTICAL_TOP,
                    toolTip: null,
                    text: new StringBuilder(controlString),
                    textScale: 0.8f,
                    textAlignment: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER,
                    highlightType: MyGuiControlHighlightType.WHEN_ACTIVE,
                    onButtonClick: OnControlClick,
                    onSecondaryButtonClick: OnSecondaryControlClick);

            button.UserData = new ControlButtonData(contextId, controlId);
            button.GamepadHelpTextId = MySpaceTexts.ControllerOptions_Help_Binding;
            button.MouseOverChanged += OnControlButtonFocusChanged;
            button.FocusChanged += OnControlButtonFocusChanged;

            return button;
        }

        /// <summary>
        /// Modifier buttons carry no UserData, so the binding paths ignore them; RefreshButtonTexts
        /// updates their text through the dedicated fields.
        /// </summary>
        private MyGuiControlButton MakeModifierButton(string controlString, Vector2 position)
        {
            var button = new MyGuiControlButton(
                position: position,
                buttonStyle: MyGuiControlButtonStyleEnum.ControlSetting,
                originAlign: MyGuiDrawAlignEnum.HORISONTAL_LEFT_AND_VERTICAL_CENTER,
                text: new StringBuilder(controlString),
                onButtonClick: OnModifierClick);

            button.MouseOverChanged += OnModifierButtonFocusChanged;
            button.FocusChanged += OnModifierButtonFocusChanged;

            return button;
        }

        /// <summary>
        /// Indexing the dictionary means the context's page must already have been built, or this
        /// throws.
        /// </summary>
        private void DeactivateControls(MyStringId context)
        {
            foreach (var control in m_allControls[context])
            {
                control.Visible = false;
            }
        }

        private void ActivateControls(MyStringId context)
        {
            foreach (var control in m_allControls[context])
            {
                control.Visible = true;

            }
        }

        /// <summary>
        /// Immutable pair that ties a binding button to the slot it edits.
        /// </summary>
        private class ControlButtonData
        {
            public readonly MyStringId ContextId;
            public readonly MyStringId ControlId;

            public ControlButtonData(MyStringId contextId, MyStringId controlId)
            {
                ContextId = contextId;
                ControlId = controlId;
            }
        }
        /// <summary>
        /// Rewrites every binding button from the helper's current data, reusing one StringBuilder
        /// that is cleared after each button. A null control appends nothing. The builder is then
        /// handed to AppendUnknownTextIfNeeded along with the localized "none" text before it is
        /// read back.
        /// </summary>
        private void RefreshButtonTexts()
        {
            StringBuilder tmpSb = new StringBuilder();
            foreach (var button in m_controllerButtons)
            {
                ControlButtonData data = (ControlButtonData)button.UserData;
                IMyControllerControl tmpControl = MyControllerHelper.TryGetControl(data.ContextId, data.ControlId);
                tmpSb.Append(tmpControl?.ToString());

                MyControl.AppendUnknownTextIfNeeded(ref tmpSb, MyTexts.GetString(MyCommonTexts.UnknownControl_None));
                button.Text = tmpSb.ToString();
                tmpSb.Clear();
            }

            // Modifier texts are read from the input system, so a modifier change made by the
            // assign dialog shows up here.
            m_modifier1Button.Text = MyControllerHelper.GetControlString(MyInput.Static.GetJoystickModifier1());
            m_modifier2Button.Text = MyControllerHelper.GetControlString(MyInput.Static.GetJoystickModifier2());
        }

        /// <summary>
        /// Index 0 is the Disabled entry that AddJoysticksToComboBox always adds first; while it is
        /// selected every binding button is disabled. With no device combobox the buttons keep
        /// their current state.
        /// </summary>
        private void RefreshJoystickControlEnabling()
        {
			if (m_joystickCombobox == null) return;

            if (m_joystickCombobox.GetSelectedIndex() == 0)
            {
                foreach (var control in m_controllerButtons)
                {
                    control.Enabled = false;
                }
            }
            else
            {
                foreach (var control in m_controllerButtons)
                {
                    control.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Keys are consecutive from 0, with 0 being Disabled, so key equals index. For example,
        /// devices X and Y with Y active give items 0 Disabled, 1 X and 2 Y, and index 2 is
        /// selected. If no device name matches the active instance, the Disabled entry is selected.
        /// </summary>
        private void AddJoysticksToComboBox()
        {
            if (m_joystickCombobox == null) return;

            int comboBoxIndex = 0;
            bool oneActive = false;

            // Item for disabling joystick processing.
            m_joystickCombobox.AddItem(comboBoxIndex++, MyTexts.Get(MyCommonTexts.Disabled));

            foreach (string joystickName in MyInput.Static.EnumerateJoystickNames())
            {
                var joyString = new StringBuilder(joystickName);
                m_joystickCombobox.AddItem(comboBoxIndex, joyString);

                if (MyInput.Static.JoystickInstanceName == joystickName)
                {
                    oneActive = true;
                    m_joystickCombobox.SelectItemByIndex(comboBoxIndex);
                }
                comboBoxIndex++;
            }

            if (!oneActive)
            {
                m_joystickCombobox.SelectItemByIndex(0);
            }
        }

        /// <summary>
        /// The choice is applied to the input system immediately, not only on OK, and the binding
        /// buttons are enabled or disabled to match.
        /// </summary>
        private void OnSelectJoystick()
        {
            if (m_joystickCombobox == null) return;

            if (m_joystickCombobox.GetSelectedIndex() == 0)
                MyInput.Static.JoystickInstanceName = null;
            else
                MyInput.Static.JoystickInstanceName = m_joystickCombobox.GetSelectedValue().ToString();

            RefreshJoystickControlEnabling();
        }

        /// <summary>
        /// The current modifiers are passed in so the dialog records them as held modifiers instead
        /// of binding them as the main button. The Closed handler refreshes every button text
        /// whatever the outcome, including cancel.
        /// </summary>
        private void OnControlClick(MyGuiControlButton button)
        {
            ControlButtonData data = (ControlButtonData)button.UserData;

            var caption = MyCommonTexts.AssignControlKeyboard;
            List<MyJoystickButtonsEnum> modifierList = new List<MyJoystickButtonsEnum>(){
                                                                        MyInput.Static.GetJoystickModifier1(),
                                                                        MyInput.Static.GetJoystickModifier2()
                                                                    };

            var bindingScreen = new MyGuiControlAssignKeyMessageBox(data.ContextId, data.ControlId, caption, modifierList);
            bindingScreen.Closed += (s, isUnloading) =>
                    RefreshButtonTexts();

            MyGuiSandbox.AddScreen(bindingScreen);
        }

        /// <summary>
        /// After YES the slot is cleared but keeps the condition of its existing control, which is
        /// null if the slot had none.
        /// </summary>
        private void OnSecondaryControlClick(MyGuiControlButton button)
        {
            ControlButtonData data = (ControlButtonData)button.UserData;

            MyGuiSandbox.AddScreen(
                MyGuiSandbox.CreateMessageBox(
                    MyMessageBoxStyleEnum.Error,
                    MyMessageBoxButtonsType.YES_NO,
                    MyTexts.Get(MyCommonTexts.MessageBoxTextRemoveControlBinding),
                    MyTexts.Get(MyCommonTexts.MessageBoxCaptionWarning),
                    callback: delegate(MyGuiScreenMessageBox.ResultEnum result)
                    {
                        if (result == MyGuiScreenMessageBox.ResultEnum.YES)
                        {
                            var control = MyControllerHelper.TryGetControl(data.ContextId, data.ControlId);
                            MyControllerHelper.NullControl(data.ContextId, data.ControlId, control?.Condition);
                            RefreshButtonTexts();
                        }
                    }));
        }

        private void OnModifierClick(MyGuiControlButton button)
        {
            MyStringId text = MySpaceTexts.OptionsController_AssignModifier;
            // Which modifier to set comes from button identity: the first modifier button gives 1,
            // anything else gives 2.
            int modifier = button == m_modifier1Button ? 1 : 2;
            List<MyJoystickButtonsEnum> modifierList = new List<MyJoystickButtonsEnum>(){
                                                                        MyInput.Static.GetJoystickModifier1(),
                                                                        MyInput.Static.GetJoystickModifier2()
                                                                    };

            MyGuiControlAssignKeyMessageBox bindingScreen = new MyGuiControlAssignKeyMessageBox(modifier, text, modifierList);
            bindingScreen.Closed += (s, isUnloading) =>
                    RefreshButtonTexts();

            MyGuiSandbox.AddScreen(bindingScreen);
            return;

        }

        /// <summary>
        /// After confirmation this reverts the input system's controller settings, sets zoom to 0.2
        /// and recreates the default bindings. It then rebuilds the pages. Hiding the current page
        /// first and showing it again after AddControls keeps the user on the same category.
        /// </summary>
        private void OnResetDefaultsClick(MyGuiControlButton sender)
        {
			MyGuiSandbox.AddScreen(MyGuiSandbox.CreateMessageBox(
				MyMessageBoxStyleEnum.Error,
				MyMessageBoxButtonsType.YES_NO,
				MyTexts.Get(MyCommonTexts.MessageBoxTextResetControlsToDefault),
				MyTexts.Get(MyCommonTexts.MessageBoxCaptionResetControlsToDefault),
				callback: delegate (MyGuiScreenMessageBox.ResultEnum res)
				{
					if (res == MyGuiScreenMessageBox.ResultEnum.YES)
					{
						MyInput.Static.RevertToDefaultControllerSettings();
						MySandboxGame.Config.ZoomMultiplier = 0.2f;

						MySpaceBindingCreator.CreateBindingDefault();

						DeactivateControls(m_currentControlContext);
						AddControls();
						ActivateControls(m_currentControlContext);
					}
				}));
        }


        /// <summary>
        /// Ignores selections whose name has no definition. The scheme only changes when the name
        /// differs from the config, in which case it stores the name, takes the scheme's default
        /// modifiers and recreates the default bindings. The pages are rebuilt in either case so
        /// the buttons show the resulting bindings.
        /// </summary>
        private void OnControllerSchemeSelected()
        {
            string name = GetSchemeName();
			var schemeDef = MyDefinitionManager.Static.GetControllerScheme(name);

			if (schemeDef == null)
			{
				return;
			}

            if (name != MySandboxGame.Config.GamepadSchemeName)
            {
                MySandboxGame.Config.GamepadSchemeName = name;
				MyInput.Static.SetJoystickModifier1(schemeDef.DefaultModifier1);
				MyInput.Static.SetJoystickModifier2(schemeDef.DefaultModifier2);

                MySpaceBindingCreator.CreateBindingDefault();
            }

            DeactivateControls(m_currentControlContext);
            AddControls();
            ActivateControls(m_currentControlContext);
        }

        /// <summary>
        /// Only focus gain matters: the tooltip text is chosen by whether the gamepad was the last
        /// used input.
        /// </summary>
        void OnControlButtonFocusChanged(MyGuiControlBase control, bool focused)
        {
            if (focused)
            {
                if (MyInput.Static.IsJoystickLastUsed)
                {
                    control.SetToolTip(MySpaceTexts.ControllerOptions_ToolTip_Binding);
                }
                else
                {
                    control.SetToolTip(MySpaceTexts.ToolTipOptionsControls_ClickToEdit);
                }
            }
        }

        void OnModifierButtonFocusChanged(MyGuiControlBase control, bool focused)
        {
            if (focused)
            {
                if (MyInput.Static.IsJoystickLastUsed)
                {
                    control.SetToolTip(MySpaceTexts.ControllerOptions_JoystickToolTip_ModifierBinding);
                }
                else
                {
                    control.SetToolTip(MySpaceTexts.ControllerOptions_ToolTip_ModifierBinding);
                }
            }
        }

        /// <summary>
        /// Restores the snapshot and closes without saving anything.
        /// </summary>
        void OnCancelClick(MyGuiControlButton sender)
        {
            RevertChanges();
            CloseScreen();
        }

        void OnOkClick(MyGuiControlButton sender)
        {
	        CloseScreenAndSave();
        }

        /// <summary>
        /// Esc closes the screen through this path (m_closeOnEsc is true), so it also restores the
        /// snapshot.
        /// </summary>
        protected override void Canceling()
        {
            RevertChanges();
            base.Canceling();
        }

        /// <summary>
        /// Puts back bindings, zoom and scheme name from the RecreateControls snapshot.
        /// USE_JOYSTICK_CODES is derived again from the snapshot scheme's definition and is false
        /// when that scheme cannot be found. The sliders and checkboxes need no revert because
        /// their values are written only in CloseScreenAndSave.
        /// </summary>
        private void RevertChanges()
        {
            MyControllerHelper.RevertToSnapshot();
            MySandboxGame.Config.ZoomMultiplier = m_zoomMultiplierSnapshot;
			MySandboxGame.Config.GamepadSchemeName = m_schemeNameSnapshot;
			MyControllerHelper.USE_JOYSTICK_CODES = MyDefinitionManager.Static.GetControllerScheme(m_schemeNameSnapshot)?.IsJoystickScheme ?? false;
        }


        /// <summary>
        /// Commits the screen: zoom from its slider, then, if joystick settings are enabled, the
        /// device, the tuning values and the inversions into the input system. It then copies the
        /// controls into the config objects, saves the config, recreates controls on all screens,
        /// and closes.
        /// </summary>
        private void CloseScreenAndSave()
        {
            MySandboxGame.Config.ZoomMultiplier = m_zoomMultiplierSlider.Value;

			if (MyFakes.ENABLE_JOYSTICK_SETTINGS)
			{
				if (m_joystickCombobox != null)
				{
					if (m_joystickCombobox.GetSelectedIndex() == 0)
						MyInput.Static.JoystickInstanceName = null;
					else
						MyInput.Static.JoystickInstanceName = m_joystickCombobox.GetSelectedValue().ToString();
				}

				MyInput.Static.SetJoystickSensitivity(m_joystickSensitivitySlider.Value);
				MyInput.Static.SetJoystickExponent(m_joystickExponentSlider.Value);
				MyInput.Static.SetJoystickDeadzone(m_joystickDeadzoneSlider.Value);
				// Called after sensitivity, exponent and deadzone have all been set and before the
				// inversion flags are applied.
				MyInput.Static.UpdateJoystickChanged();
				MyInput.Static.SetJoystickYInversionCharacter(m_invertYCharCheckbox.IsChecked);
				MyInput.Static.SetJoystickYInversionVehicle(m_invertYVehicleCheckbox.IsChecked);
			}

            // SaveControls fills the three config sections, and only Config.Save after it persists
            // them.
            MyInput.Static.SaveControls(MySandboxGame.Config.ControlsGeneral, MySandboxGame.Config.ControlsButtons, MySandboxGame.Config.ControllerBindings);
            MySandboxGame.Config.Save();

            MyScreenManager.RecreateControls();
            CloseScreen();
        }

        /// <summary>
        /// Turns the selected combobox key into a scheme name. For example, with names [A, B], key
        /// 1 gives "B". A key outside the list gives String.Empty, which OnControllerSchemeSelected
        /// then ignores when no definition is found for it.
        /// </summary>
        private string GetSchemeName()
        {
            int schemeIndex = (int)m_controllerScheme.GetSelectedKey();
            string name = String.Empty;
            if (schemeIndex >= 0 && schemeIndex < m_controllerSchemeNames.Count)
                name = m_controllerSchemeNames[schemeIndex];
            return name;
        }

        /// <summary>
        /// Dialog with no buttons that captures one joystick input. It polls every
        /// CHECK_KEYS_FRAMES, binds when a seen axis or button is released (with up to two held
        /// modifiers), and validates the result against the other bindings. Used with two ids it
        /// edits a binding slot; used with a modifier number it replaces modifier 1 or 2. Esc, or
        /// holding CANCEL for HOLD_TIME_TO_CANCEL_MS, closes it.
        /// </summary>
        private class MyGuiControlAssignKeyMessageBox : MyGuiScreenMessageBox
        {
            /// <summary>
            /// CheckInputs runs once every 8 HandleInput calls, and a gamepad cancel needs the
            /// button held for 2000 ms.
            /// </summary>
            private static readonly int CHECK_KEYS_FRAMES = 8;
            private static readonly int HOLD_TIME_TO_CANCEL_MS = 2000;

            // Used in Setting modifier if != 0
            private readonly int m_setModifier = 0;
            /// <summary>
            /// The slot's control before editing. Its Condition is copied to the new binding and
            /// RevertNewBinding restores it. It stays null in modifier mode.
            /// </summary>
            private IMyControllerControl m_controlBeingSet = null;

            private MyStringId m_context;
            private MyStringId m_controlId;
            private List<MyJoystickButtonsEnum> m_modifierButtons = new List<MyJoystickButtonsEnum>();
            private List<MyJoystickButtonsEnum> m_pressedModifiers = new List<MyJoystickButtonsEnum>(); // What modifiers are being held during the binding
            /// <summary>
            /// The "new" fields hold this poll's input and the "old" fields the previous poll's. A
            /// non-zero old value followed by a zero new value counts as a release and triggers
            /// binding.
            /// </summary>
            private MyJoystickButtonsEnum m_newPressedButton;
            private MyJoystickAxesEnum m_newPressedAxis;
            private MyJoystickButtonsEnum m_oldPressedButton;
            private MyJoystickAxesEnum m_oldPressedAxis;
            private MyGuiControlLabel m_inputsLabel;
            private MyGuiControlLabel m_controlLabel;
            private MyGuiControlLabel m_cancelLabel;
            int m_checkInputsTimer;
            /// <summary>
            /// Set once a binding has been written. HandleInput then stops polling and runs
            /// CheckNewBinding each frame until the screen closes or RevertNewBinding clears it.
            /// </summary>
            bool m_isNewBindingSet;
            /// <summary>
            /// Set when the user accepts a conflict with another context, so the next
            /// CheckNewBinding skips that check and goes on to the same-context check.
            /// </summary>
            bool m_isControlAssignedInDifferentContextAccepted;

            // Target time when the cancel press should be counted to close the window - used for gamepad hold-to-cancel option
            private int m_cancelTargetTimeMs = -1;

            /// <summary>
            /// The mouse cursor is hidden while capturing, and CloseScreen shows it again. Esc is
            /// handled by ShouldCancelWindow instead of the base, so m_closeOnEsc is off. The
            /// current control is fetched only when a control id is given, which excludes modifier
            /// mode.
            /// </summary>
            public MyGuiControlAssignKeyMessageBox(MyStringId contextId, MyStringId controlId, MyStringId messageText, List<MyJoystickButtonsEnum> modifierButtons)
                : base(MyMessageBoxStyleEnum.Error, MyMessageBoxButtonsType.NONE, MyTexts.Get(messageText), MyTexts.Get(MyCommonTexts.SelectControl),
                       default(MyStringId), default(MyStringId), default(MyStringId), default(MyStringId),
                       null, 0, MyGuiScreenMessageBox.ResultEnum.YES, true, null, 0f, 0f, null, true, false, null, false, null, true)
            {
                DrawMouseCursor = false;
                m_isTopMostScreen = false;

                m_context = contextId;
                m_controlId = controlId;
                m_modifierButtons = modifierButtons;

                if (controlId != MyStringId.NullOrEmpty)
                {
                    m_controlBeingSet = MyControllerHelper.TryGetControl(contextId, controlId);
                }

                m_controlLabel.Text = MyTexts.GetString(MyControllerHelper.GetBindingNameLocalizationId(contextId, controlId));

                m_closeOnEsc = false;
                CanBeHidden = true;
            }

            /// <summary>
            /// Chains with empty ids, so no slot control is fetched, and then switches to modifier
            /// mode with 1 or 2.
            /// </summary>
            public MyGuiControlAssignKeyMessageBox(int modifierNumber, MyStringId messageText, List<MyJoystickButtonsEnum> modifierButtons) : this(MyStringId.NullOrEmpty, MyStringId.NullOrEmpty, messageText, modifierButtons)
            {
                // If this constructor is used, then the MessageBox is used to set a modifier
                m_setModifier = modifierNumber;
            }

            /// <summary>
            /// Adds the binding-name label, the live input label, a separator and the cancel hint
            /// below the base message box controls.
            /// </summary>
            public override void RecreateControls(bool constructor)
            {
                base.RecreateControls(constructor);

                m_controlLabel = new MyGuiControlLabel(new Vector2(0f, 0.015f),
                                                        text: null,
                                                        textScale: 0.9f,
                                                        font: "Blue",
                                                        originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER);

                m_inputsLabel = new MyGuiControlLabel(new Vector2(0f, 0.04f),
                                                       text: null,
                                                       textScale: 0.8f,
                                                       font: "Blue",
                                                       originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_TOP);


                MyGuiControlSeparatorList tmpSeparator = new MyGuiControlSeparatorList();
                tmpSeparator.AddHorizontal(-new Vector2(m_size.Value.X * 0.691f / 2, -(0.075f)), m_size.Value.X * 0.691f);

                m_cancelLabel = new MyGuiControlLabel(new Vector2(0f, 0.1f),
                                                        text: null,
                                                        textScale: 0.8f,
                                                        font: "Blue",
                                                        originAlign: MyGuiDrawAlignEnum.HORISONTAL_CENTER_AND_VERTICAL_CENTER);
                m_cancelLabel.Text = MyTexts.GetString(MyCommonTexts.KeySetupEscCancel);

                this.Controls.Add(this.m_controlLabel);
                this.Controls.Add(m_inputsLabel);
                this.Controls.Add(tmpSeparator);
                this.Controls.Add(m_cancelLabel);
            }


            /// <summary>
            /// Cancel is checked first, then a closing screen stops further work. While a binding
            /// is pending it is only rechecked. Otherwise the cancel hint follows the last used
            /// device and the poll counter advances.
            /// </summary>
            public override void HandleInput(bool receivedFocusInThisUpdate)
            {
                base.HandleInput(receivedFocusInThisUpdate);

                if (ShouldCancelWindow())
                {
                    this.Canceling();
                }

                if (this.State == MyGuiScreenState.CLOSING || this.State == MyGuiScreenState.CLOSED)
                {
                    return;
                }

                if (this.m_isNewBindingSet)
                {
                    CheckNewBinding();
                    return;
                }

                if (MyInput.Static.IsJoystickLastUsed)
                {
                    m_cancelLabel.Text = MyTexts.GetString(MySpaceTexts.Gamepad_Help_HoldToCancel);
                }
                else
                {
                    m_cancelLabel.Text = MyTexts.GetString(MyCommonTexts.KeySetupEscCancel);
                }

                m_checkInputsTimer++;

                if (m_checkInputsTimer >= CHECK_KEYS_FRAMES)
                {
                    CheckInputs();
                    m_checkInputsTimer = 0;
                }
            }

            /// <summary>
            /// Esc cancels at once. Holding CANCEL first stores a target time; for example, pressed
            /// at 10000 ms it targets 12000, stays false at 11999 and returns true from 12000.
            /// Releasing the button resets the target to -1, so the next hold starts over.
            /// </summary>
            private bool ShouldCancelWindow()
            {
                // On escape we always cancel the window
                if (MyInput.Static.IsNewKeyPressed(MyKeys.Escape))
                {
                    return true;
                }

                // If holding the cancel button, only cancel if it is held for enough time
                if (MyControllerHelper.IsControl(MyControllerHelper.CX_GUI, MyControlsGUI.CANCEL, MyControlStateType.PRESSED))
                {
                    if (m_cancelTargetTimeMs > 0)
                    {
                        if (m_cancelTargetTimeMs <= MySandboxGame.TotalTimeInMilliseconds)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        m_cancelTargetTimeMs = MySandboxGame.TotalTimeInMilliseconds + HOLD_TIME_TO_CANCEL_MS;
                    }
                }
                else
                {
                    m_cancelTargetTimeMs = -1;
                }

                return false;
            }


            /// <summary>
            /// Rebuilds this poll's view of the joystick. It takes the first pressed axis in enum
            /// order, collects held modifiers, and keeps the last non-modifier button in enum
            /// order. If anything was released since the last poll it binds; otherwise it shows the
            /// held inputs and remembers them as the old state.
            /// </summary>
            private void CheckInputs()
            {
                m_newPressedAxis = 0;
                m_newPressedButton = 0;
                m_pressedModifiers.Clear();

                // Can't use modifiers if setting a modifier button
                if (m_setModifier == 0)
                {
                    foreach (MyJoystickAxesEnum value in Enum.GetValues(typeof(MyJoystickAxesEnum)))
                    {
                        if (value != 0 && MyInput.Static.IsJoystickAxisPressed(value))
                        {
                            m_newPressedAxis = value;
                            // This doesn't account for multiple axis pressed, just picks the first one.
                            break;
                        }
                    }
                }

                foreach (MyJoystickButtonsEnum value in Enum.GetValues(typeof(MyJoystickButtonsEnum)))
                {
                    if (value != 0 && MyInput.Static.IsJoystickButtonPressed(value))
                    {
                        if (m_modifierButtons.Contains(value) && m_setModifier == 0)
                        {
                            m_pressedModifiers.Add(value);
                        }
                        else
                        {
                            m_newPressedButton = value;
                        }
                    }
                }

                // Checks whether selected input is valid. Some inputs are restricted.
                if (!MyInput.Static.IsJoystickAxisValid(m_newPressedAxis) || !MyInput.Static.IsJoystickButtonValid(m_newPressedButton))
                {
                    // Returns before the old state is updated, so a restricted input never becomes
                    // a release that gets bound.
                    ShowControlIsNotValidMessageBox();
                    return;
                }

                // Axis release is checked first, so if an axis and a button were held together and
                // the axis is let go first, the axis is bound.
                if (m_newPressedAxis == 0 && m_oldPressedAxis != 0)
                {
                    TryBindAxis();
                    return;
                }

                // For example, with modifier M held and button A pressed, one poll shows "M + A"
                // and stores old = A. When A is let go while M is still held, the next poll binds
                // M + A. If M is let go in the same poll, A binds without it.
                if (m_newPressedButton == 0 && m_oldPressedButton != 0 && m_setModifier == 0)
                {
                    TryBindButton();
                    return;
                }

                // This is for setting modifiers
                if (m_newPressedButton == 0 && m_oldPressedButton != 0 && m_setModifier != 0)
                {
                    TryBindModifier();
                    return;
                }

                // Reached only when nothing was released this poll.
                UpdateInputsLabel();

                m_oldPressedAxis = m_newPressedAxis;
                m_oldPressedButton = m_newPressedButton;
            }

            /// <summary>
            /// Each held modifier's string followed by " + ", then the axis string or, if there is
            /// no axis, the button string.
            /// </summary>
            private void UpdateInputsLabel()
            {
                StringBuilder sb = new StringBuilder();

                foreach( MyJoystickButtonsEnum button in m_pressedModifiers)
                {
                    sb.Append( MyControllerHelper.GetControlString(button) + " + " );
                }

                if (m_newPressedAxis != 0)
                {
                    sb.Append(MyControllerHelper.GetControlString(m_newPressedAxis));
                }
                else if (m_newPressedButton != 0)
                {
                    sb.Append(MyControllerHelper.GetControlString(m_newPressedButton));
                }

                m_inputsLabel.Text = sb.ToString();
            }

            /// <summary>
            /// This is called when released axis and none button was detected this frame, so actual key is released.
            /// </summary>
            private void TryBindAxis()
            {
                // The AddControl overload depends on the modifier count; when more than two are
                // held only the first two in enum order are used. The slot's previous condition is
                // carried over.
                if( m_pressedModifiers.Count == 0)
                {
                    MyControllerHelper.AddControl(m_context, m_controlId, m_oldPressedAxis, m_controlBeingSet?.Condition);
                }
                else if (m_pressedModifiers.Count == 1)
                {
                    MyControllerHelper.AddControl(m_context, m_controlId, m_pressedModifiers[0], m_oldPressedAxis, m_controlBeingSet?.Condition);
                }
                else
                {
                    MyControllerHelper.AddControl(m_context, m_controlId, m_pressedModifiers[0], m_pressedModifiers[1], m_oldPressedAxis, m_controlBeingSet?.Condition);
                }

                m_isNewBindingSet = true;

                // Validated at once; if there is a conflict a dialog opens and HandleInput keeps
                // rechecking while the flag stays set.
                CheckNewBinding();
            }

            /// <summary>
            /// This is called when released button and none button was detected this frame, so actual key is released.
            /// </summary>
            private void TryBindButton()
            {
                if (m_pressedModifiers.Count == 0)
                {
                    MyControllerHelper.AddControl(m_context, m_controlId, m_oldPressedButton, m_controlBeingSet?.Condition);
                }
                else if (m_pressedModifiers.Count == 1)
                {
                    MyControllerHelper.AddControl(m_context, m_controlId, m_pressedModifiers[0], m_oldPressedButton, m_controlBeingSet?.Condition);
                }
                else
                {
                    MyControllerHelper.AddControl(m_context, m_controlId, m_pressedModifiers[0], m_pressedModifiers[1], m_oldPressedButton, m_controlBeingSet?.Condition);
                }

                m_isNewBindingSet = true;

                CheckNewBinding();
            }

            private void TryBindModifier()
            {
                // Pressing either current modifier, including the one being replaced, is refused.
                // The old button is cleared so the refusal is not repeated on the next poll.
                if (m_modifierButtons.Contains(m_oldPressedButton))
                {
                    ShowModifierAlreadyAssignedMessageBox();
                    m_oldPressedButton = 0;
                    return;
                }

                List<IMyControllerControl> controlsUsingTheButton;
                // If bindings already use the button, the user must confirm removing them;
                // otherwise the modifier is swapped right away.
                if (MyControllerHelper.CheckButtonlIsUsed(m_oldPressedButton, out controlsUsingTheButton))
                {
                    ShowModifierButtonIsAlreadyAssigned(controlsUsingTheButton);
                }
                else
                {
                    SetNewModifierAndCloseScreen();
                }
            }


            #region Validations

            /// <summary>
            /// Do checks for new binding
            /// </summary>
            private void CheckNewBinding()
            {
                IMyControllerControl newControl = MyControllerHelper.TryGetControl(m_context, m_controlId);

                if (newControl == null)
                    return;

                List<IMyControllerControl> controlList;

                // Check if the control was bound in a different context
                if (!m_isControlAssignedInDifferentContextAccepted &&
                    MyControllerHelper.CheckControlCollisions(newControl, out controlList))
                {

                    // Remove conflicts in the same context, this is necessary if the control is bound on two keys on the same context,
                    // so it is found in the list together with the newly assigned for example if there is one entry in m_bindingCharacter
                    // and another in m_bindingJetpack which are conflicting.
                    for (int i = controlList.Count - 1; i >= 0; i--)
                    {
                        // Same-context entries are dropped here because the same-context check
                        // below handles them with its own dialog.
                        if (controlList[i].Context == newControl.Context)
                        {
                            controlList.RemoveAt(i);
                        }
                    }

                    if (controlList.Count > 0)
                    {
                        ShowControlIsAssignedInDifferentContext(controlList);
                        return;
                    }
                }

                // Check if new control was already bound in this context
                if (MyControllerHelper.FindControlCollisionsInContext(newControl.Context, out var controlCollisions) &&
                    controlCollisions.TryGetValue(newControl.ToString(), out controlList))
                {

                    ShowControlIsAlreadyAssigned(controlList);
                    return;
                }

                // If all good with new binding, close the screen

                CloseScreen();
            }

            /// <summary>
            /// Clears each conflicting slot without touching its condition. The slot being edited
            /// is skipped so the new binding survives.
            /// </summary>
            private void RemoveBindings(List<IMyControllerControl> bindingsToRemove)
            {
                foreach (var control in bindingsToRemove)
                {
                    // Should not be possible for this to be true here, because we return earlier when trying to bind the same twice within the same context
                    if (control.ControlId == m_controlId)
                    {
                        continue;
                    }

                    MyControllerHelper.NullControl(control.Context, control.ControlId);
                }
            }

            /// <summary>
            /// Puts the slot's earlier control back and resets the capture state so the next press
            /// starts a new attempt, with the cross-context check active again.
            /// </summary>
            private void RevertNewBinding()
            {
                MyControllerHelper.AddControl(m_context, m_controlId, m_controlBeingSet);

                m_oldPressedAxis = 0;
                m_oldPressedButton = 0;
                m_isNewBindingSet = false;
                m_isControlAssignedInDifferentContextAccepted = false;
            }

            private void SetNewModifierAndCloseScreen()
            {
                // m_modifierButtons holds [modifier1, modifier2], so index m_setModifier - 1 is
                // the button being replaced.
                MyControllerHelper.ChangeModifierButton(m_setModifier, m_modifierButtons[m_setModifier - 1], m_oldPressedButton);
                CloseScreen();
                return;
            }

            #endregion

            #region MessageBoxes


            private void ShowControlIsNotValidMessageBox()
            {
                MyGuiSandbox.AddScreen(
                    MyGuiSandbox.CreateMessageBox(
                        buttonType: MyMessageBoxButtonsType.OK,
                        messageText: MyTexts.Get(MyCommonTexts.ControlIsNotValid),
                        messageCaption: MyTexts.Get(MyCommonTexts.CanNotAssignControl)));
            }

            private void ShowModifierAlreadyAssignedMessageBox()
            {
                MyGuiSandbox.AddScreen(
                    MyGuiSandbox.CreateMessageBox(
                        buttonType: MyMessageBoxButtonsType.OK,
                        messageText: MyTexts.Get(MySpaceTexts.OptionsController_ModifierAlreadyAssigned),
                        messageCaption: MyTexts.Get(MyCommonTexts.CanNotAssignControl)));
            }

            /// <summary>
            /// YES clears the other bindings, and the next HandleInput's CheckNewBinding then finds
            /// no conflict and closes. NO restores the slot's previous control.
            /// </summary>
            private void ShowControlIsAlreadyAssigned(List<IMyControllerControl> controlsAlreadySet)
            {
                var cmsg = MakeControlIsAlreadyAssignedDialog(MyCommonTexts.CanNotAssignControl, MyCommonTexts.ControlAlreadyAssigned, controlsAlreadySet);

                cmsg.ResultCallback = delegate (MyGuiScreenMessageBox.ResultEnum r)
                {
                    if (r == MyGuiScreenMessageBox.ResultEnum.YES)
                    {
                        RemoveBindings(controlsAlreadySet);
                    }
                    else
                    {
                        RevertNewBinding();
                    }
                };

                MyGuiSandbox.AddScreen(cmsg);
            }

            /// <summary>
            /// YES keeps both bindings and lets the next recheck skip this test. NO restores the
            /// previous control. Any other result changes nothing, so the same prompt appears again
            /// on the next recheck.
            /// </summary>
            private void ShowControlIsAssignedInDifferentContext(List<IMyControllerControl> controlsAlreadySet)
            {
                var cmsg = MakeControlIsAlreadyAssignedDialog(MyCommonTexts.MessageBoxCaptionWarning, MyCommonTexts.ControlAssignedDifferentContext, controlsAlreadySet);

                cmsg.ResultCallback = delegate (MyGuiScreenMessageBox.ResultEnum r)
                {
                    if (r == MyGuiScreenMessageBox.ResultEnum.YES)
                    {
                        m_isControlAssignedInDifferentContextAccepted = true;
                    }

                    if (r == MyGuiScreenMessageBox.ResultEnum.NO)
                    {
                        RevertNewBinding();
                    }
                };

                MyGuiSandbox.AddScreen(cmsg);
            }

            /// <summary>
            /// YES clears the bindings that use the button and sets the modifier. Any other answer
            /// clears the old button so another press can be tried.
            /// </summary>
            private void ShowModifierButtonIsAlreadyAssigned(List<IMyControllerControl> controlsUsingTheButton)
            {
                var cmsg = MakeControlIsAlreadyAssignedDialog(MyCommonTexts.CanNotAssignControl, MyCommonTexts.ControlAlreadyAssigned, controlsUsingTheButton);

                cmsg.ResultCallback = delegate (MyGuiScreenMessageBox.ResultEnum r)
                {
                    if (r == MyGuiScreenMessageBox.ResultEnum.YES)
                    {
                        RemoveBindings(controlsUsingTheButton);
                        SetNewModifierAndCloseScreen();
                    }
                    else
                    {
                        m_oldPressedButton = 0;
                    }
                };

                MyGuiSandbox.AddScreen(cmsg);
            }

            /// <summary>
            /// Lists every conflicting control except the slot being edited, as "Context.Name, "
            /// each, and trims the trailing ", ". For example, two conflicts give
            /// "ContextA.ControlX, ContextB.ControlY". The message text receives the captured input
            /// string as {0} and that list as {1}.
            /// </summary>
            private MyGuiScreenMessageBox MakeControlIsAlreadyAssignedDialog(MyStringId captionId, MyStringId msgTextId, List<IMyControllerControl> controlsAlreadySet)
            {
                StringBuilder contexts = new StringBuilder();
                foreach (var control in controlsAlreadySet)
                {
                    if (control.Context == m_context && control.ControlId == m_controlId)
                        continue;

                    var contextId = MyControllerHelper.GetContextNameLocalizationId(control.Context);
                    var nameId = MyControllerHelper.GetBindingNameLocalizationId(control.Context, control.ControlId);

                    contexts.Append(String.Format("{0}.{1}, ", MyTexts.Get(contextId), MyTexts.Get(nameId)));
                }

                contexts.TrimEnd(2);

                return MyGuiSandbox.CreateMessageBox(
                    buttonType: MyMessageBoxButtonsType.YES_NO,
                    messageText: new StringBuilder(String.Format(MyTexts.GetString(msgTextId), m_inputsLabel.Text, contexts.ToString())),
                    messageCaption: MyTexts.Get(captionId));
            }

            #endregion

            /// <summary>
            /// Shows the mouse cursor again, since the constructor hid it for the capture.
            /// </summary>
            public override bool CloseScreen(bool isUnloading = false)
            {
                this.DrawMouseCursor = true;
                return base.CloseScreen(isUnloading);
            }
        }
    }
}
