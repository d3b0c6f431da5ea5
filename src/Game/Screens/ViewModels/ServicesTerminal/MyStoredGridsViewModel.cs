/*
 * Lists the grids held by a grid-storage entity and lets the local player retrieve, delete, or
 * switch the sharing kind of one. InitializeData asks the storage proxy for the stored grids; its
 * callback rebuilds m_dataItems, sorts them by name, and refreshes the visible page. A change of
 * an item's ownership index sends SetOwnershipKind through the proxy. Retrieval is validated
 * first, then confirmed by the player, then requested, and the final result arrives through
 * OnPullFinished. That handler is attached in RegisterClientCallbacks and must be detached again
 * in UnregisterClientCallbacks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using EmptyKeys.UserInterface.Input;
using Sandbox.Definitions;
using Sandbox.Engine.Utils;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.Gui;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens.Models.ServicesTerminal;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using Sandbox.ModAPI;
using VRage;
using VRage.Game;
using VRage.Game.ModAPI;
using VRage.ObjectBuilders;
using VRage.Serialization;
using VRage.Utils;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    public class MyStoredGridsViewModel : MyGridStorageModelBase
    {
        private ICommand m_pullCommand;
        public ICommand PullCommand
        {
            get { return m_pullCommand; }
            set { SetProperty(ref m_pullCommand, value); }
        }

        /// <summary>
        /// Forwards the selected item's delete command, or gives null when nothing is selected.
        /// SelectedItemChanged announces changes to it, because the value follows SelectedItem.
        /// </summary>
        public ICommand DeleteGridCommand => SelectedItem?.DeleteCommand;

        /// <summary>
        /// Read only in SelectedItemChanged. Setting it raises no notification and leaves
        /// BigButtonEnabled alone until the selection changes.
        /// </summary>
        public bool RetrievalOrdersLimitReached { get; set; }

        public ICommand SwitchShareCommand { get; set; }

        public MyStoredGridsViewModel(MyGridStorageViewModel parent, IMyGridStorageProxy gridStorageEntityProxy)
           : base(gridStorageEntityProxy, parent)
        {
            PullCommand = new RelayCommand(OnPull);
            SwitchShareCommand = new RelayCommand(OnSwitchShareCommand);

            // Turns on the paging that RefreshViewItems in the base class applies to m_dataItems.
            IsPagingEnabled = true;
        }

        private void OnSwitchShareCommand(object obj)
        {
            // Only grids owned by the local player can switch kind, and only while the view is
            // active.
            if (IsActive && SelectedItem != null && SelectedItem.OwnershipChangeAllowed)
            {
                // Toggles between the two indexes: 0 becomes 1, and any non-zero index becomes 0.
                // The handler attached in RequestStoredGrids then sends the matching ownership
                // kind.
                SelectedItem.SelectedOwnershipKindIndex =
                    SelectedItem.SelectedOwnershipKindIndex != 0 ? SelectedItem.SelectedOwnershipKindIndex = 0 : SelectedItem.SelectedOwnershipKindIndex = 1;
            }
        }

        /// <summary>
        /// The request is asynchronous. The whole list is rebuilt inside the callback whenever the
        /// proxy delivers it.
        /// </summary>
        public void RequestStoredGrids()
        {
            m_gridStorageEntityProxy.GetStoredGrids(list =>
            {
                // Clearing first keeps a repeated request from adding every grid twice.
                m_dataItems.Clear();
                var localIdentity = MySession.Static.LocalHumanPlayer.Identity;
                foreach (var item in list)
                {
                    // The owner may be unknown locally. The lookup then gives null, and the Owner
                    // text is empty.
                    var ownerIdentity = MySession.Static.Players.TryGetIdentity(item.OwnerId);
                    var model = new MyGridStorageItemModel
                    {
                        Icon = item.GridType == MyGridType.Large ? m_iconL.Value : m_iconS.Value,
                        Name = item.DisplayName,
                        Blocks = item.BlockCount,
                        PCU = item.PcuCount,
                        Owner = ownerIdentity?.DisplayPlatformName ?? string.Empty,
                        Id = item.Id
                    };
                    model.OwnershipKinds = new ObservableCollection<OwnershipKindItemModel>();
                    // Adds one choice per MyStoredGridOwnershipKind value, in enum order. The
                    // choice equal to the grid's stored kind becomes selected.
                    foreach (var v in Enum.GetValues(typeof(MyStoredGridOwnershipKind)))
                    {
                        var kind = new OwnershipKindItemModel()
                        {
                            OwnershipKind = (MyStoredGridOwnershipKind)v,
                            Label = v.ToString()
                        };
                        model.OwnershipKinds.Add(kind);
                        if(kind.OwnershipKind == item.OwnershipKind)
                        {
                            model.SelectedOwnershipKind = kind;
                        }
                    }
                    // Only the grid's owner may change sharing. Other players with a known owner
                    // get a tooltip naming that owner, and an unknown owner gives neither.
                    if (item.OwnerId == localIdentity.IdentityId)
                    {
                        model.OwnershipChangeAllowed = true;
                    }
                    else if (ownerIdentity != null)
                    {
                        model.OwnershipTooltip = string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_GridStorage_ShareControlDisabled), ownerIdentity.DisplayName);
                    }
                    // Index 1 stands for Identity and 0 for Faction, the same mapping
                    // Model_PropertyChanged uses when sending changes.
                    if(item.OwnershipKind == MyStoredGridOwnershipKind.Identity)
                    {
                        model.SelectedOwnershipKindIndex = 1;
                    }

                    // The handler is attached only after the initial index is set, so building the
                    // list sends no SetOwnershipKind requests.
                    model.PropertyChanged += Model_PropertyChanged;

                    // Each row gets its own delete command. OnDelete receives the row as its
                    // parameter and falls back to SelectedItem.
                    model.DeleteCommand = new RelayCommand(OnDelete);
                    m_dataItems.Add(model);
                }

                // Sorts in place by display name with the culture-aware string.CompareTo.
                m_dataItems.SortNoAlloc((x, y) => x.Name.CompareTo(y.Name));

                RefreshViewItems();
            });
        }

        protected override void SelectedItemChanged(MyGridStorageItemModel val)
        {
            // Retrieval is possible only with a selection and while the retrieval order limit is
            // not reached.
            BigButtonEnabled = (val != null) && !RetrievalOrdersLimitReached;
            RaisePropertyChanged(nameof(DeleteGridCommand));
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to the ownership index are acted on. Every other property change on a
            // row is ignored.
            if(e.PropertyName == nameof(MyGridStorageItemModel.SelectedOwnershipKindIndex))
            {
                MyGridStorageItemModel model = (MyGridStorageItemModel)sender;
                // Indexes other than 0 and 1 send nothing.
                switch(model.SelectedOwnershipKindIndex)
                {
                    case 1:
                        m_gridStorageEntityProxy.SetOwnershipKind(model.Id, MyStoredGridOwnershipKind.Identity, ChangeOwnershipKindCallback);
                        break;
                    case 0:
                        m_gridStorageEntityProxy.SetOwnershipKind(model.Id, MyStoredGridOwnershipKind.Faction, ChangeOwnershipKindCallback);
                        break;
                }
            }
        }

        /// <summary>
        /// The proxy's answer is not acted on. The row keeps the index the player chose.
        /// </summary>
        private void ChangeOwnershipKindCallback(Guid guid, MyGridStorageRequestResult result)
        {
        }

        private void OnPull(object obj)
        {
            if (!IsActive)
            {
                return;
            }

            if (SelectedItem != null)
            {
                // The selection is captured, so the dialog and the callbacks still refer to this
                // grid if the selection changes meanwhile.
                var item = SelectedItem;
                // Validation runs before any confirmation. The callback gives the grid id, a
                // result, the limit that failed and any block type names involved.
                m_gridStorageEntityProxy.ValidateRetrieval(item.Id, (id, result, limits, list) =>
                {
                    if (result == MyGridStorageRequestResult.Success)
                    {
                        ShowMessageBoxYesNo(MyTexts.Get(MySpaceTexts.ServicesTerminal_RetrieveGridDialog_Header), new StringBuilder(string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_RetrieveGridDialog_Body), item.Name)), reply =>
                        {
                            if (reply != MyGuiScreenMessageBox.ResultEnum.YES)
                            {
                                return;
                            }
                            // Sends the actual retrieval. The final outcome comes back through
                            // OnPullFinished.
                            m_gridStorageEntityProxy.TryRetrieveGrid(id, true);

                            // Keeps the player from sending a second retrieval. The button is
                            // enabled again by SelectedItemChanged when the selection changes.
                            BigButtonEnabled = false;
                        });
                    }
                    else
                    {
                        ShowValidationError(result, item, limits, list);
                    }
                });
            }
        }

        /// <summary>
        /// The result is a set of flags, and each known flag shows its own error box. For example,
        /// InsufficientPCU together with SpawnSpotOccupied shows two boxes.
        /// </summary>
        private void ShowValidationError(MyGridStorageRequestResult result, MyGridStorageItemModel item, MySession.LimitResult limitResult, List<string> list)
        {
            bool anyResultKnown = false;
            if ((result & MyGridStorageRequestResult.InsufficientPCU) != 0)
            {
                anyResultKnown = true;
                // When item is null, as it is from OnPullFinished, the PCU count is formatted as
                // empty text.
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogInsufficientPCU_Header), new StringBuilder(string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_DialogInsufficientPCU_Body), item?.PCU)));
            }
            if ((result & MyGridStorageRequestResult.SpawnSpotOccupied) != 0)
            {
                anyResultKnown = true;
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogSpawnSpotIsOccupied_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogSpawnSpotIsOccupied_Body));
            }
            if ((result & MyGridStorageRequestResult.CannotSpawnBlocksLimits) != 0)
            {
                anyResultKnown = true;
                // The failing limit chooses the message. Only the block type limit lists names
                // from list, each on its own line.
                if (limitResult == MySession.LimitResult.BlockTypeLimit)
                {
                    StringBuilder blockTypeNames = new StringBuilder();
                    if (list != null)
                        foreach (string blockTypeName in list)
                        {
                            blockTypeNames.AppendLine();
                            blockTypeNames.Append(blockTypeName);
                        }

                    StringBuilder message = new StringBuilder(string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_DialogBlockLimitsReached_Body), blockTypeNames));
                    ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimitsReached_Header), message);
                }
                else if (limitResult == MySession.LimitResult.MaxBlocksPerPlayer)
                {
                    ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimitsReached_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimits_MaxBlocksPerPlayer_Body));
                }
                else if (limitResult == MySession.LimitResult.MaxGridSize)
                {
                    ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimitsReached_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimits_MaxGridSize_Body));
                }
                else if (limitResult == MySession.LimitResult.NoFaction)
                {
                    ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimitsReached_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimits_NoFaction_Body));
                }
                else
                {
                    // This resets the flag even when an earlier check set it. For example,
                    // InsufficientPCU together with CannotSpawnBlocksLimits and a Passed limit
                    // shows the PCU box and also the generic box below.
                    anyResultKnown = false;
                }

            }
            if (!anyResultKnown)
            {
                // Logs and asserts, then shows a generic error, for any result that produced no
                // specific message.
                MyLog.Default.WriteToLogAndAssert("Retrieve-grid request validation had failed, result code: " + result.ToString());
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Body));
            }
        }


        private void OnDelete(object model)
        {
            if (!IsActive)
            {
                return;
            }

            // A non-row parameter, including null, falls back to the current selection.
            MyGridStorageItemModel deleteModel = model as MyGridStorageItemModel;
            if (deleteModel == null)
                deleteModel = SelectedItem;
            if (deleteModel != null)
            {
                string text = string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_StoreGridDeletion_Body), deleteModel.Name);
                ShowMessageBoxYesNo(MyTexts.GetString(MySpaceTexts.ServicesTerminal_DialogWarning_Header), text, reply =>
                {
                    if (reply != MyGuiScreenMessageBox.ResultEnum.YES)
                    {
                        return;
                    }
                    // Sends only the delete request. The list here is not rebuilt.
                    m_gridStorageEntityProxy.DeleteGrid(deleteModel.Id);
                }
                );
            }
        }

        public override void InitializeData()
        {
            // Every initialization asks again for the full list of stored grids.
            RequestStoredGrids();
        }

        private void OnPullFinished(MyGridStorageRequestResult res)
        {
            // Only failures are reported. With no item and a Passed limit, CannotSpawnBlocksLimits
            // alone ends in the generic message.
            if (res != MyGridStorageRequestResult.Success)
            {
                ShowValidationError(res, null, MySession.LimitResult.Passed, null);
            }
        }

        public override void RegisterClientCallbacks()
        {
            base.RegisterClientCallbacks();
            // Attached here and detached in UnregisterClientCallbacks. Otherwise each registration
            // would add another OnPullFinished handler to the proxy.
            m_gridStorageEntityProxy.RetrievalRequestCallback += OnPullFinished;
        }

        protected override void UnregisterClientCallbacks()
        {
            base.UnregisterClientCallbacks();
            m_gridStorageEntityProxy.RetrievalRequestCallback -= OnPullFinished;
        }
    }
}
