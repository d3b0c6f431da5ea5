// Stand-in for the game's grid storage service as one terminal sees it (its server side is not
// rebuilt): the stored grids and the retrieval orders in memory; each answer comes at once.
using System;
using System.Collections.Generic;
using System.Linq;
using Sandbox.Game.Entities;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.World;
using Sandbox.ModAPI;
using VRageMath;
using LimitResult = Sandbox.Game.World.MySession.LimitResult;

namespace Sandbox.Game.EntityComponents
{
	public class MyGridStorageProxy : MyTerminalServiceComponent, IMyGridStorageProxy
	{
		private const double SPAWN_DISTANCE = 50;

		private readonly List<MyGridStorageItemInfo> m_storedInfos = new List<MyGridStorageItemInfo>();
		private readonly Dictionary<Guid, MyCubeGrid> m_storedGrids = new Dictionary<Guid, MyCubeGrid>();
		private readonly List<MyGridRetrievalOrder> m_orders = new List<MyGridRetrievalOrder>();
		private bool m_autoDeploy;
		private long m_lastUpdateMs;

		public MyGridStorageProxy(MyCubeBlock block) : base(block)
		{
			m_lastUpdateMs = (long)MySession.Static.ElapsedGameTime.TotalMilliseconds;
			MySession.Static.OnUpdate += UpdateOrders;
		}

		public bool PrecisePlacementMode { get; set; }
		public Action<MyGridStorageRequestResult> DepositRequestCallback { get; set; }
		public Action<MyGridStorageRequestResult> RetrievalRequestCallback { get; set; }
		public Action<Guid, MyGridStorageRequestResult> OnGridDeleted { get; set; }
		public Action OnGridDataDirty { get; set; }
		public Action OnOrderDataDirty { get; set; }

		public MatrixD GetWorldMatrix()
		{
			return m_block.WorldMatrix;
		}

		public void ValidateGridToStore(long entityId, Action<long, MyGridStorageRequestResult> resultCallback)
		{
			resultCallback(entityId, ValidateGridToStore(entityId, out MyCubeGrid grid));
		}

		/// <summary>
		/// A grid near the terminal that the player owns can be stored while the player's stored
		/// grids are fewer than the session allows.
		/// </summary>
		private MyGridStorageRequestResult ValidateGridToStore(long entityId, out MyCubeGrid grid)
		{
			grid = GetGridInArea(entityId);
			if (grid == null)
				return MyGridStorageRequestResult.ErrorGridMissing;
			long ownerId = grid.OwnerId;
			var result = MyGridStorageRequestResult.None;
			if (ownerId != MySession.Static.LocalPlayerId)
				result |= MyGridStorageRequestResult.ErrorOwner;
			if (m_storedInfos.Count(info => info.OwnerId == ownerId) >= MySession.Static.Settings.GridStorageMaxPerPlayer)
				result |= MyGridStorageRequestResult.ErrorInventoryLimits;
			return result;
		}

		public void TryStoreGridClient(long entityId)
		{
			MyGridStorageRequestResult result = ValidateGridToStore(entityId, out MyCubeGrid grid);
			if (result == MyGridStorageRequestResult.None)
			{
				MyEntities.Remove(grid);
				MyGridStorageItemInfo info = CreateInfo(grid);
				info.Id = Guid.NewGuid();
				info.OwnershipKind = MyStoredGridOwnershipKind.Identity;
				m_storedInfos.Add(info);
				m_storedGrids[info.Id] = grid;
			}
			OnGridStorageDepositRequestFinished(result, null);
			if (result == MyGridStorageRequestResult.None)
				OnGridDataDirty?.Invoke();
		}

		public void OnGridStorageDepositRequestFinished(MyGridStorageRequestResult res, ulong? callerEndpointId)
		{
			DepositRequestCallback?.Invoke(res);
		}

		public void OnGridStorageRetrievalRequestFinished(MyGridStorageRequestResult res, ulong? callerEndpointId)
		{
			RetrievalRequestCallback?.Invoke(res);
		}

		public void GetGridsInDesignatedArea(Action<List<MyGridStorageItemInfo>> clientCallback)
		{
			clientCallback(GetGridsInArea().ConvertAll(CreateInfo));
		}

		public void GetStoredGrids(Action<List<MyGridStorageItemInfo>> clientCallback)
		{
			clientCallback(new List<MyGridStorageItemInfo>(m_storedInfos));
		}

		public void ValidateRetrieval(Guid id, Action<Guid, MyGridStorageRequestResult, LimitResult, List<string>> resultCallback)
		{
			MyGridStorageRequestResult result = m_storedGrids.ContainsKey(id) ? MyGridStorageRequestResult.Success : MyGridStorageRequestResult.ErrorGridMissing;
			resultCallback(id, result, LimitResult.Passed, null);
		}

		/// <summary>
		/// A delayed retrieval becomes an order that takes a second a block, times the session's
		/// multiplier; without a delay the grid is deployed at once.
		/// </summary>
		public void TryRetrieveGrid(Guid id, bool delayed)
		{
			if (!m_storedGrids.TryGetValue(id, out MyCubeGrid grid))
			{
				OnGridStorageRetrievalRequestFinished(MyGridStorageRequestResult.ErrorGridMissing, null);
				return;
			}
			long countdownMs = (long)(grid.Blocks.Count * 1000 * MySession.Static.Settings.GridStorageRetrievalTimeMultiplier);
			OnGridStorageRetrievalRequestFinished(MyGridStorageRequestResult.Success, null);
			if (!delayed || countdownMs <= 0)
			{
				Deploy(id);
				return;
			}
			m_orders.Add(new MyGridRetrievalOrder { GridId = id, DisplayName = grid.DisplayName, CountdownMs = countdownMs });
			NotifyOrderDataDirty();
		}

		public void SetOwnershipKind(Guid id, MyStoredGridOwnershipKind kind, Action<Guid, MyGridStorageRequestResult> resultCallback)
		{
			MyGridStorageItemInfo info = m_storedInfos.Find(i => i.Id == id);
			if (info == null)
			{
				resultCallback(id, MyGridStorageRequestResult.ErrorGridMissing);
				return;
			}
			info.OwnershipKind = kind;
			resultCallback(id, MyGridStorageRequestResult.None);
			OnGridDataDirty?.Invoke();
		}

		public void DeleteGrid(Guid id)
		{
			bool removed = RemoveFromStore(id);
			OnGridDeleted?.Invoke(id, removed ? MyGridStorageRequestResult.None : MyGridStorageRequestResult.ErrorGridMissing);
			OnGridDataDirty?.Invoke();
			NotifyOrderDataDirty();
		}

		public void GetOrders(Action<List<MyGridRetrievalOrder>> resultCallback)
		{
			resultCallback(m_orders.ConvertAll(order => order.Clone()));
		}

		public void CancelCurrentClientOrder()
		{
			if (m_orders.Count == 0)
				return;
			m_orders.RemoveAt(0);
			NotifyOrderDataDirty();
		}

		/// <summary>
		/// The order arrives at once when the player pays the expedite price; the callback says
		/// (success, insufficient funds).
		/// </summary>
		public void ExpediteCurrentClientOrder(Action<bool, bool> resultCallback)
		{
			MyGridRetrievalOrder order = m_orders.FirstOrDefault();
			if (order == null)
			{
				resultCallback(false, false);
				return;
			}
			long price = GetExpeditePrice(order);
			MyIdentity identity = MySession.Static.LocalHumanPlayer.Identity;
			if (identity.Balance < price)
			{
				resultCallback(false, true);
				return;
			}
			identity.Balance -= price;
			order.CreditsPaid = price;
			order.CountdownMs = 0;
			resultCallback(true, false);
			OnOrderArrived(order);
		}

		/// <summary>
		/// Refused (the callback gets no terminal) while there is no order or it has not arrived.
		/// </summary>
		public void ConfirmDeploy(Action<long> terminalMismatchCallback)
		{
			MyGridRetrievalOrder order = m_orders.FirstOrDefault();
			if (order == null || order.CountdownMs > 0)
			{
				terminalMismatchCallback(0);
				return;
			}
			Deploy(order.GridId);
		}

		/// <summary>
		/// A credit for each second left, times the session's expedite factor, rounded up.
		/// </summary>
		public long GetExpeditePrice(MyGridRetrievalOrder order)
		{
			return (long)Math.Ceiling(order.CountdownMs / 1000.0 * MySession.Static.Settings.GridStorageExpediteFactor);
		}

		public Vector3D? GetSuggestedSpawnPosition()
		{
			MatrixD matrix = GetWorldMatrix();
			return matrix.Translation + matrix.Forward * SPAWN_DISTANCE;
		}

		public void SetAutoDeploySwitch(bool value)
		{
			m_autoDeploy = value;
		}

		public void GetAutoDeployState(Action<bool> resultCallback)
		{
			resultCallback(m_autoDeploy);
		}

		/// <summary>
		/// The terminal works while its block is in the world.
		/// </summary>
		public bool IsOperational()
		{
			return MyEntities.TryGetEntityById(m_block.EntityId, out _);
		}

		public void NotifyOrderDataDirty()
		{
			OnOrderDataDirty?.Invoke();
		}

		public void ClearCallbacks()
		{
			DepositRequestCallback = null;
			RetrievalRequestCallback = null;
			OnGridDeleted = null;
			OnGridDataDirty = null;
			OnOrderDataDirty = null;
		}

		private static MyGridStorageItemInfo CreateInfo(MyCubeGrid grid)
		{
			return new MyGridStorageItemInfo
			{
				EntityId = grid.EntityId,
				DisplayName = grid.DisplayName,
				GridType = grid.GridSizeEnum,
				BlockCount = grid.Blocks.Count,
				PcuCount = grid.BlocksPCU,
				OwnerId = grid.OwnerId
			};
		}

		/// <summary>
		/// Each frame the orders count down by the game time that passed.
		/// </summary>
		private void UpdateOrders()
		{
			long nowMs = (long)MySession.Static.ElapsedGameTime.TotalMilliseconds;
			long elapsedMs = nowMs - m_lastUpdateMs;
			m_lastUpdateMs = nowMs;
			foreach (MyGridRetrievalOrder order in m_orders.ToArray())
			{
				if (order.CountdownMs <= 0)
					continue;
				order.CountdownMs -= elapsedMs;
				if (order.CountdownMs <= 0)
					OnOrderArrived(order);
			}
		}

		/// <summary>
		/// An arrived order deploys by itself while auto-deploy is on; otherwise the terminal is told
		/// that it waits for the player.
		/// </summary>
		private void OnOrderArrived(MyGridRetrievalOrder order)
		{
			if (m_autoDeploy)
				Deploy(order.GridId);
			else
				NotifyOrderDataDirty();
		}

		/// <summary>
		/// The grid leaves the store and its orders, and returns to the world at the spawn position.
		/// </summary>
		private void Deploy(Guid id)
		{
			MyCubeGrid grid = m_storedGrids[id];
			RemoveFromStore(id);
			MatrixD matrix = grid.WorldMatrix;
			matrix.Translation = GetSuggestedSpawnPosition().Value;
			grid.WorldMatrix = matrix;
			MyEntities.Add(grid);
			OnGridDataDirty?.Invoke();
			NotifyOrderDataDirty();
		}

		private bool RemoveFromStore(Guid id)
		{
			m_orders.RemoveAll(order => order.GridId == id);
			m_storedInfos.RemoveAll(info => info.Id == id);
			return m_storedGrids.Remove(id);
		}
	}
}
