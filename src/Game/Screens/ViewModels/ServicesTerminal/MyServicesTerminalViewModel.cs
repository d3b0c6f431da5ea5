/*
 * Hosts the services terminal screen for one block by building three child view models, for grid
 * storage, repair and salvage. It forwards InitializeData, Update and OnScreenClosed to each
 * child, skipping any that are null. It also keeps the tab-switch help texts in line with the last
 * input device, using its own joystick subscription, which is removed on close.
 */
using Sandbox.Definitions;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.Gui;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens.Models.HUD;
using Sandbox.Game.Screens.ViewModels;
using Sandbox.Game.Weapons;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using VRage;
using VRageMath;
using System.Text;
using EmptyKeys.UserInterface.Input;
using VRage.Game;
using VRage.Game.ModAPI;
using VRage.Input;
using Sandbox.ModAPI;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MyServicesTerminalViewModel : MyViewModelBase
    {
        private MyGridStorageViewModel m_gridStorageViewModel;
        private IMyFunctionalBlock m_block;

        private string m_tabControlLeftHelpText;
        private string m_tabControlRightHelpText;

        public MyGridStorageViewModel GridStorageViewModel
        {
            get => m_gridStorageViewModel;
            set => SetProperty(ref m_gridStorageViewModel, value);
        }

        /// <summary>
        /// Read from the session settings on every access; the value is false when the per-player
        /// storage limit is zero or lower.
        /// </summary>
        public bool GridStorageEnabled
        {
            get => MySession.Static.Settings.GridStorageMaxPerPlayer > 0;
        }

        public MyRepairServiceViewModel RepairServiceViewModel { get; set; }
        public MySalvageServiceViewModel SalvageServiceViewModel { get; set; }

        public string TabControlLeftHelpText
        {
            get => m_tabControlLeftHelpText;
            set => SetProperty(ref m_tabControlLeftHelpText, value);
        }

        public string TabControlRightHelpText
        {
            get => m_tabControlRightHelpText;
            set => SetProperty(ref m_tabControlRightHelpText, value);
        }

        /// <summary>
        /// Passes through the grid storage child's command, and is null when that child is null.
        /// </summary>
        public ICommand GridStorageTabsCommand
        {
            get { return GridStorageViewModel?.GridStorageTabsCommand; }
        }

        /// <summary>
        /// The grid storage child receives this view model and the given proxy. The repair and
        /// salvage children receive only the block; the salvage child looks up its own proxy from
        /// the block's components.
        /// </summary>
        public MyServicesTerminalViewModel(IMyFunctionalBlock block, IMyGridStorageProxy gridStorageEntityProxy) : base(null)
        {
            m_block = block;
            GridStorageViewModel = new MyGridStorageViewModel(this, gridStorageEntityProxy);
            RepairServiceViewModel = new MyRepairServiceViewModel(block);
            SalvageServiceViewModel = new MySalvageServiceViewModel(block);

            MyInput.Static.OnJoystickLastUsedChanged += OnJoystickLastUsedChanged;
            UpdateHelpTexts();
        }

        /// <summary>
        /// Each child starts its own asynchronous loading. The salvage child's grid list arrives
        /// later through its callback.
        /// </summary>
        public override void InitializeData()
        {
            GridStorageViewModel?.InitializeData();
            RepairServiceViewModel?.InitializeData();
            SalvageServiceViewModel?.InitializeData();
        }

        private void OnJoystickLastUsedChanged()
        {
            UpdateHelpTexts();
        }

        private void UpdateHelpTexts()
        {
            if (IsJoystickLastUsed)
            {
                TabControlLeftHelpText = MyTexts.GetString(MyCommonTexts.Gamepad_Help_TabControl_Left);
                TabControlRightHelpText = MyTexts.GetString(MyCommonTexts.Gamepad_Help_TabControl_Right);
            }
            else
            {
                TabControlLeftHelpText = string.Empty;
                TabControlRightHelpText = string.Empty;
            }
        }
        /// <summary>
        /// The base update runs first, then each child in a fixed order.
        /// </summary>
        public override void Update()
        {
            base.Update();
            GridStorageViewModel?.Update();
            RepairServiceViewModel?.Update();
            SalvageServiceViewModel?.Update();
        }

        /// <summary>
        /// The children close first so that each removes its own handlers. This view model then
        /// drops its joystick handler and finally calls the base close.
        /// </summary>
        public override void OnScreenClosed()
        {
            GridStorageViewModel?.OnScreenClosed();
            RepairServiceViewModel?.OnScreenClosed();
            SalvageServiceViewModel?.OnScreenClosed();

            MyInput.Static.OnJoystickLastUsedChanged -= OnJoystickLastUsedChanged;
            base.OnScreenClosed();
        }      
    }
}
