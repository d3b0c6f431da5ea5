/*
 * View model for a services terminal screen with two tabs, stored grids and active grids, sharing
 * one search box, controller paging and one function button that retrieves or stores a grid
 * depending on the tab. Both tab models are built over the same grid storage proxy, and each one's
 * RefreshGridsData callback points back to InitializeData so that either tab can reload both. Only
 * when the session's retrieval time multiplier is positive does it also build a deployment state
 * panel and two order control models, enroute and ready-to-deploy, and listen for the proxy's
 * dirty-order event. That event runs RequestDependencies, then RequestDeploymentState, which
 * fetches the orders, picks which control model is shown and passes the orders on to every model
 * that exists. OnScreenClosed unhooks the joystick and proxy handlers that the constructor
 * attached.
 */
using EmptyKeys.UserInterface.Generated;
using EmptyKeys.UserInterface.Input;
using System.Collections.Generic;
using System.Text;
using Sandbox;
using Sandbox.Game.Entities;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.GUI;
using Sandbox.Game.Localization;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using Sandbox.ModAPI;
using VRage;
using VRage.Audio;
using VRage.Collections;
using VRage.Game;
using VRage.Game.Entity;
using VRage.Input;
using VRage.Network;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MyGridStorageViewModel : MyViewModelBase
    {
        /// <summary>
        /// The two tab flags are kept opposite by OnGridStorageTabsCommand, and the constructor
        /// starts with the stored tab selected.
        /// </summary>
        private bool m_isStoreGridsTabSelected;
        private bool m_isActiveGridsTabSelected;
        private string m_backHelpText;
        private string m_buttonXHelp;
        private string m_tabsHelp;
        private string m_buttonYHelp;
        private string m_switchShareHelp;
        private string m_selectHelp;
        private string m_functionButtonText;
        private string m_pagesHelp;
        private int m_availablePCU;
        private int m_maxPCU;
        private bool m_isPCUInfoVisible;
        private bool m_isFunctionButtonEnabled;

        /// <summary>
        /// One proxy shared by both tab models and the deployment models, and used here for orders,
        /// cancellation, expediting and deployment.
        /// </summary>
        private readonly IMyGridStorageProxy m_gridStorageEntityProxy;

        /// <summary>
        /// Both stay null when the retrieval time multiplier is not positive, and then
        /// DeploymentControls is never set.
        /// </summary>
        private readonly MyGridEnrouteViewModel m_enrouteModel;
        private readonly MyGridReadyToDeployViewModel m_readyToDeployModel;

        private MyDeploymentStatePanelModel m_deploymentStatePanelModel;
        private MyGridOrderControlsBase m_deploymentControlsModel;

        private ICommand m_clearSearchCommand;
        private MyActiveGridsViewModel m_activeGridsViewModel;
        private MyStoredGridsViewModel m_storedGridsViewModel;
        /// <summary>
        /// The tab model that gets the paging input in Update and supplies BigButtonEnabled for the
        /// function button; it changes only together with the tab flags.
        /// </summary>
        private MyGridStorageModelBase m_tabSelectedViewModel;
        private string m_searchText;
        private bool m_isSearchLabelVisible;

        /// <summary>
        /// Null until the first GetOrders callback arrives in RequestDeploymentState.
        /// </summary>
        public List<MyGridRetrievalOrder> CurrentOrders { get; private set; }

        public MyDeploymentStatePanelModel DeploymentStatePanel
        {
            get { return m_deploymentStatePanelModel; }
            set
            {
                SetProperty(ref m_deploymentStatePanelModel, value);
            }
        }

        public MyGridOrderControlsBase DeploymentControls
        {
            get { return m_deploymentControlsModel; }
            set
            {
                SetProperty(ref m_deploymentControlsModel, value);
            }
        }

        public ICommand ClearSearchCommand
        {
            get { return m_clearSearchCommand; }
            set { SetProperty(ref m_clearSearchCommand, value, "ClearSearchCommand"); }
        }

        public MyActiveGridsViewModel ActiveGridsViewModel
        {
            get { return m_activeGridsViewModel; }
            set { SetProperty(ref m_activeGridsViewModel, value); }
        }

        public MyStoredGridsViewModel StoredGridsViewModel
        {
            get { return m_storedGridsViewModel; }
            set { SetProperty(ref m_storedGridsViewModel, value); }
        }

        public int AvailablePCU
        {
            get { return m_availablePCU; }
            set { SetProperty(ref m_availablePCU, value); }
        }

        public int MaxPCU
        {
            get { return m_maxPCU; }
            set { SetProperty(ref m_maxPCU, value); }
        }

        public bool IsPCUInfoVisible
        {
            get { return m_isPCUInfoVisible; }
            set { SetProperty(ref m_isPCUInfoVisible, value); }
        }

        /// <summary>
        /// Always the inverse of IsPCUInfoVisible, computed on read.
        /// </summary>
        public bool IsUnlimitedPCUVisible
        {
            get { return !m_isPCUInfoVisible; }
        }

        public string SearchText
        {
            get { return m_searchText; }
            set
            {
                // An empty or null text shows the placeholder label, and the same text is passed
                // to both tab models so that both lists are filtered together.
                SetProperty(ref m_searchText, value);

                IsSearchLabelVisible = string.IsNullOrEmpty(m_searchText);

                RaisePropertyChanged("SearchText");

                ActiveGridsViewModel?.RefreshViewItems(value);
                StoredGridsViewModel?.RefreshViewItems(value);
            }
        }

        public bool IsSearchLabelVisible
        {
            get
            {
                return m_isSearchLabelVisible;
            }
            set
            {
                SetProperty(ref m_isSearchLabelVisible, value);
            }
        }

        public bool IsActiveGridsTabSelected
        {
            get { return m_isActiveGridsTabSelected; }
            set
            {
                // Setting the flag also sets IsActive on the matching tab model, so the selected
                // tab and the active sub-model stay in step.
                SetProperty(ref m_isActiveGridsTabSelected, value);

                if(ActiveGridsViewModel != null)
                {
                    ActiveGridsViewModel.IsActive = value;
                }
            }
        }


        public bool IsStoreGridsTabSelected
        {
            get { return m_isStoreGridsTabSelected; }
            set
            {
                SetProperty(ref m_isStoreGridsTabSelected, value);

                if (StoredGridsViewModel != null)
                {
                    StoredGridsViewModel.IsActive = value;
                }
            }
        }

        public ICommand GridStorageTabsCommand { get; set; }

        public string BackHelpText
        {
            get { return m_backHelpText; }
            set { SetProperty(ref m_backHelpText, value); }
        }

        public string ButtonXHelp
        {
            get { return m_buttonXHelp; }
            set { SetProperty(ref m_buttonXHelp, value); }
        }

        public string TabsHelp
        {
            get { return m_tabsHelp; }
            set { SetProperty(ref m_tabsHelp, value); }
        }

        public string ButtonYHelp
        {
            get { return m_buttonYHelp; }
            set { SetProperty(ref m_buttonYHelp, value); }
        }

        public string SwitchShareHelp
        {
            get { return m_switchShareHelp; }
            set { SetProperty(ref m_switchShareHelp, value); }
        }

        public string SelectHelp
        {
            get { return m_selectHelp; }
            set { SetProperty(ref m_selectHelp, value); }
        }

        public ICommand FunctionCommand { get; set; }

        public string FunctionButtonText
        {
            get { return m_functionButtonText; }
            set { SetProperty(ref m_functionButtonText, value); }
        }

        public bool IsFunctionButtonEnabled
        {
            get { return m_isFunctionButtonEnabled; }
            set { SetProperty(ref m_isFunctionButtonEnabled, value); }
        }

        public string PagesHelp
        {
            get { return m_pagesHelp; }
            set { SetProperty(ref m_pagesHelp, value); }
        }

        /// <summary>
        /// The tab models are created before the proxy field is assigned, but both get the proxy
        /// directly. With a multiplier of 0, no deployment panel, enroute or ready-to-deploy model
        /// is made, the proxy event is not subscribed and DeploymentControls stays null.
        /// </summary>
        public MyGridStorageViewModel(MyViewModelBase parent, IMyGridStorageProxy gridStorageEntityProxy) : base(parent.ScreenBase)
        {
            ActiveGridsViewModel = new MyActiveGridsViewModel(this, gridStorageEntityProxy);
            StoredGridsViewModel = new MyStoredGridsViewModel(this, gridStorageEntityProxy);
            m_gridStorageEntityProxy = gridStorageEntityProxy;
            ClearSearchCommand = new RelayCommand(OnClearSearch);

            if (MySession.Static.Settings.GridStorageRetrievalTimeMultiplier > 0.0f)
            {
                DeploymentStatePanel = new MyDeploymentStatePanelModel(this, gridStorageEntityProxy);
                // These events are handled only if deployment is possible
                m_gridStorageEntityProxy.OnOrderDataDirty += RequestDependencies;

                m_enrouteModel = new MyGridEnrouteViewModel(this, gridStorageEntityProxy)
                {
                    ExpediteCommand = new RelayCommand(OnExpedite),
                    RetrievalCancellationCommand = new RelayCommand(OnCancel)
                };

                m_readyToDeployModel = new MyGridReadyToDeployViewModel(this, gridStorageEntityProxy)
                {
                    DeployCommand = new RelayCommand(OnDeploy),
                    RetrievalCancellationCommand = new RelayCommand(OnCancel)
                };
                // The screen starts in enroute mode until the first order data picks the real
                // mode.
                DeploymentControls = m_enrouteModel;
            }

            // Either tab asking for a refresh reloads both tabs and, when deployment exists, the
            // order state.
            m_activeGridsViewModel.RefreshGridsData = InitializeData;
            m_storedGridsViewModel.RefreshGridsData = InitializeData;

            m_activeGridsViewModel.RegisterClientCallbacks();
            m_storedGridsViewModel.RegisterClientCallbacks();

            // Setting this before UpdateHelpTexts makes the first help texts those of the stored
            // tab, and it also marks StoredGridsViewModel active.
            IsStoreGridsTabSelected = true;
            GridStorageTabsCommand = new RelayCommand<string>(OnGridStorageTabsCommand);

            MyInput.Static.OnJoystickLastUsedChanged += OnJoystickLastUsedChanged;
            UpdateHelpTexts();

            // PCU figures are shown only when block limits are on and the session's total PCU is
            // above 0; otherwise the unlimited label shows.
            IsPCUInfoVisible = MySession.Static.BlockLimitsEnabled != MyBlockLimitsEnabledEnum.NONE && MySession.Static.TotalPCU > 0;
            AvailablePCU = MySession.Static.LocalHumanPlayer.Identity.BlockLimits.PCU;
            MaxPCU = MySession.Static.LocalHumanPlayer.Identity.GetMaxPCU();

            FunctionCommand = new RelayCommand(OnFunctionCommand);
            FunctionButtonText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_RetrieveGrid);
            m_tabSelectedViewModel = StoredGridsViewModel;
        }

        /// <summary>
        /// Sends the button press to the selected tab's pull or deposit command, and ignores it
        /// when that tab's BigButtonEnabled is false, for example on the stored tab once the
        /// retrieval queue is full.
        /// </summary>
        private void OnFunctionCommand(object obj)
        {
            if (IsStoreGridsTabSelected)
            {
                if (StoredGridsViewModel == null)
                {
                    return;
                }

                if (StoredGridsViewModel.BigButtonEnabled)
                {
                    StoredGridsViewModel.PullCommand?.Execute(obj);
                }
            }
            else
            {
                if (ActiveGridsViewModel == null)
                {
                    return;
                }

                if (ActiveGridsViewModel.BigButtonEnabled)
                {
                    ActiveGridsViewModel?.DepositCommand?.Execute(obj);
                }
            }
        }

        /// <summary>
        /// Reloads both tabs, and asks for order state only when deployment models exist, matching
        /// the constructor's condition.
        /// </summary>
        public override void InitializeData()
        {
            ActiveGridsViewModel?.InitializeData();
            StoredGridsViewModel?.InitializeData();

            if (MySession.Static.Settings.GridStorageRetrievalTimeMultiplier > 0.0f)
            {
                RequestDependencies();
            }
        }

        public override void OnScreenClosed()
        {
            // Unhooks the input event added in the constructor so that the closed screen no longer
            // gets help-text updates.
            MyInput.Static.OnJoystickLastUsedChanged -= OnJoystickLastUsedChanged;

            ActiveGridsViewModel?.OnScreenClosed();
            StoredGridsViewModel?.OnScreenClosed();

            // These events are handled only if deployment is possible
            if (DeploymentStatePanel != null)
            {
                m_gridStorageEntityProxy.OnOrderDataDirty -= RequestDependencies;
            }

            base.OnScreenClosed();
        }

        /// <summary>
        /// Each frame the function button takes the selected tab's BigButtonEnabled, and one scroll
        /// press turns one page; if both scroll controls read as pressed, only the left one acts.
        /// </summary>
        public override void Update()
        {
            base.Update();
            DeploymentStatePanel?.Update();
            DeploymentControls?.Update();

            var scrollLeftPressed = MyControllerHelper.IsControl(MyControllerHelper.CX_GUI, MyControlsGUI.SCROLL_LEFT);
            var scrollRightPressed = MyControllerHelper.IsControl(MyControllerHelper.CX_GUI, MyControlsGUI.SCROLL_RIGHT);

            if (m_tabSelectedViewModel != null)
            {
                IsFunctionButtonEnabled = m_tabSelectedViewModel.BigButtonEnabled;

                if (scrollLeftPressed)
                {
                    MyGuiSoundManager.PlaySound(GuiSounds.MouseClick);
                    m_tabSelectedViewModel.PreviousPageCommand.Execute(null);
                }
                else if (scrollRightPressed)
                {
                    MyGuiSoundManager.PlaySound(GuiSounds.MouseClick);
                    m_tabSelectedViewModel.NextPageCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Shows the ready-to-deploy controls; RequestDeploymentState calls it when the first
        /// order's countdown has reached zero.
        /// </summary>
        public void SwitchToDeploymentMode()
        {
            DeploymentControls = m_readyToDeployModel;
        }

        /// <summary>
        /// The expedite hover info is cleared whenever expediting is off; with no enroute model
        /// only DeploymentControls is set, to null.
        /// </summary>
        public void SwitchToEnrouteMode(bool expediteEnabled)
        {
            DeploymentControls = m_enrouteModel;
            if (m_enrouteModel != null)
            {
                m_enrouteModel.ExpediteEnabled = expediteEnabled;

                if (!m_enrouteModel.ExpediteEnabled)
                {
                    m_enrouteModel.ExpediteHoverInfo = null;
                }
            }
        }

        /// <summary>
        /// With a panel, the order fetch is passed as the callback of the auto-deploy switch
        /// request, so orders are fetched after that switch state; without a panel, the orders are
        /// fetched at once.
        /// </summary>
        public void RequestDependencies()
        {
            if (DeploymentStatePanel != null)
            {
                DeploymentStatePanel.RequestAutoDeploySwitchState(RequestDeploymentState);
                return;
            }
            RequestDeploymentState();
        }

        public void RequestDeploymentState()
        {
            // Only orders[0] picks the mode. A countdown of 0 or less gives deploy mode; a
            // countdown of 5000 with CreditsPaid 0 gives enroute mode with expedite enabled, while
            // CreditsPaid above 0 turns expedite off; an empty list gives enroute mode with
            // expedite off.
            m_gridStorageEntityProxy.GetOrders((orders) =>
            {
                CurrentOrders = orders;
                if (orders.Count > 0)
                {
                    if (orders[0].CountdownMs <= 0)
                    {
                        SwitchToDeploymentMode();
                    }
                    else
                    {
                        SwitchToEnrouteMode((orders[0].CreditsPaid == 0));
                    }
                }
                else
                {
                    SwitchToEnrouteMode(false);
                }

                // Every deployment model that exists gets the same order list after the mode is
                // chosen.
                DeploymentStatePanel?.OnOrdersDataArrived(orders);
                m_enrouteModel?.OnOrdersDataArrived(orders);
                m_readyToDeployModel?.OnOrdersDataArrived(orders);

                // With a queue limit of 3 and 3 orders, isFull is true and the stored tab's big
                // button is off even when an item is selected.
                var isFull = orders.Count >= MySession.Static.Settings.GridStorageQueueLimit;
                StoredGridsViewModel.RetrievalOrdersLimitReached = isFull;
                StoredGridsViewModel.BigButtonEnabled = !isFull && StoredGridsViewModel.SelectedItem != null;
            });

        }

        /// <summary>
        /// The parameter "1" selects the stored tab and "2" the active tab; any other value changes
        /// no tab but still refreshes the help texts. The click sound plays only for controller
        /// input.
        /// </summary>
        private void OnGridStorageTabsCommand(string param)
        {
            if(IsJoystickLastUsed)
            {
                MyGuiSoundManager.PlaySound(GuiSounds.MouseClick);
            }

            switch (param)
            {
                case "1":
                    // The other tab's flag is cleared before the new one is set, so both models
                    // are never active at once.
                    IsActiveGridsTabSelected = false;
                    IsStoreGridsTabSelected = true;
                    FunctionButtonText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_RetrieveGrid);
                    m_tabSelectedViewModel = StoredGridsViewModel;
                    break;
                case "2":
                    IsStoreGridsTabSelected = false;
                    IsActiveGridsTabSelected = true;
                    FunctionButtonText = MyTexts.GetString(MySpaceTexts.ServicesTerminal_StoreGrid);
                    m_tabSelectedViewModel = ActiveGridsViewModel;
                    break;
            }

            UpdateHelpTexts();
        }

        private void OnClearSearch(object obj)
        {
            SearchText = string.Empty;
        }

        /// <summary>
        /// Asks for confirmation first, and only a YES reply cancels the client's current order.
        /// </summary>
        void OnCancel(object obj)
        {
            ShowMessageBoxYesNo(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogWarning_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_OrderCancellation_Body), (reply) =>
            {
                if (reply != MyGuiScreenMessageBox.ResultEnum.YES) return;
                m_gridStorageEntityProxy.CancelCurrentClientOrder();
            });
        }

        void OnExpedite(object obj)
        {
            // Insufficient funds is checked before success so that it gets its own message instead
            // of the generic one.
            m_gridStorageEntityProxy.ExpediteCurrentClientOrder((success, insufficientFunds) =>
            {
                if (insufficientFunds)
                {
                    ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogNotEnoughFunds_Body));
                    return;
                }

                if (!success)
                {
                    ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Body));
                }
            });
        }

        private void OnDeploy(object obj)
        {
            // When the returned id resolves to a cube block, the error names that terminal and its
            // grid; when the id is not found or is not a block, the generic error is shown.
            m_gridStorageEntityProxy.ConfirmDeploy((originalTerminalEntityId) =>
            {
                if (MyEntities.TryGetEntityById(originalTerminalEntityId, out MyEntity entity))
                {
                    if (entity is MyCubeBlock block)
                    {
                        ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogDeploymentWrongTerminal_Header),
                            new StringBuilder(string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_DialogDeploymentWrongTerminal_Body), block.DisplayNameText, block.CubeGrid.DisplayName)));
                        return;
                    }
                }

                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Body));
            });
        }

        private void OnJoystickLastUsedChanged()
        {
            UpdateHelpTexts();
        }

        /// <summary>
        /// Gamepad hints are filled only when the joystick was used last, and the delete and share
        /// hints only on the stored tab; with other input, every hint is set to empty.
        /// </summary>
        private void UpdateHelpTexts()
        {
            if (MyInput.Static.IsJoystickLastUsed)
            {
                if (IsStoreGridsTabSelected)
                {
                    ButtonXHelp = MyTexts.GetString(MySpaceTexts.ServicesTerminal_RetrieveGrid_Controller);
                    ButtonYHelp = MyTexts.GetString(MySpaceTexts.ServicesTerminal_StoredGrids_Delete);
                    SwitchShareHelp = MyTexts.GetString(MySpaceTexts.ServicesTerminal_StoredGrids_Share);
                }
                else
                {
                    ButtonXHelp = MyTexts.GetString(MySpaceTexts.ServicesTerminal_StoreGrid_Controller);
                    ButtonYHelp = string.Empty;
                    SwitchShareHelp = string.Empty;
                }

                SelectHelp = MyTexts.GetString(MySpaceTexts.Gamepad_Help_Select);
                TabsHelp = MyTexts.GetString(MySpaceTexts.ServicesTerminal_StorageGrid_Tabs);
                PagesHelp = MyTexts.GetString(MySpaceTexts.ServicesTerminal_StorageGrid_Paging);
                BackHelpText = MyTexts.GetString(MySpaceTexts.MarketWatchTab_Help_Back);
            }
            else
            {
                ButtonXHelp = string.Empty;
                ButtonYHelp = string.Empty;
                SwitchShareHelp = string.Empty;
                TabsHelp = string.Empty;
                SelectHelp = string.Empty;
                BackHelpText = string.Empty;
                PagesHelp = string.Empty;
            }
        }
    }
}
