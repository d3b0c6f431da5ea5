/*
 * Drives a repair-service screen opened from a functional block: the constructor looks up the
 * block's repair component and grid storage proxy and hooks input and grid-data events.
 * InitializeData asks the component for grids, and the callback turns them into a name-sorted
 * Grids list. Choosing a grid owned by the local player enables quote generation. A returned quote
 * fills ActiveQuote and enables accept and reject. Accepting sends the stored raw quote back, and
 * every repair result ends in ResetQuote. OnScreenClosed must run to remove the event handlers
 * added in the constructor.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EmptyKeys.UserInterface.Input;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.GameSystems.BankingAndCurrency;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens.Models.ServicesTerminal;
using Sandbox.Game.World;
using Sandbox.ModAPI;
using VRage;
using VRage.Game.ModAPI.Ingame;
using VRage.Game.ObjectBuilders.Components;
using VRage.Input;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    /// <summary>
    /// Business logic of the Repair Service UI.
    /// All business logic should be here and not in the view!
    /// </summary>
    public class MyRepairServiceViewModel : MyViewModelBase
    {
        #region Data Context

        /// <summary>
        /// Replaced with a new collection on each refresh rather than edited in place, so the view
        /// gets one change notification per grid list.
        /// </summary>
        public ObservableCollection<MyServiceGridModel> Grids
        {
            get
            {
                return m_grids;
            }

            set
            {
                SetProperty(ref m_grids, value, "Grids");
            }
        }

        public MyServiceGridModel SelectedGrid
        {
            get
            {
                return m_selectedGrid;
            }

            set
            {
                SetProperty(ref m_selectedGrid, value, "SelectedGrid");
                // IsGenerateEnabled must be updated before the tooltip, because
                // SetGenerateButtonTooltip chooses its text by reading IsGenerateEnabled.
                IsGenerateEnabled = CanGenerateQuote();
                SetGenerateButtonTooltip();
            }
        }

        public MyServiceQuoteModel ActiveQuote
        {
            get
            {
                return m_activeQuote;
            }

            set
            {
                SetProperty(ref m_activeQuote, value, "ActiveQuote");
                // Quote panel visibility follows the quote itself, so ResetQuote hides the panel
                // just by clearing ActiveQuote.
                IsActiveQuoteVisible = value != null;
            }
        }

        public bool IsGenerateEnabled
        {
            get
            {
                return m_isGenerateEnabled;
            }

            set
            {
                SetProperty(ref m_isGenerateEnabled, value, "IsGenerateEnabled");
            }
        }

        public bool IsAcceptOfferEnabled
        {
            get
            {
                return m_isAcceptOfferEnabled;
            }

            set
            {
                SetProperty(ref m_isAcceptOfferEnabled, value, "IsAcceptOfferEnabled");
            }
        }

        public bool IsRejectOfferEnabled
        {
            get
            {
                return m_isRejectOfferEnabled;
            }

            set
            {
                SetProperty(ref m_isRejectOfferEnabled, value, "IsRejectOfferEnabled");
            }
        }

        public bool IsActiveQuoteVisible
        {
            get
            {
                return m_isActiveQuoteVisible;
            }

            set
            {
                SetProperty(ref m_isActiveQuoteVisible, value, "IsActiveQuoteVisible");
            }
        }

        public string GenerateButtonTooltip
        {
            get
            {
                return m_generateButtonTooltip;
            }

            set
            {
                SetProperty(ref m_generateButtonTooltip, value, "GenerateButtonTooltip");
            }
        }
      
        public string AcceptOfferTooltip
        {
            get
            {
                return m_acceptOfferTooltip; 
            }

            set
            {
                SetProperty(ref m_acceptOfferTooltip, value, "AcceptOfferTooltip");
            }
        }

        public string RejectOfferTooltip
        {
            get
            {
                return m_rejectOfferTooltip;
            }
      
            set
            {
                SetProperty(ref m_rejectOfferTooltip, value, "RejectOfferTooltip");
            }
        }

        public int AvailablePCU
        {
            get
            {
                return m_availablePCU;
            }

            set
            {
                SetProperty(ref m_availablePCU, value, "AvailablePCU");
            }
        }

        public int MaxPCU
        {
            get
            {
                return m_maxPCU;
            }

            set
            {
                SetProperty(ref m_maxPCU, value, "MaxPCU");
            }
        }
      
        public bool IsPCUInfoVisible
        {
            get
            {
                return m_isPCUInfoVisible;
            }
      
            set
            {
                SetProperty(ref m_isPCUInfoVisible, value, "IsPCUInfoVisible");
            }
        }

        /// <summary>
        /// Computed from the backing field, so it is always the inverse of IsPCUInfoVisible.
        /// </summary>
        public bool IsUnlimitedPCUVisible => !m_isPCUInfoVisible;

        public string BackHelpText
        {
            get
            {
                return m_backHelpText;
            }
      
            set
            {
                SetProperty(ref m_backHelpText, value, "BackHelpText");
            }
        }

        public string QuoteHelpText
        {
            get
            {
                return m_quoteHelpText;
            }
      
            set
            {
                SetProperty(ref m_quoteHelpText, value, "QuoteHelpText");
            }
        }

        public string GenerateQuoteHelpText
        {
            get { return m_generateQuoteHelpText; }

            set
            {
                SetProperty(ref m_generateQuoteHelpText, value, "GenerateQuoteHelpText");
            }
        }

        /// <summary>
        /// Set true only when the block has a repair component, and set false again if the grid
        /// request reports that the block is not on a station.
        /// </summary>
        public bool IsServiceAvailable
        {
            get
            {
                return m_isServiceAvailable;
            }
      
            set
            {
                SetProperty(ref m_isServiceAvailable, value, "IsServiceAvailable");
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command is bound in the constructor to a private handler that repeats its own guard
        /// checks before acting.
        /// </summary>
        public ICommand GenerateRepairQuote { get; set; }
        public ICommand AcceptOffer { get; set; }
        public ICommand RejectOffer { get; set; }

        #endregion

        private ObservableCollection<MyServiceGridModel> m_grids;
        private MyServiceGridModel m_selectedGrid;
        private MyServiceQuoteModel m_activeQuote;
        private bool m_isGenerateEnabled;
        private bool m_isAcceptOfferEnabled;
        private bool m_isRejectOfferEnabled;
        private bool m_isActiveQuoteVisible;
        /// <summary>
        /// True from the moment a quote arrives until ResetQuote; while set, CanGenerateQuote
        /// returns false, so only one quote can be pending.
        /// </summary>
        private bool m_isQuoteReady;
        private bool m_isPCUInfoVisible;
        private bool m_isServiceAvailable;
        private string m_generateButtonTooltip;
        private string m_acceptOfferTooltip;
        private string m_rejectOfferTooltip;
        private string m_backHelpText;
        private string m_generateQuoteHelpText;
        private string m_quoteHelpText;
        private int m_availablePCU;
        private int m_maxPCU;

        /// <summary>
        /// Stays null when the block has no repair component; InitializeData, OnGenerateRepairQuote
        /// and OnAcceptOffer each check for null before using it.
        /// </summary>
        private readonly IMyRepairServiceComponent m_repairComponent;
        private readonly IMyGridStorageProxy m_gridStorageEntityProxy;
        /// <summary>
        /// The quote exactly as the component returned it, kept so accepting can send it back
        /// unchanged; ActiveQuote holds only the formatted display copy.
        /// </summary>
        private MyObjectBuilder_ServiceQuoteData m_activeQuoteData;

        public MyRepairServiceViewModel(IMyFunctionalBlock block) : base(null)
        {
            GenerateRepairQuote = new RelayCommand(OnGenerateRepairQuote);
            AcceptOffer = new RelayCommand(OnAcceptOffer);
            RejectOffer = new RelayCommand(OnRejectOffer);

            // IsGenerateEnabled is still false at this point, so the disabled tooltip is shown
            // until a grid is selected.
            SetGenerateButtonTooltip();

            // PCU figures are shown only when block limits are on and the session has a positive
            // PCU total; otherwise the view shows the unlimited indicator instead.
            IsPCUInfoVisible = MySession.Static.BlockLimitsEnabled != VRage.Game.MyBlockLimitsEnabledEnum.NONE && MySession.Static.TotalPCU > 0;
            AvailablePCU = MySession.Static.LocalHumanPlayer.Identity.BlockLimits.PCU;
            MaxPCU = MySession.Static.LocalHumanPlayer.Identity.GetMaxPCU();

            // Removed in OnScreenClosed; without that, the input system would keep calling into
            // this view model after the screen is gone.
            MyInput.Static.OnJoystickLastUsedChanged += OnJoystickLastUsedChanged;
            UpdateHelpTexts();

            // If TryGet fails, the readonly field stays null and IsServiceAvailable keeps its
            // default of false.
            if (block.Components.TryGet(out m_repairComponent))
            {
                IsServiceAvailable = true;
            }

            if (block.Components.TryGet(out m_gridStorageEntityProxy))
            {
                // A grid-data change re-runs InitializeData, which requests the grids again and
                // rebuilds Grids.
                m_gridStorageEntityProxy.OnGridDataDirty += InitializeData;
            }
        }

        /// <summary>
        /// The grid request is asynchronous; results arrive later in OnRequestGridsResult.
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();

            if (m_repairComponent == null)
            {
                return;
            }

            m_repairComponent.RequestGrids(OnRequestGridsResult);
        }

        private void OnRequestGridsResult(List<MyObjectBuilder_ServiceGridData> grids, bool isStation)
        {
            // Off a station, the service is marked unavailable and the current Grids list is left
            // as it was.
            if (!isStation)
            {
                IsServiceAvailable = false;
                return;
            }

            var tmpList = new List<MyServiceGridModel>();
            foreach (var grid in grids)
            {
                // IsSmallGrid is derived as the inverse of IsLargeGrid, so exactly one of the two
                // flags is true for each model.
                var gridModel = new MyServiceGridModel
                {
                    GridEntityId = grid.GridEntityId,
                    Name = grid.GridName,
                    Owner = grid.Owner,
                    IsLargeGrid = grid.IsLargeGrid,
                    IsSmallGrid = !grid.IsLargeGrid,
                    OwnerIdentityId = grid.OwnerIdentityId
                };

                tmpList.Add(gridModel);
            }

            // Sorted in place on the temporary list before it is wrapped, so the view receives the
            // grids already ordered by name in a single assignment.
            tmpList.SortNoAlloc((x, y) => x.Name.CompareTo(y.Name));
            Grids = new ObservableCollection<MyServiceGridModel>(tmpList);
        }
        
        private void SetGenerateButtonTooltip()
        {
            if (IsGenerateEnabled)
            {
                GenerateButtonTooltip = VRage.MyTexts.GetString(MySpaceTexts.RepairService_GenerateRepairQuote_Enabled_Tooltip);
                return;
            }
      
            GenerateButtonTooltip = VRage.MyTexts.GetString(MySpaceTexts.RepairService_GenerateRepairQuote_Disabled_Tooltip);
        }

        /// <summary>
        /// The handler re-checks CanGenerateQuote itself, so it cannot request a quote while one is
        /// pending or for a grid the player does not own.
        /// </summary>
        private void OnGenerateRepairQuote(object param)
        {
            if (m_repairComponent == null || !CanGenerateQuote())
            {
                return;
            }

            // SelectedGrid is non-null here, because CanGenerateQuote requires it.
            m_repairComponent.RequestRepairQuote(SelectedGrid.GridEntityId, OnRequestRepairQuoteResult);
        }

        private void OnRequestRepairQuoteResult(MyObjectBuilder_ServiceQuoteData quote)
        {
            IsAcceptOfferEnabled = true;
            IsRejectOfferEnabled = true;

            m_activeQuoteData = quote;
            // ReputationBonus arrives as a fraction and is shown as a whole percent; for example,
            // 0.25 is multiplied to 25.0 and formatted as "25%".
            ActiveQuote = new MyServiceQuoteModel
            {
                GridName = quote.GridName,
                GridSize = quote.IsLargeGrid ? "Large" : "Small",
                TotalBlocks = quote.TotalBlocks,
                DamagedBlocks = quote.DamagedBlocks,
                ReputationBonus = string.Format("{0:F0}%", quote.ReputationBonus * 100.0f),
                TotalCost = MyBankingSystem.GetFormatedValue(quote.TotalCost, false)
            };

            var tooltipText = VRage.MyTexts.GetString(MySpaceTexts.RepairService_AcceptOffer_Tooltip);
            // The accept tooltip's format string receives the grid name and the already formatted
            // total cost.
            AcceptOfferTooltip = string.Format(tooltipText, ActiveQuote.GridName, ActiveQuote.TotalCost);
            RejectOfferTooltip = VRage.MyTexts.GetString(MySpaceTexts.RepairService_RejectOffer_Tooltip);

            // Generation stays off while the quote is pending; because m_isQuoteReady is set on
            // the next line, selecting another grid cannot re-enable it either.
            IsGenerateEnabled = false;

            m_isQuoteReady = true;
        }

        private void OnAcceptOffer(object param)
        {
            if (m_repairComponent == null || ActiveQuote == null || m_activeQuoteData == null)
            {
                return;
            }

            // Both answers wait for the reply, which resets the quote; OnRepairResult still
            // reads it.
            IsAcceptOfferEnabled = false;
            IsRejectOfferEnabled = false;
            m_repairComponent.RequestRepair(m_activeQuoteData, OnRepairResult);
        }

        /// <summary>
        /// Result values not listed in the switch show no message, but they still fall through to
        /// ResetQuote.
        /// </summary>
        private void OnRepairResult(RepairResult result)
        {
            switch (result)
            {
                case RepairResult.SUCCESS:
                    // The grid name and cost are read from ActiveQuote here, before ResetQuote
                    // clears it below.
                    ShowMessageBoxOk(MyTexts.GetString(MySpaceTexts.RepairService_RepairSuccess_Caption), string.Format(MyTexts.GetString(MySpaceTexts.RepairService_RepairSuccess_Text), ActiveQuote.GridName, ActiveQuote.TotalCost));
                    break;
        
                case RepairResult.ERROR_GRID_STATE_CHANGED:
                    ShowMessageBoxError(MyTexts.GetString(MyCommonTexts.Error), MyTexts.GetString(MySpaceTexts.RepairService_RepairFail_GridStateChanged));
                    break;

                case RepairResult.ERROR_NOT_ENOUGH_MONEY:
                    ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogNotEnoughFunds_Body));
                    break;

                case RepairResult.ERROR_NOT_ENOUGH_PCU:
                    ShowMessageBoxError(MyTexts.Get(MyCommonTexts.Error), MyTexts.Get(MySpaceTexts.RepairService_RepairFail_InsufficientPCU));
                    break;
            }

            // Every outcome clears the quote, so success or failure both return the screen to grid
            // selection.
            ResetQuote();
        }

        /// <summary>
        /// Rejecting is purely local: nothing is sent to the repair component, and the quote is
        /// simply discarded.
        /// </summary>
        private void OnRejectOffer(object param)
        {
            if (ActiveQuote == null)
            {
                return;
            }

            ResetQuote();
        }

        /// <summary>
        /// m_isQuoteReady and the raw data are cleared before CanGenerateQuote runs, so Generate
        /// can be re-enabled for the grid that is still selected.
        /// </summary>
        private void ResetQuote()
        {
            IsAcceptOfferEnabled = false;
            IsRejectOfferEnabled = false;
            AcceptOfferTooltip = null;
            RejectOfferTooltip = null;
            ActiveQuote = null;

            m_isQuoteReady = false;

            m_activeQuoteData = null;
            IsGenerateEnabled = CanGenerateQuote();
        }

        /// <summary>
        /// All three conditions must hold; for example, a selected grid whose OwnerIdentityId
        /// differs from the local player's ID returns false even when no quote is pending.
        /// </summary>
        private bool CanGenerateQuote()
        {
            return m_selectedGrid != null
                && m_selectedGrid.OwnerIdentityId == MySession.Static.LocalPlayerId
                && !m_isQuoteReady;
        }

        private void OnJoystickLastUsedChanged()
        {
            UpdateHelpTexts();
        }

        /// <summary>
        /// Help texts apply only to gamepad input; with other input, they are set to empty strings
        /// so the hints are blank.
        /// </summary>
        private void UpdateHelpTexts()
        {
            if (MyInput.Static.IsJoystickLastUsed)
            {
                GenerateQuoteHelpText = MyTexts.GetString(MySpaceTexts.ServiceTerminal_Help_GenerateQuote);
                QuoteHelpText = MyTexts.GetString(MySpaceTexts.ServiceTerminal_Help_Quote);
                BackHelpText = MyTexts.GetString(MySpaceTexts.MarketWatchTab_Help_Back);
                return;
            }

            GenerateQuoteHelpText = string.Empty;
            QuoteHelpText = string.Empty;
            BackHelpText = string.Empty;
        }

        /// <summary>
        /// Both handlers are detached before the base close logic runs; the grid proxy may be null
        /// when the block lacked one.
        /// </summary>
        public override void OnScreenClosed()
        {
            MyInput.Static.OnJoystickLastUsedChanged -= OnJoystickLastUsedChanged;

            if (m_gridStorageEntityProxy != null)
            {
                m_gridStorageEntityProxy.OnGridDataDirty -= InitializeData;
            }

            base.OnScreenClosed();
        }
  }
}
