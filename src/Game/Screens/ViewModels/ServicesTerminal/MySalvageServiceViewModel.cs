/*
 * Runs the salvage tab of a services terminal: it lists the grids that the block's salvage
 * component reports, requests a sale quote for one grid, and then accepts or rejects that quote.
 * Every server call is asynchronous. InitializeData asks for grids and OnRequestGridsResult fills
 * Grids. OnGenerateQuote records the grid and requests a quote, and OnQuoteResponse shows it.
 * OnAcceptOffer, after an optional inventory warning, sends the acceptance, and
 * OnAcceptOfferResult removes the sold grid. The fields m_quoteGrid, m_currentQuote and
 * m_isQuoteReady together track whether a quote is pending or shown, and ResetQuote clears all
 * three. OnScreenClosed undoes the event subscriptions made in the constructor.
 */
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.Gui;
using Sandbox.Game.GameSystems.BankingAndCurrency;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens.Models.ServicesTerminal;
using Sandbox.Game.Screens.ViewModels;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.World;
using Sandbox.Game.Weapons;
using Sandbox.Graphics;
using Sandbox.Graphics.GUI;
using Sandbox.ModAPI;
using VRage;
using VRage.Game.Components;
using VRage.Game.ObjectBuilders.Components;
using Sandbox.Common.ObjectBuilders;
using VRageMath;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EmptyKeys.UserInterface.Input;
using VRage.Game.ObjectBuilders.VisualScripting;
using EmptyKeys.UserInterface.Media.Animation;
using System.Collections.ObjectModel;
using VRage.Game;
using VRage.Input;
using VRage.Library.Algorithms;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MySalvageServiceViewModel : MyViewModelBase
    {
        private ObservableCollection<MyServiceGridModel> m_grids;

        private MyServiceGridModel m_selectedGrid;
        private MyServiceQuoteModel m_activeQuote;

        private readonly IMySalvageServiceComponent m_salvageComponent;

        private readonly IMyGridStorageProxy m_gridStorageEntityProxy;

        /// <summary>
        /// The quote object returned by the component; it is passed back unchanged when the offer
        /// is accepted.
        /// </summary>
        private MyObjectBuilder_SalvageServiceQuote m_currentQuote;
        /// <summary>
        /// The grid row the quote was requested for. It is kept apart from SelectedGrid because the
        /// selection can change while a quote is pending or shown. It is non-null from the request
        /// until a failure or ResetQuote.
        /// </summary>
        private MyServiceGridModel m_quoteGrid;

        private bool m_isGenerateEnabled;
        private bool m_isAcceptOfferEnabled;
        private bool m_isRejectOfferEnabled;
        private bool m_isActiveQuoteVisible;
        /// <summary>
        /// True only between a successful quote response and ResetQuote. It stops the SelectedGrid
        /// setter from re-enabling Generate while a quote is on screen.
        /// </summary>
        private bool m_isQuoteReady = false;
        private bool m_isPCUInfoVisible = false;
        private bool m_isServiceAvailable;

        private string m_generateButtonTooltip;
        private string m_acceptOfferTooltip;
        private string m_backHelpText;
        private string m_generateQuoteHelpText;
        private string m_quoteHelpText;
        private string m_rejectOfferTooltip;
        
        /// <summary>
        /// AvailablePCU and MaxPCU are read once in the constructor and are not refreshed here
        /// afterwards.
        /// </summary>
        private int m_availablePCU;
        private int m_maxPCU;

        public ObservableCollection<MyServiceGridModel> Grids
        {
            get => m_grids;
            set => SetProperty(ref m_grids, value);
        }

        public MyServiceGridModel SelectedGrid
        {
            get => m_selectedGrid;
            set
            {
                SetProperty(ref m_selectedGrid, value);
                // Generate is only allowed with a grid selected and no quote asked for or on
                // screen, so selecting another grid then does not let a second quote be requested.
                IsGenerateEnabled = m_selectedGrid != null && !m_isQuoteReady && m_quoteGrid == null;
                // This must come after IsGenerateEnabled is recomputed, because the tooltip is
                // picked from its current value.
                SetGenerateButtonTooltip();
            }
        }

        public bool IsGenerateEnabled
        {
            get => m_isGenerateEnabled;
            set => SetProperty(ref m_isGenerateEnabled, value);
        }

        public bool IsAcceptOfferEnabled
        {
            get => m_isAcceptOfferEnabled;
            set => SetProperty(ref m_isAcceptOfferEnabled, value);
        }

        public bool IsRejectOfferEnabled
        {
            get => m_isRejectOfferEnabled;
            set => SetProperty(ref m_isRejectOfferEnabled, value);
        }

        public MyServiceQuoteModel ActiveQuote
        {
            get => m_activeQuote;
            set
            {
                SetProperty(ref m_activeQuote, value);
                IsActiveQuoteVisible = value != null;
            }
        }

        public bool IsActiveQuoteVisible
        {
            get => m_isActiveQuoteVisible;
            set => SetProperty(ref m_isActiveQuoteVisible, value);
        }

        public string GenerateButtonTooltip
        {
            get => m_generateButtonTooltip;
            set => SetProperty(ref m_generateButtonTooltip, value);
        }

        public string AcceptOfferTooltip
        {
            get => m_acceptOfferTooltip;
            set => SetProperty(ref m_acceptOfferTooltip, value);
        }

        public int AvailablePCU
        {
            get => m_availablePCU;
            set => SetProperty(ref m_availablePCU, value);
        }

        public int MaxPCU
        {
            get => m_maxPCU;
            set => SetProperty(ref m_maxPCU, value);
        }

        public bool IsPCUInfoVisible
        {
            get => m_isPCUInfoVisible;
            set => SetProperty(ref m_isPCUInfoVisible, value);
        }

        /// <summary>
        /// This property has no setter and no backing field of its own; it is always the inverse of
        /// IsPCUInfoVisible at the moment it is read.
        /// </summary>
        public bool IsUnlimitedPCUVisible
        {
            get => !m_isPCUInfoVisible;
        }

        public string BackHelpText
        {
            get => m_backHelpText;
            set => SetProperty(ref m_backHelpText, value);
        }

        public string QuoteHelpText
        {
            get => m_quoteHelpText;
            set => SetProperty(ref m_quoteHelpText, value);
        }

        public string GenerateQuoteHelpText
        {
            get => m_generateQuoteHelpText;
            set => SetProperty(ref m_generateQuoteHelpText, value);
        }

        public string RejectOfferTooltip
        {
            get => m_rejectOfferTooltip;
            set => SetProperty(ref m_rejectOfferTooltip, value);
        }

        public bool IsServiceAvailable
        {
            get => m_isServiceAvailable;
            set => SetProperty(ref m_isServiceAvailable, value);
        }

        public ICommand GenerateQuote { get; set; }
        public ICommand AcceptOffer { get; set; }
        public ICommand RejectOffer { get; set; }

        /// <summary>
        /// The commands are wired first. The view model then looks up the salvage component and the
        /// grid storage proxy on the block. Without a salvage component, IsServiceAvailable stays
        /// false and InitializeData never requests grids.
        /// </summary>
        public MySalvageServiceViewModel(IMyFunctionalBlock block) : base(null)
        {
            GenerateQuote = new RelayCommand(OnGenerateQuote);
            AcceptOffer = new RelayCommand(OnAcceptOffer);
            RejectOffer = new RelayCommand(OnRejectOffer);

            // IsGenerateEnabled is still false here, so the disabled tooltip is shown until a grid
            // is selected.
            SetGenerateButtonTooltip();

            // PCU numbers are shown only when some block limit mode is on and the session's total
            // PCU is positive.
            IsPCUInfoVisible = (MySession.Static.BlockLimitsEnabled != MyBlockLimitsEnabledEnum.NONE) && MySession.Static.TotalPCU > 0;
            AvailablePCU = MySession.Static.LocalHumanPlayer.Identity.BlockLimits.PCU;
            MaxPCU = MySession.Static.LocalHumanPlayer.Identity.GetMaxPCU();

            MyInput.Static.OnJoystickLastUsedChanged += OnJoystickLastUsedChanged;
            UpdateHelpTexts();

            if (block.Components.TryGet(out m_salvageComponent))
            {
                IsServiceAvailable = true;
            }
            if (block.Components.TryGet(out m_gridStorageEntityProxy))
            {
                // The grid list reloads whenever the storage reports its data as dirty.
                // OnScreenClosed removes this handler.
                m_gridStorageEntityProxy.OnGridDataDirty += InitializeData;
            }
        }

        /// <summary>
        /// Returns before the grids arrive; the list is filled later in OnRequestGridsResult.
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();

            if (m_salvageComponent == null)
                return;

            m_salvageComponent.RequestGrids(OnRequestGridsResult);
        }

        /// <summary>
        /// If the component reports that the block is not on a station grid, the service is marked
        /// unavailable and the existing list is left untouched. Otherwise each grid record becomes
        /// a row model, with IsSmallGrid set to the inverse of IsLargeGrid.
        /// </summary>
        private void OnRequestGridsResult(List<MyObjectBuilder_ServiceGridData> grids, bool isStationGrid)
        {
            if (!isStationGrid)
            {
                IsServiceAvailable = false;
                return;
            }

            List<MyServiceGridModel> modelGrids = new List<MyServiceGridModel>();
            foreach (MyObjectBuilder_ServiceGridData grid in grids)
            {
                MyServiceGridModel model = new MyServiceGridModel();
                model.GridEntityId = grid.GridEntityId;
                model.Name = grid.GridName;
                model.Owner = grid.Owner;
                model.IsLargeGrid = grid.IsLargeGrid;
                model.IsSmallGrid = !grid.IsLargeGrid;

                modelGrids.Add(model);
            }

            // Rows are ordered by name using string.CompareTo, so the list does not depend on the
            // order the component returned.
            modelGrids.SortNoAlloc((x, y) => x.Name.CompareTo(y.Name));

            // A new collection replaces the old one instead of being edited in place. SelectedGrid
            // is not cleared by this reload.
            Grids = new ObservableCollection<MyServiceGridModel>(modelGrids);
        }

        private void SetGenerateButtonTooltip()
        {
            if (IsGenerateEnabled)
            {
                GenerateButtonTooltip = MyTexts.GetString(MySpaceTexts.SalvageService_GenerateQuote_Enabled_Tooltip);
            }
            else
            {
                GenerateButtonTooltip = MyTexts.GetString(MySpaceTexts.SalvageService_GenerateQuote_Disabled_Tooltip);
            }
        }

        /// <summary>
        /// Generate is disabled before the request goes out, so a second click cannot send another
        /// request before the response arrives.
        /// </summary>
        private void OnGenerateQuote(object param)
        {
            if (SelectedGrid == null)
                return;

            // Storing the model, so we can remove it from the list if the offer is accepted
            m_quoteGrid = SelectedGrid;
            IsGenerateEnabled = false;
            m_salvageComponent.RequestQuote(OnQuoteResponse, SelectedGrid.GridEntityId);
        }

        private void OnQuoteResponse(MyObjectBuilder_SalvageServiceQuote quote)
        {
            // On a null or failed quote the stored grid is dropped and Generate is re-enabled, so
            // the player can retry with the same selection.
            if (quote == null || quote.Failed)
            {
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.SalvageService_Error), MyTexts.Get(MySpaceTexts.SalvageService_Error_Owner));
                m_quoteGrid = null;
                IsGenerateEnabled = true;
                return;
            }

            IsAcceptOfferEnabled = true;
            IsRejectOfferEnabled = true;

            // The reputation bonus is a fraction added to 1. For example, TotalOffered 1000 with
            // bonus 0.25 gives 1000 × 1.25 = 1250. The cast to long discards any fractional part.
            long totalOffered = (long)(quote.TotalOffered * (1.0f + quote.ReputationBonus));

            ActiveQuote = new MyServiceQuoteModel
            {
                GridName = quote.GridName,
                GridSize = quote.IsLargeGrid ? MyTexts.GetString(MyCommonTexts.DetailLargeGrid) : MyTexts.GetString(MyCommonTexts.DetailSmallGrid),
                TotalBlocks = quote.NumberOfBlocks,
                InventoryEmpty = quote.IsInventoryEmpty ? MyTexts.GetString(MyCommonTexts.Yes) : MyTexts.GetString(MyCommonTexts.No),
                ReputationBonus = $"{quote.ReputationBonus * 100f} %",
                TotalCost = MyBankingSystem.GetFormatedValue(totalOffered),
            };
            m_currentQuote = quote;

            string tooltip = MyTexts.GetString(MySpaceTexts.SalvageService_AcceptOffer_Tooltip);
            AcceptOfferTooltip = string.Format(tooltip, ActiveQuote.GridName, ActiveQuote.TotalCost);
            tooltip = MyTexts.GetString(MySpaceTexts.SalvageService_RejectOffer_Tooltip);
            RejectOfferTooltip = string.Format(tooltip, ActiveQuote.GridName);

            // Generate stays off while the quote is shown, and m_isQuoteReady keeps it off through
            // selection changes.
            IsGenerateEnabled = false;
            m_isQuoteReady = true;
        }

        /// <summary>
        /// Does nothing unless a quote is shown. If the quoted grid's inventories are not empty,
        /// the acceptance is sent only after the player answers YES in the warning dialog. Any
        /// other answer leaves the quote displayed.
        /// </summary>
        private void OnAcceptOffer(object param)
        {
            if (ActiveQuote == null || m_currentQuote == null)
                return;

            // We need to let the user know that they need to empty the inventories first
            if (!m_currentQuote.IsInventoryEmpty)
            {
                ShowMessageBoxYesNo(MyTexts.Get(MySpaceTexts.SalvageService_InventoryWarning_Title), MyTexts.Get(MySpaceTexts.SalvageService_InventoryWarning_Body), OnInventoryDialogResult);
                return;
            }              

            m_salvageComponent.RequestAcceptOffer(OnAcceptOfferResult, m_currentQuote);
        }

        private void OnInventoryDialogResult(MyGuiScreenMessageBox.ResultEnum result)
        {
            if (result == MyGuiScreenMessageBox.ResultEnum.YES)
            {
                m_salvageComponent.RequestAcceptOffer(OnAcceptOfferResult, m_currentQuote);
            }
        }

        /// <summary>
        /// On failure the quote is cleared and an error is shown, and the grid stays in the list.
        /// On success the quoted row is removed.
        /// </summary>
        private void OnAcceptOfferResult(bool completed)
        {
            if (!completed)
            {
                ResetQuote();
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.SalvageService_Error), MyTexts.Get(MySpaceTexts.SalvageService_Error_Detail));
                return;
            }

            // Grid is probably removed from server now so lets remove it locally as well                   
            Grids.Remove(m_quoteGrid);

            ResetQuote();
        }

        /// <summary>
        /// Rejecting is local only: no request is sent to the salvage component, and the screen
        /// just returns to the pre-quote state.
        /// </summary>
        private void OnRejectOffer(object param)
        {
            if (ActiveQuote == null)
                return;

            ResetQuote();
        }
        /// <summary>
        /// Returns every quote-related flag, field and tooltip to the state before a quote was
        /// requested. Generate is re-enabled only if a grid is still selected.
        /// </summary>
        private void ResetQuote()
        {
            IsAcceptOfferEnabled = false;
            IsRejectOfferEnabled = false;
            ActiveQuote = null;
            m_isQuoteReady = false;
            IsGenerateEnabled = SelectedGrid != null;
            m_currentQuote = null;
            m_quoteGrid = null;

            AcceptOfferTooltip = null;
            RejectOfferTooltip = null;
        }

        private void OnJoystickLastUsedChanged()
        {
            UpdateHelpTexts();
        }

        /// <summary>
        /// Gamepad hints are shown only when a joystick was the last input used; otherwise the
        /// strings are empty.
        /// </summary>
        private void UpdateHelpTexts()
        {
            if (MyInput.Static.IsJoystickLastUsed)
            {
                GenerateQuoteHelpText = MyTexts.GetString(MySpaceTexts.ServiceTerminal_Help_GenerateSalvageQuote);
                QuoteHelpText = MyTexts.GetString(MySpaceTexts.ServiceTerminal_Help_Quote);
                BackHelpText = MyTexts.GetString(MySpaceTexts.MarketWatchTab_Help_Back);
            }
            else
            {
                GenerateQuoteHelpText = string.Empty;
                QuoteHelpText = string.Empty;
                BackHelpText = string.Empty;
            }
         }

        /// <summary>
        /// Asks the salvage component to clear its callbacks and removes both event handlers added
        /// in the constructor, then lets the base class close.
        /// </summary>
        public override void OnScreenClosed()
        {
            m_salvageComponent?.ClearCallbacks();
            MyInput.Static.OnJoystickLastUsedChanged -= OnJoystickLastUsedChanged;
            if (m_gridStorageEntityProxy != null)
                m_gridStorageEntityProxy.OnGridDataDirty -= InitializeData;
            base.OnScreenClosed();
        }      
    }
}
