/*
 * Gives access to grid storage: validating and storing grids, listing grids in the designated area
 * or in storage, retrieval orders with expediting and deploying, ownership, deletion and
 * auto-deploy. Most queries return nothing and answer through a callback argument. Completion and
 * change notices go through the settable Action properties, which ClearCallbacks resets.
 */
using System;
using System.Collections.Generic;
using VRage.Game.ObjectBuilders.ComponentSystem;
using VRageMath;
using LimitResult = Sandbox.Game.World.MySession.LimitResult;
using VRage.Game.ModAPI;

namespace Sandbox.Game.EntityComponents.Interfaces
{
    public interface IMyGridStorageProxy
    {
        MatrixD GetWorldMatrix();
        bool PrecisePlacementMode { get; }
        /// <summary>
        /// The validation result arrives through the callback together with the entity id it refers
        /// to.
        /// </summary>
        void ValidateGridToStore(long entityId, Action<long, Sandbox.ModAPI.MyGridStorageRequestResult> resultCallback);
        void TryStoreGridClient(long entityId);
        Action<Sandbox.ModAPI.MyGridStorageRequestResult> DepositRequestCallback { get; set; }
        Action<Sandbox.ModAPI.MyGridStorageRequestResult> RetrievalRequestCallback { get; set; }
        Action<System.Guid, Sandbox.ModAPI.MyGridStorageRequestResult> OnGridDeleted { get; set; }
        Action OnGridDataDirty { get; set; }
        Action OnOrderDataDirty { get; set; }
        /// <summary>
        /// Completion entry points for deposit and retrieval requests; callerEndpointId may be
        /// null.
        /// </summary>
        void OnGridStorageDepositRequestFinished(Sandbox.ModAPI.MyGridStorageRequestResult res, ulong? callerEndpointId);
        void OnGridStorageRetrievalRequestFinished(Sandbox.ModAPI.MyGridStorageRequestResult res, ulong? callerEndpointId);
        void GetGridsInDesignatedArea(Action<List<Sandbox.ModAPI.MyGridStorageItemInfo>> clientCallback);
        void GetStoredGrids(Action<List<Sandbox.ModAPI.MyGridStorageItemInfo>> clientCallback);
        /// <summary>
        /// The retrieval check reports the grid id, a request result, a session limit result and a
        /// list of strings.
        /// </summary>
        void ValidateRetrieval(Guid id, Action<System.Guid, Sandbox.ModAPI.MyGridStorageRequestResult, LimitResult, List<string>> resultCallback);
        void TryRetrieveGrid(Guid id, bool delayed);
        void SetOwnershipKind(Guid id, Sandbox.ModAPI.MyStoredGridOwnershipKind kind, Action<Guid, Sandbox.ModAPI.MyGridStorageRequestResult> resultCallback);
        void DeleteGrid(Guid id);
        void GetOrders(Action<List<Sandbox.ModAPI.MyGridRetrievalOrder>> resultCallback);
        void CancelCurrentClientOrder();
        /// <summary>
        /// The callback receives two flags describing the expedite outcome.
        /// </summary>
        void ExpediteCurrentClientOrder(Action<bool, bool> resultCallback);
        void ConfirmDeploy(Action<long> terminalMismatchCallback);
        long GetExpeditePrice(Sandbox.ModAPI.MyGridRetrievalOrder order);
        Vector3D? GetSuggestedSpawnPosition();
        void SetAutoDeploySwitch(bool value);
        void GetAutoDeployState(Action<bool> resultCallback);
        bool IsOperational();
        void NotifyOrderDataDirty();
        void ClearCallbacks();
    }
}
