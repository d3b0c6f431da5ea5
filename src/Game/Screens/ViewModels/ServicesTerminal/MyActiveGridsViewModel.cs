/*
 * Lists the grids in the terminal's designated area and lets the player store the selected one.
 * InitializeData calls RequestNearbyGrids, which asks the proxy for grid infos, rebuilds the base
 * class's m_dataItems as item models sorted by name, and republishes the paged view. Storing takes
 * three asynchronous steps: the proxy validates the selected entity, the player confirms in a
 * yes/no dialog, and TryStoreGridClient sends the request. The final outcome of that request comes
 * back through DepositRequestCallback, which RegisterClientCallbacks hooks and
 * UnregisterClientCallbacks removes. Validation results are bit flags, and each set error flag
 * gets its own error dialog.
 */
using EmptyKeys.UserInterface.Input;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.Localization;
using Sandbox.Game.World;
using Sandbox.Graphics.GUI;
using Sandbox.ModAPI;
using System.Text;
using VRage;
using VRage.Utils;

namespace Sandbox.Game.Screens.ViewModels.ServicesTerminal
{
    /// <summary>
    /// Active-grid panel built on the shared list, search and paging logic of
    /// MyGridStorageModelBase.
    /// </summary>
    public class MyActiveGridsViewModel : MyGridStorageModelBase
    {
        /// <summary>
        /// Backing field for the bindable command that starts a store request for the current
        /// selection.
        /// </summary>
        private ICommand m_depositCommand;
        public ICommand DepositCommand
        {
            get => m_depositCommand;
            set => SetProperty(ref m_depositCommand, value, nameof(DepositCommand));
        }

        public MyActiveGridsViewModel(MyGridStorageViewModel parent, IMyGridStorageProxy gridStorageEntityProxy) : base(gridStorageEntityProxy, parent)
        {
            // Paging is turned on here, so RefreshViewItems shows the list in pages of 20 items.
            DepositCommand = new RelayCommand(OnDeposit);
            IsPagingEnabled = true;
        }

        public void RequestNearbyGrids()
        {
            // The callback replaces the whole list each time it runs, so a repeated request shows
            // the latest area contents and no duplicates.
            m_gridStorageEntityProxy.GetGridsInDesignatedArea(list =>
            {
                m_dataItems.Clear();
                foreach (MyGridStorageItemInfo info in list)
                {
                    MyGridStorageItemModel gridItem = CreateModelFrom(info);
                    m_dataItems.Add(gridItem);
                }

                // Sorting before the refresh keeps each page alphabetical across page boundaries.
                m_dataItems.SortNoAlloc((x, y) => x.Name.CompareTo(y.Name));
                // With no argument, the refresh reuses the stored search text and clears the
                // current selection.
                RefreshViewItems();
            });
        }

        /// <summary>
        /// Copies the display fields from the info into a new row model and picks the large or
        /// small grid icon from GridType.
        /// </summary>
        MyGridStorageItemModel CreateModelFrom(MyGridStorageItemInfo gridInfo)
        {
            var itemModel = new MyGridStorageItemModel()
            {
                Icon = gridInfo.GridType == VRage.Game.MyCubeSize.Large ? m_iconL.Value : m_iconS.Value,
                Name = gridInfo.DisplayName,
                Blocks = gridInfo.BlockCount,
                PCU = gridInfo.PcuCount,

            };
            // An OwnerId of 0, or an identity the session cannot find, leaves Owner null, and the
            // name search then never matches on owner for that row.
            if (gridInfo.OwnerId != 0)
            {
                var ownerIdentity = MySession.Static.Players.TryGetIdentity(gridInfo.OwnerId);
                if (ownerIdentity != null)
                {
                    itemModel.Owner = ownerIdentity.DisplayPlatformName;
                }
            }

            // EntityId is what the validate and store calls later send back to the proxy.
            itemModel.EntityId = gridInfo.EntityId;
            return itemModel;
        }

        /// <summary>
        /// Does nothing when no row is selected.
        /// </summary>
        private void OnDeposit(object obj)
        {
            if (SelectedItem != null)
            {
                // Captured here because the dialog text is built from this model and the store
                // calls below use it too: the selection may change before the player answers.
                MyGridStorageItemModel model = SelectedItem;

                // The first callback argument is not used here; the decision rests only on the
                // result code.
                m_gridStorageEntityProxy.ValidateGridToStore(SelectedItem.EntityId, (id, result) =>
                {
                    // None means the grid passed validation and can be stored normally.
                    if (result == MyGridStorageRequestResult.None)
                    {
                        // The name, PCU and block count of the captured model fill the
                        // placeholders of the dialog body.
                        ShowMessageBoxYesNo(MyTexts.Get(MySpaceTexts.ServicesTerminal_StoreGridDialog_Header),
                            new StringBuilder(string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_StoreGridDialog_Body), model.Name, model.PCU, model.Blocks)),
                            reply =>
                            {
                                // Any answer other than YES drops the request without sending
                                // anything.
                                if (reply != MyGuiScreenMessageBox.ResultEnum.YES)
                                    return;

                                m_gridStorageEntityProxy.TryStoreGridClient(model.EntityId);
                                // Preventing from onetime double clicks, and giving it some time for the operation to finish
                                BigButtonEnabled = false;
                            });
                    }
                    else if(result == MyGridStorageRequestResult.OkDropInventory)
                    {
                        // OkDropInventory also lets the store go ahead, but it asks with a
                        // separate confirmation text about the grid's inventory.
                        ShowMessageBoxYesNo(MyTexts.Get(MySpaceTexts.ServicesTerminal_StoreGridDialog_DropInventory_Header),
                            new StringBuilder(string.Format(MyTexts.GetString(MySpaceTexts.ServicesTerminal_StoreGridDialog_DropInventory_Body), model.Name, model.PCU, model.Blocks)),
                            reply =>
                            {
                                if (reply != MyGuiScreenMessageBox.ResultEnum.YES)
                                    return;

                                m_gridStorageEntityProxy.TryStoreGridClient(model.EntityId);
                                // Preventing from onetime double clicks, and giving it some time for the operation to finish
                                BigButtonEnabled = false;
                            });
                    }
                    else if (!ShowValidationError(result))
                    {
                        MyLog.Default.WriteToLogAndAssert("Store-grid request validation had failed, result code: " + result.ToString());
                        ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Body));
                    }
                });
            }
        }

        public override void InitializeData()
        {
            // Loading the active-grid panel means fetching the grids in the area again.
            RequestNearbyGrids();
        }

        /// <summary>
        /// Handles the outcome of a store request; None means success and needs no message, and any
        /// other code is logged and shown as a generic issue.
        /// </summary>
        private void OnDepFinished(MyGridStorageRequestResult res)
        {
            if (res != MyGridStorageRequestResult.None)
            {
                MyLog.Default.WriteToLogAndAssert("Grid retrieval order had successfully failed, result code: " + res.ToString());
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGenericIssue_Body));
            }
        }

        public override void RegisterClientCallbacks()
        {
            // The base subscriptions are added first, and the deposit callback comes after them.
            base.RegisterClientCallbacks();
            m_gridStorageEntityProxy.DepositRequestCallback += OnDepFinished;
        }

        protected override void UnregisterClientCallbacks()
        {
            base.UnregisterClientCallbacks();
            m_gridStorageEntityProxy.DepositRequestCallback -= OnDepFinished;
        }

        /// <summary>
        /// Each flag is tested on its own, so a result with several error bits opens one dialog for
        /// each of those bits. ErrorGridMissing shows nothing but still returns true, which keeps
        /// the caller from showing the generic dialog.
        /// </summary>
        private bool ShowValidationError(MyGridStorageRequestResult result)
        {
            bool ret = false;
            if ((result & MyGridStorageRequestResult.ErrorOwner) != 0)
            {
                ret = true;
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogUnable_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogOwnershipIssue_Body));
            }
            if ((result & MyGridStorageRequestResult.ErrorGridMissing) != 0)
            {
                ret = true;
            }
            if ((result & MyGridStorageRequestResult.ErrorInventoryLimits) != 0)
            {
                ret = true;
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogUnable_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogGridsLimitIssue_Body));
            }
            if ((result & MyGridStorageRequestResult.ErrorBlockLimits) != 0)
            {
                ret = true;
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogUnable_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogBlockLimitsStoreIssue_Body));
            }
            if ((result & MyGridStorageRequestResult.ErrorFunctionalLinkedGrids) != 0)
            {
                ret = true;
                ShowMessageBoxError(MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogError_Header), MyTexts.Get(MySpaceTexts.ServicesTerminal_DialogLinkedGridsIssue_Body));
            }
            return ret;
        }
    }
}
