/*
 * Places an NPC prefab for a contract and removes it again based on where the contract owners are.
 * Update polls every 5/3 seconds: it spawns when any owner's controlled entity is within view
 * distance and the pirate PCU budget allows it, and it despawns once every owner is past a 10%
 * larger radius. Spawn puts the prefab on a planet surface or at a free spot outside natural
 * gravity, then records grid ids in an async callback. It also subscribes to inventory and
 * physical-connection events, which request claim timers for all grids. A ClaimTimerStarted event
 * for any contract grid sets m_claimTimerStarted, which stops despawning and by default keeps the
 * grids at cleanup.
 */
using System;
using System.Collections.Generic;
using Sandbox.Definitions;
using Sandbox.Engine.Utils;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Planet;
using Sandbox.Game.GameSystems;
using Sandbox.Game.World;
using VRage;
using VRage.Game;
using VRage.Game.Entity;
using VRage.Game.ModAPI;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Library.Utils;
using VRage.ObjectBuilders;
using VRage.Utils;
using VRageMath;

namespace Sandbox.Game.Contracts
{
	public abstract class MyContractWithSpawnableGrid : MyContract
	{
		/// <summary>
		/// Despawn radius is the view distance times 1.1, while spawn uses the bare view distance,
		/// so an owner near the edge does not flip spawn and despawn each check. With ViewDistance
		/// 15000, spawn happens within 15000 m plus the entity half-extent and despawn beyond 16500
		/// m plus it.
		/// </summary>
		protected const float DESPAWN_DISTANCE_MULTIPLIER = 1.1f;

		/// <summary>
		/// Filled only in the spawn completion callback with grids that were live in the scene, and
		/// emptied in Despawn.
		/// </summary>
		protected readonly List<long> m_gridEntityIds = new List<long>();
		/// <summary>
		/// Set before the async spawn finishes so Update cannot start a second spawn; reset to
		/// false on every spawn failure path and in Despawn.
		/// </summary>
		protected bool m_spawned;
		/// <summary>
		/// True between Spawn and its completion callback; while set, Update neither spawns nor
		/// despawns.
		/// </summary>
		protected bool m_spawnInProgress;
		protected bool m_claimTimerStarted;
		/// <summary>
		/// About 1.667 seconds between distance checks.
		/// </summary>
		private static readonly MyTimeSpan UPDATE_INTERVAL = MyTimeSpan.FromSeconds(5.0 / 3.0);
		/// <summary>
		/// Zero ticks means unset: the first Update only records the time and returns.
		/// </summary>
		private MyTimeSpan m_lastProcessedTime;
		/// <summary>
		/// Becomes true once any owner has been seen with a controlled entity. After that, an
		/// absent owner counts as out of range; before it, absence keeps the grids.
		/// </summary>
		private bool m_ownerVerifiedOnline;

		/// <summary>
		/// Subscribed inventory events for claim timer tracking.
		/// </summary>
		protected List<MyInventory> m_subscribedInventories;

		/// <summary>
		/// Subscribed grid connection events for claim timer tracking.
		/// </summary>
		protected List<MyCubeGrid> m_subscribedGridsForConnection;
		/// <summary>
		/// Buffer reused by OnGridConnectionChanged, cleared before each GetConnectedGrids call.
		/// </summary>
		private readonly List<MyCubeGrid> m_connectedGridsCache = new List<MyCubeGrid>();

		/// <summary>
		/// Gets the spawn position for the contract grids.
		/// </summary>
		protected abstract Vector3D GetSpawnPosition();

		/// <summary>
		/// Gets the prefab name to spawn.
		/// </summary>
		protected abstract string GetPrefabName();

		/// <summary>
		/// Called when grids are spawned, subclasses can perform additional setup.
		/// </summary>
		protected abstract void OnGridSpawned(List<MyCubeGrid> spawnedGrids);

		/// <summary>
		/// Gets the color overlay to apply to the spawned grids, or null for no color override.
		/// </summary>
		protected abstract Vector3? GetSpawnColor();

		/// <summary>
		/// Whether this contract spawns on planet surface rather than in space.
		/// </summary>
		protected virtual bool IsPlanetarySpawn => false;

		/// <summary>
		/// The planet entity ID for planetary spawns.
		/// </summary>
		protected virtual long SpawnPlanetEntityId => 0;

		/// <summary>
		/// The spawn group subtype ID for planetary installation settings.
		/// </summary>
		protected virtual string SpawnGroupSubtypeId => null;

		/// <summary>
		/// Founder of StartFaction, or 0 when the faction is not found.
		/// </summary>
		protected virtual long GetSpawnOwner()
		{
			var faction = MySession.Static.Factions.TryGetFactionById(StartFaction);
			return faction?.FounderId ?? 0;
		}

		/// <summary>
		/// Determines whether to despawn grids when cleaning up (e.g., when contract is completed or abandoned).
		/// Returns true if grids should be removed on cleanup, false if they should remain for player ownership.
		/// </summary>
		protected virtual bool ShouldDespawnOnCleanup()
		{
			// By default grids are removed at cleanup only if no claim timer ever started; claimed
			// grids stay in the world.
			return !m_claimTimerStarted;
		}

		public override void BeforeStart()
		{
			base.BeforeStart();

			// Re-attaches event handlers for an active contract whose grids already exist, and
			// rebuilds m_claimTimerStarted from the claim system.
			if (State == MyContractStateEnum.Active && m_spawned && m_gridEntityIds.Count > 0)
			{
				var claimSystem = MySession.Static.NPCGridClaimSystem;
				if (claimSystem != null)
				{
					foreach (var gridEntityId in m_gridEntityIds)
					{
						// Any contract grid that already has an elapsed-frame count means the
						// claim timer has started.
						if (claimSystem.GetFramesElapsed(gridEntityId).HasValue)
						{
							m_claimTimerStarted = true;
							break;
						}
					}
					// Inventory and attachment watching is only needed while no claim has started.
					if (!m_claimTimerStarted)
					{
						SubscribeToGridInventories();
						SubscribeToGridAttachments();
					}
					claimSystem.ClaimTimerStarted += OnClaimTimerStarted;
				}
			}
		}

		/// <summary>
		/// The claim system raises this for any grid, so ids not in m_gridEntityIds are ignored.
		/// The first matching event starts timers at frame 0 for the other contract grids that lack
		/// one, so all grids of a multi-grid prefab get claimed together.
		/// </summary>
		private void OnClaimTimerStarted(long gridEntityId)
		{
			if (m_claimTimerStarted)
				return;

			if (!m_gridEntityIds.Contains(gridEntityId))
				return;

			m_claimTimerStarted = true;

			var claimSystem = MySession.Static.NPCGridClaimSystem;
			if (claimSystem == null)
				return;

			foreach (var otherId in m_gridEntityIds)
			{
				if (otherId != gridEntityId && !claimSystem.GetFramesElapsed(otherId).HasValue)
				{
					claimSystem.RequestSetFramesElapsed(otherId, 0);
				}
			}
		}

		protected override void Activate_Internal(MyTimeSpan timeOfActivation)
		{
			base.Activate_Internal(timeOfActivation);

			var claimSystem = MySession.Static.NPCGridClaimSystem;
			if (claimSystem != null)
			{
				claimSystem.ClaimTimerStarted += OnClaimTimerStarted;
			}
		}

		protected override bool NeedsUpdate_Internal()
		{
			// Keeps polling for spawn and despawn until a claim starts; after that it defers to
			// the base rule.
			return !m_claimTimerStarted || base.NeedsUpdate_Internal();
		}


		public override void Update(MyTimeSpan currentTime)
		{
			base.Update(currentTime);

			if (m_lastProcessedTime.Ticks == 0)
			{
				m_lastProcessedTime = currentTime;
				return;
			}

			// Skips work until UPDATE_INTERVAL has passed since the last processed check.
			if (currentTime - m_lastProcessedTime < UPDATE_INTERVAL)
				return;

			m_lastProcessedTime = currentTime;

			// With no owners, playerInRange stays false and nothing spawns.
			if (!m_spawned && !m_spawnInProgress)
			{
				bool playerInRange = false;
				foreach (var identityId in Owners)
				{
					if (CheckDistanceForSpawn(identityId))
					{
						playerInRange = true;
						break;
					}
				}

				// Spawns only if the pirate PCU limit covers the prefab's PCU, which is computed
				// once and cached.
				if (playerInRange && MySession.Static.NPCBlockLimits.Pirate.PCU >= GetSpawnPcuCost())
				{
					Spawn();
				}
			}
			else if (!m_claimTimerStarted && !m_spawnInProgress)
			{
				// Starts true, so a contract with no owners despawns its grids on the next check.
				bool allPlayersOutOfRange = true;
				foreach (var identityId in Owners)
				{
					if (!CheckDistanceForDespawn(identityId))
					{
						allPlayersOutOfRange = false;
						break;
					}
				}

				if (allPlayersOutOfRange)
				{
					Despawn();
				}
			}
		}

		protected virtual void Spawn()
		{
			// Both flags are raised first, and each failure path below lowers them so a later
			// Update can retry.
			m_spawned = true;
			m_spawnInProgress = true;

			Vector3D position;
			Vector3 forward;
			Vector3 up;

			if (IsPlanetarySpawn)
			{
				MyPlanet planet = MyEntities.GetEntityById(SpawnPlanetEntityId) as MyPlanet;
				if (planet == null)
				{
					m_spawned = false;
					m_spawnInProgress = false;
					return;
				}

				// The target point is projected onto the planet surface before placement.
				Vector3D surfacePos = planet.GetClosestSurfacePointGlobal(GetSpawnPosition());

				// Look up spawn group installation settings
				PlanetaryInstallationSettings installationSettings = default;
				// Installation settings stay default when there is no spawn group id or its
				// definition is not found.
				if (SpawnGroupSubtypeId != null)
				{
					MyDefinitionId spawnGroupDefId = new MyDefinitionId(typeof(MyObjectBuilder_SpawnGroupDefinition), SpawnGroupSubtypeId);
					if (MyDefinitionManager.Static.TryGetDefinition(spawnGroupDefId, out MySpawnGroupDefinition spawnGroupDef))
					{
						installationSettings = spawnGroupDef.PlanetaryInstallationSettings;
					}
				}

				MatrixD matrix = MatrixD.Identity;
				var bbox = MyPlanetSurfacePlacement.ComputePrefabBoundingBox(GetPrefabName());
				// Falls back to a plain surface matrix when the prefab's bounding box cannot be
				// computed or the placement search fails.
				if (!bbox.HasValue || !MyPlanetSurfacePlacement.TryGetPlacementMatrix(planet, surfacePos, bbox.Value, installationSettings, out matrix, LogFeedback))
				{
					matrix = planet.GetSurfacePlacementMatrix(surfacePos);
				}

				forward = (Vector3)matrix.Forward;
				up = (Vector3)matrix.Up;
				position = matrix.Translation;
			}
			else
			{
				// Space spawns get a random forward direction with any perpendicular up vector.
				forward = VRageMath.Vector3.Normalize(MyUtils.GetRandomVector3());
				up = Vector3.CalculatePerpendicularVector(forward);
				position = FindGravityFreePosition(GetSpawnPosition());
			}

			Vector3? spawnColor = GetSpawnColor();

			var spawnProperties = new MySpawnPrefabProperties
			{
				Position = position,
				Forward = forward,
				Up = up,
				PrefabName = GetPrefabName(),
				Color = spawnColor ?? Vector3.One,
				OwnerId = GetSpawnOwner(),
				SpawningOptions = SpawningOptions.SpawnRandomCargo |
					SpawningOptions.SetAuthorship |
					SpawningOptions.UseOnlyWorldMatrix |
					SpawningOptions.SetNPCGridClaim,
				UpdateSync = true
			};

			// ReplaceColor is added only with an explicit color; otherwise the Vector3.One color
			// is passed without it.
			if (spawnColor != null)
			{
				spawnProperties.SpawningOptions |= SpawningOptions.ReplaceColor;
			}

			MyPrefabManager.Static.SpawnPrefabInternal(spawnProperties, onCompleted: () =>
			{
				// Cleared on every completion, so despawn checks can resume even after a failed
				// spawn.
				m_spawnInProgress = false;

				// An empty result resets m_spawned, so the next Update may try again.
				if (spawnProperties.ResultList == null || spawnProperties.ResultList.Count == 0)
				{
					m_spawned = false;
					return;
				}

				var spawnedGrids = new List<MyCubeGrid>();
				foreach (var entity in spawnProperties.ResultList)
				{
					var grid = entity as MyCubeGrid;
					// Keeps only grids that are still open and in the scene; other results are
					// dropped.
					if (grid != null && !grid.Closed && !grid.MarkedForClose && grid.InScene)
					{
						m_gridEntityIds.Add(grid.EntityId);
						spawnedGrids.Add(grid);
					}
				}

				if (spawnedGrids.Count == 0)
				{
					m_spawned = false;
					return;
				}

				// The subclass hook runs before event subscription, with only the kept grids.
				OnGridSpawned(spawnedGrids);
				SubscribeToGridInventories();
				SubscribeToGridAttachments();
			});
		}

		/// <summary>
		/// Checks if a player is within spawn distance of the contract grid.
		/// </summary>
		protected bool CheckDistanceForSpawn(long identityId)
		{
			// Owners without a player or without a controlled entity never count as in range.
			if (!MySession.Static.Players.TryGetPlayerId(identityId, out var playerId))
				return false;

			var player = MySession.Static.Players.GetPlayerById(playerId);
			if (player?.Controller?.ControlledEntity == null)
				return false;

			var entity = player.Controller.ControlledEntity as MyEntity;
			// Radius is view distance plus the half-diagonal of the entity's world AABB; with
			// ViewDistance 10000 and half extents (3,4,0), the radius is 10005. Squared lengths
			// are compared, so no square root is taken.
			double checkDistance = MySession.Static.Settings.ViewDistance + entity.PositionComp.WorldAABB.HalfExtents.Length();

			return (GetSpawnPosition() - entity.PositionComp.WorldAABB.Center).LengthSquared() <= checkDistance * checkDistance;
		}

		/// <summary>
		/// Checks if a player is outside despawn distance of the contract grid.
		/// </summary>
		protected bool CheckDistanceForDespawn(long identityId)
		{
			// When the owner's position is unknown, the result depends on whether any owner has
			// been seen online.
			if (!MySession.Static.Players.TryGetPlayerId(identityId, out var playerId))
				return m_ownerVerifiedOnline;

			var player = MySession.Static.Players.GetPlayerById(playerId);
			if (player?.Controller?.ControlledEntity == null)
				return m_ownerVerifiedOnline;

			m_ownerVerifiedOnline = true;

			var entity = player.Controller.ControlledEntity as MyEntity;
			double checkDistance = MySession.Static.Settings.ViewDistance * DESPAWN_DISTANCE_MULTIPLIER + entity.PositionComp.WorldAABB.HalfExtents.Length();

			return (GetSpawnPosition() - entity.PositionComp.WorldAABB.Center).LengthSquared() > checkDistance * checkDistance;
		}

		/// <summary>
		/// Finds a free position outside natural gravity near the given position.
		/// </summary>
		protected Vector3D FindGravityFreePosition(Vector3D initialPosition)
		{
			// Searches up to 500 m from the start point for a spot outside natural gravity.
			Vector3D gravityFreePosition = MyGravityProviderSystem.FindPositionOutsideNaturalGravity(initialPosition, 500d);
			if (gravityFreePosition != initialPosition)
			{
				// If the point had to move, it is also shifted a random 0 to 1000 m sideways,
				// perpendicular to that move.
				Vector3D randomDir = Vector3D.Normalize(gravityFreePosition - initialPosition);
				Vector3D perpendicular = MyUtils.GetRandomPerpendicularVector(ref randomDir);
				gravityFreePosition += perpendicular * MyUtils.GetRandomFloat(0, 1000f);
			}
			// Asks for a free spot of radius 100 m near the point and keeps the point itself if
			// none is found.
			return MyEntities.FindFreePlaceCustom(gravityFreePosition, 100f) ?? gravityFreePosition;
		}

		/// <summary>
		/// Despawns the contract grids.
		/// </summary>
		protected virtual void Despawn()
		{
			// Handlers are removed before the grids close, and the id list is emptied so a later
			// Spawn starts fresh.
			UnsubscribeFromInventories();
			UnsubscribeFromAttachments();
			foreach (var gridEntityId in m_gridEntityIds)
			{
				var grid = MyEntities.GetEntityById(gridEntityId) as MyCubeGrid;
				if (grid != null && !grid.MarkedForClose)
				{
					grid.Close();
				}
			}
			m_gridEntityIds.Clear();
			m_spawned = false;
		}

		/// <summary>
		/// Subscribes to inventory changed events for all blocks with inventories on all contract grids.
		/// </summary>
		protected void SubscribeToGridInventories()
		{
			if (m_gridEntityIds.Count == 0)
				return;

			// Gathers every inventory of every functional block on the live contract grids.
			if (m_subscribedInventories == null)
				m_subscribedInventories = new List<MyInventory>();
			else
				m_subscribedInventories.Clear();

			foreach (var gridEntityId in m_gridEntityIds)
			{
				var grid = MyEntities.GetEntityById(gridEntityId) as MyCubeGrid;
				if (grid == null || grid.MarkedForClose)
					continue;

				foreach (var block in grid.GetBlocks())
				{
					if (block.FatBlock == null)
						continue;

					for (int i = 0; i < block.FatBlock.InventoryCount; i++)
					{
						var inventory = block.FatBlock.GetInventory(i);
						if (inventory != null)
						{
							inventory.ContentsChanged += OnInventoryContentsChanged;
							m_subscribedInventories.Add(inventory);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unsubscribes from all subscribed inventory events.
		/// </summary>
		protected void UnsubscribeFromInventories()
		{
			if (m_subscribedInventories == null)
				return;

			foreach (var inventory in m_subscribedInventories)
			{
				inventory.ContentsChanged -= OnInventoryContentsChanged;
			}

			// Null marks "not subscribed"; the subscribe methods recreate the list.
			m_subscribedInventories = null;
		}

		/// <summary>
		/// Subscribes to grid connection changed events for all contract grids.
		/// </summary>
		protected void SubscribeToGridAttachments()
		{
			if (m_gridEntityIds.Count == 0)
				return;

			if (m_subscribedGridsForConnection == null)
				m_subscribedGridsForConnection = new List<MyCubeGrid>();
			else
				m_subscribedGridsForConnection.Clear();

			foreach (var gridEntityId in m_gridEntityIds)
			{
				var grid = MyEntities.GetEntityById(gridEntityId) as MyCubeGrid;
				if (grid == null || grid.MarkedForClose)
					continue;

				grid.OnConnectionChangeCompleted += OnGridConnectionChanged;
				m_subscribedGridsForConnection.Add(grid);
			}
		}

		private void OnGridConnectionChanged(MyCubeGrid grid, GridLinkTypeEnum linkType)
		{
			if (m_claimTimerStarted)
				return;

			// Only physical links count; other link types are ignored.
			if (linkType != GridLinkTypeEnum.Physical)
				return;

			m_connectedGridsCache.Clear();
			grid.GetConnectedGrids(GridLinkTypeEnum.Physical, m_connectedGridsCache);

			// Skips the grid itself and other contract grids, and triggers on the first attached
			// grid that is player owned.
			foreach (var connectedGrid in m_connectedGridsCache)
			{
				if (connectedGrid == grid)
					continue;

				if (m_gridEntityIds.Contains(connectedGrid.EntityId))
					continue;

				if (IsPlayerOwned(connectedGrid))
				{
					StartClaimTimerFromAttachment();
					return;
				}
			}
		}

		private bool IsPlayerOwned(MyCubeGrid grid)
		{
			// True when the grid's first big owner maps to a player id.
			return grid.BigOwners.Count > 0 && MySession.Static.Players.TryGetPlayerId(grid.BigOwners[0], out _);
		}

		private void StartClaimTimerFromAttachment()
		{
			var claimSystem = MySession.Static.NPCGridClaimSystem;
			if (claimSystem != null && m_gridEntityIds.Count > 0)
			{
				foreach (var gridEntityId in m_gridEntityIds)
				{
					claimSystem.RequestSetFramesElapsed(gridEntityId, 0);
				}
			}

			// Unhooks connection events after the first trigger so later changes do not request
			// again.
			UnsubscribeFromAttachments();
		}

		/// <summary>
		/// Unsubscribes from all subscribed grid connection events.
		/// </summary>
		protected void UnsubscribeFromAttachments()
		{
			if (m_subscribedGridsForConnection != null)
			{
				foreach (var grid in m_subscribedGridsForConnection)
				{
					grid.OnConnectionChangeCompleted -= OnGridConnectionChanged;
				}
				m_subscribedGridsForConnection = null;
			}
		}

		/// <summary>
		/// Called when the contents of an inventory on a contract grid change.
		/// </summary>
		private void OnInventoryContentsChanged(MyInventoryBase inventory)
		{
			// The first content change requests claim timers for all contract grids and then
			// unhooks every inventory, so this runs at most once per subscription.
			if (m_claimTimerStarted)
				return;

			var claimSystem = MySession.Static.NPCGridClaimSystem;
			if (claimSystem != null && m_gridEntityIds.Count > 0)
			{
				foreach (var gridEntityId in m_gridEntityIds)
				{
					claimSystem.RequestSetFramesElapsed(gridEntityId, 0);
				}
			}

			UnsubscribeFromInventories();
		}

		protected override void CleanUp_Internal()
		{
			// Detaches from the claim system and both event sets before grids may be closed.
			var claimSystem = MySession.Static.NPCGridClaimSystem;
			if (claimSystem != null)
			{
				claimSystem.ClaimTimerStarted -= OnClaimTimerStarted;
			}

			UnsubscribeFromInventories();
			UnsubscribeFromAttachments();
			// Grids are closed only if a spawn happened and ShouldDespawnOnCleanup allows it;
			// otherwise they remain.
			if (m_spawned && ShouldDespawnOnCleanup())
			{
				foreach (var gridEntityId in m_gridEntityIds)
				{
					var grid = MyEntities.GetEntityById(gridEntityId) as MyCubeGrid;
					if (grid != null && !grid.MarkedForClose)
					{
						grid.Close();
					}
				}
			}
			State = MyContractStateEnum.Cleanup;
		}

		/// <summary>
		/// Shuffles a list in place using Fisher-Yates algorithm.
		/// </summary>
		protected static void ShuffleInPlace<T>(List<T> list)
		{
			// Walks from the last index down, swapping each element with a random index from 0 to
			// i.
			for (int i = list.Count - 1; i > 0; i--)
			{
				int j = MyRandom.Instance.Next(0, i + 1);
				var temp = list[i];
				list[i] = list[j];
				list[j] = temp;
			}
		}

		/// <summary>
		/// Calculates the PCU cost of a prefab without spawning it.
		/// </summary>
		protected static int CalculatePrefabPcu(string prefabName)
		{
			// Empty names, missing prefabs and block types without a definition all add 0 PCU.
			if (string.IsNullOrEmpty(prefabName))
				return 0;

			var prefabDef = MyDefinitionManager.Static.GetPrefabDefinition(prefabName);
			if (prefabDef?.CubeGrids == null)
				return 0;

			int totalPcu = 0;

			foreach (var cubeGrid in prefabDef.CubeGrids)
			{
				foreach (var block in cubeGrid.CubeBlocks)
				{
					var defId = block.GetId();
					if (MyDefinitionManager.Static.TryGetCubeBlockDefinition(defId, out var blockDef))
					{
						totalPcu += blockDef.PCU;
					}
				}
			}

			// The prefab definition is unloaded once its blocks have been summed.
			prefabDef.Unload();
			return totalPcu;
		}

		/// <summary>
		/// Gets the PCU cost for this contract spawn. Override to use a different source for PCU calculation.
		/// </summary>
		protected virtual int CalculateSpawnPcuCost()
		{
			return CalculatePrefabPcu(GetPrefabName());
		}

		/// <summary>
		/// -1 means not computed; any result of 0 or more is cached for the life of the contract.
		/// </summary>
		private int m_cachedSpawnPcu = -1;

		private int GetSpawnPcuCost()
		{
			if (m_cachedSpawnPcu >= 0)
				return m_cachedSpawnPcu;
			m_cachedSpawnPcu = CalculateSpawnPcuCost();
			return m_cachedSpawnPcu;
		}

		private static void LogFeedback(MyLogSeverity level, string msg)
		{
			MyLog.Default.Log(level, msg);
		}
	}
}
