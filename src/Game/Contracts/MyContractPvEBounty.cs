/*
 * Runs a bounty contract that spawns a hostile spawn group at a target position, watches the
 * spawned grids' AI control blocks and power, and finishes once the targets count as defeated.
 * Init restores saved state and reads timing and reputation values from the type definition.
 * Activate_Internal picks the reward modifier and spawn group. Spawn starts one prefab spawn per
 * group entry, and each spawn's callback counts down until OnAllPrefabsSpawned subscribes to the
 * new grids. Block and grid events then feed CheckForDefeat, which can finish the contract at most
 * once, while Update keeps moving a GPS mark near the target for every owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Sandbox.Definitions;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.Entities.Cube;
using Sandbox.Game.Entities.EnvironmentItems;
using Sandbox.Game.Entities.Inventory;
using Sandbox.Game.EntityComponents;
using Sandbox.Game.GameSystems;
using Sandbox.Game.Multiplayer;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.World;
using Sandbox.Game.World.Generator;
using Sandbox.ModAPI;
using VRage;
using VRage.Collections;
using VRage.Game;
using VRage.Game.Components;
using VRage.Game.Entity;
using VRage.Game.Entity.UseObject;
using VRage.Game.Localization;
using VRage.Game.ModAPI;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.ModAPI;
using VRage.Library.Utils;
using VRage.Network;
using VRage.ObjectBuilders;
using VRageMath;
using VRageRender;

namespace Sandbox.Game.Contracts
{
    [StaticEventOwner]
	[MyContractDescriptor(typeof(MyObjectBuilder_PvEBountyContract))]
	public class MyContractPvEBounty : MyContractWithSpawnableGrid, IMyContractPvEBounty
	{
		/// <summary>
		/// AI control blocks found on target grids that have IsWorkingChanged and OnClosing
		/// handlers attached; UnsubscribeFromAiBlocks detaches the handlers through this set.
		/// </summary>
		private readonly HashSet<MyFunctionalBlock> m_AIBlocks = new HashSet<MyFunctionalBlock>();

		/// <summary>
		/// Grids whose power and closing events are subscribed: grids holding an AI block, or every
		/// target grid in power-only fallback. CheckForDefeat reads an empty set as defeat.
		/// </summary>
		private readonly HashSet<MyCubeGrid> m_gridsWithAI = new HashSet<MyCubeGrid>();

		/// <summary>
		/// Scratch list used only in BeforeStart, cleared before and after use.
		/// </summary>
		private readonly List<MyCubeGrid> m_tempList = new List<MyCubeGrid>();

		/// <summary>
		/// Subset of m_AIBlocks whose IsWorking was true when last seen.
		/// </summary>
		private readonly HashSet<MyFunctionalBlock> m_workingAIBlocks = new HashSet<MyFunctionalBlock>();

		private MyDefinitionId TargetPrefab { get; set; }

		private MyTimeSpan TimerNextRemark { get; set; }

		/// <summary>
		/// CheckForDefeat does nothing until this is set. It is set when a working AI block or a
		/// powered grid has been seen, so targets that have not yet been observed as active are not
		/// counted as killed.
		/// </summary>
		private bool m_defeatCheckArmed;

		/// <summary>
		/// Set when no AI block exists on any target grid; defeat then depends only on grid power.
		/// </summary>
		private bool m_powerOnlyFallback;

		private MyTimeSpan m_remarkPeriod;

		private float m_remarkVariance;

		private int m_reputationLossForTarget;

		/// <summary>
		/// Saved with the contract; while false the contract keeps updating and its grids are
		/// despawned on cleanup.
		/// </summary>
		private bool m_targetKilled;

		/// <summary>
		/// Random factor chosen at activation; zero or less means none has been chosen yet.
		/// </summary>
		private float m_rewardModifier;
		/// <summary>
		/// Not saved, so it is null after load until the first remark in Update. While it is null,
		/// CreateGPS returns null and Mark sends nothing.
		/// </summary>
		private Vector3D? MarkPosition { get; set; }

		/// <summary>
		/// Sum of the physical-link mass of the spawned grids, computed once in OnAllPrefabsSpawned
		/// and saved.
		/// </summary>
		private float m_totalGridMass;
		/// <summary>
		/// Reward multiplier of the chosen spawn-group entry, 1 until an entry is picked.
		/// </summary>
		private float m_prefabRewardMultiplier = 1f;

		/// <summary>
		/// Prefab spawn callbacks still outstanding for the current Spawn call.
		/// </summary>
		private int m_pendingSpawns;
		/// <summary>
		/// Not saved, so Update recomputes the target position and distance once after each load.
		/// </summary>
		private bool m_targetPositionValidated;
		public long TargetFactionId { get; private set; }

		public Vector3D TargetPosition { get; private set; }

		public double TargetDistance { get; private set; }

		MyDefinitionId IMyContractPvEBounty.TargetSpawnGroup => TargetPrefab;

		protected override Vector3D GetSpawnPosition() => TargetPosition;

		/// <summary>
		/// Restores every field that GetObjectBuilder writes. Definition values are read fresh each
		/// time because they are not saved.
		/// </summary>
		public override void Init(MyObjectBuilder_Contract ob)
		{
			base.Init(ob);
			if (ob is MyObjectBuilder_PvEBountyContract myObjectBuilder_PvEBountyContract)
			{
				TargetFactionId = myObjectBuilder_PvEBountyContract.TargetFactionId;
				TimerNextRemark = new MyTimeSpan(myObjectBuilder_PvEBountyContract.TimerNextRemark);
				TargetPrefab = myObjectBuilder_PvEBountyContract.TargetPrefab;
				TargetPosition = myObjectBuilder_PvEBountyContract.TargetPosition;
				m_targetKilled = myObjectBuilder_PvEBountyContract.TargetKilled;
				// Cleared before refilling so a repeated Init does not duplicate target ids.
				m_gridEntityIds.Clear();
				if (myObjectBuilder_PvEBountyContract.Targets != null && myObjectBuilder_PvEBountyContract.Targets.Count > 0)
				{
					m_gridEntityIds.AddRange((IEnumerable<long>)myObjectBuilder_PvEBountyContract.Targets);
				}
				// Spawned state is derived from whether any target ids were saved, not stored
				// separately.
				m_spawned = m_gridEntityIds.Count > 0;
				m_claimTimerStarted = myObjectBuilder_PvEBountyContract.ClaimTimerStarted;
				m_rewardModifier = myObjectBuilder_PvEBountyContract.RewardModifier;
				m_totalGridMass = myObjectBuilder_PvEBountyContract.TotalGridMass;
				m_prefabRewardMultiplier = myObjectBuilder_PvEBountyContract.PrefabRewardMultiplier;
				TargetDistance = myObjectBuilder_PvEBountyContract.TargetDistance;
			}
			if (GetDefinition() is MyContractTypePvEBountyDefinition myContractTypePvEBountyDefinition)
			{
				m_remarkPeriod = MyTimeSpan.FromSeconds(myContractTypePvEBountyDefinition.RemarkPeriodInS);
				m_remarkVariance = myContractTypePvEBountyDefinition.RemarkVariance;
				m_reputationLossForTarget = myContractTypePvEBountyDefinition.ReputationLossForTarget;
			}
		}

		/// <summary>
		/// After loading an active, spawned contract, reattaches handlers to target grids that
		/// still exist, skipping ids that no longer resolve to a grid. It arms the defeat check if
		/// a working AI block is found, and switches to power-only tracking if no AI block exists
		/// at all.
		/// </summary>
		public override void BeforeStart()
		{
			base.BeforeStart();
			if (base.State == MyContractStateEnum.Active && m_spawned)
			{
				m_tempList.Clear();
				foreach (long gridEntityId in m_gridEntityIds)
				{
					if (MyEntities.GetEntityById(gridEntityId) is MyCubeGrid myCubeGrid)
					{
						SubscribeToAiBlocks(myCubeGrid);
						m_tempList.Add(myCubeGrid);
					}
				}
				if (m_workingAIBlocks.Count > 0)
				{
					m_defeatCheckArmed = true;
				}
				if (m_AIBlocks.Count == 0 && m_tempList.Count > 0)
				{
					CheckForPowerOnlyFallback(m_tempList);
				}
				m_tempList.Clear();
			}
		}

		/// <summary>
		/// Only the first prefab's subtype is returned; null when the group is missing or has no
		/// prefabs.
		/// </summary>
		protected override string GetPrefabName()
		{
			MySpawnGroupDefinition spawnGroupDefinition = MyDefinitionManager.Static.GetSpawnGroupDefinition(TargetPrefab);
			if (spawnGroupDefinition?.Prefabs == null || spawnGroupDefinition.Prefabs.Count == 0)
			{
				return null;
			}
			return spawnGroupDefinition.Prefabs[0].SubtypeId;
		}

		/// <summary>
		/// Sums the PCU of all prefabs in the group. For example, prefabs of 300 and 450 PCU give
		/// 750. Returns 0 when the group or its prefab list is missing.
		/// </summary>
		protected override int CalculateSpawnPcuCost()
		{
			MySpawnGroupDefinition spawnGroupDefinition = MyDefinitionManager.Static.GetSpawnGroupDefinition(TargetPrefab);
			if (spawnGroupDefinition?.Prefabs == null)
			{
				return 0;
			}
			int totalPcu = 0;
			foreach (MySpawnGroupDefinition.SpawnGroupPrefab prefab in spawnGroupDefinition.Prefabs)
			{
				totalPcu += CalculatePrefabPcu(prefab.SubtypeId);
			}
			return totalPcu;
		}

		protected override Vector3? GetSpawnColor()
		{
			return null;
		}

		/// <summary>
		/// Receives the grids that resolved after all prefab spawns completed.
		/// </summary>
		protected override void OnGridSpawned(List<MyCubeGrid> spawnedGrids)
		{
			foreach (MyCubeGrid spawnedGrid in spawnedGrids)
			{
				SubscribeToAiBlocks(spawnedGrid);
			}
			CheckForPowerOnlyFallback(spawnedGrids);
		}

		/// <summary>
		/// Grids are owned by the target faction's founder, or by 0 when the faction is not found.
		/// </summary>
		protected override long GetSpawnOwner()
		{
			return MySession.Static.Factions.TryGetFactionById(TargetFactionId)?.FounderId ?? 0;
		}

		/// <summary>
		/// Grids are removed only if the target was neither killed nor claimed; a kill or a started
		/// claim timer leaves them in the world.
		/// </summary>
		protected override bool ShouldDespawnOnCleanup()
		{
			if (!m_claimTimerStarted)
			{
				return !m_targetKilled;
			}
			return false;
		}

		protected override void Despawn()
		{
			UnsubscribeFromAiBlocks();
			base.Despawn();
		}

		/// <summary>
		/// Keeps the contract updating while the target lives, which drives the remark timer and
		/// the one-time position check.
		/// </summary>
		protected override bool NeedsUpdate_Internal()
		{
			if (!m_targetKilled)
			{
				return true;
			}
			return base.NeedsUpdate_Internal();
		}

		/// <summary>
		/// Mirrors Init. The base builder must be a MyObjectBuilder_PvEBountyContract, because the
		/// as-cast result is used without a null check.
		/// </summary>
		public override MyObjectBuilder_Contract GetObjectBuilder()
		{
			MyObjectBuilder_PvEBountyContract myObjectBuilder_PvEBountyContract = base.GetObjectBuilder() as MyObjectBuilder_PvEBountyContract;
			// An empty target list is written as null; Init treats null and empty alike.
			myObjectBuilder_PvEBountyContract.Targets = ((m_gridEntityIds.Count > 0) ? new List<long>(m_gridEntityIds) : null);
			myObjectBuilder_PvEBountyContract.TargetFactionId = TargetFactionId;
			// An unset prefab is written as an explicit Invalid-typed id.
			if (!TargetPrefab.TypeId.IsNull)
			{
				myObjectBuilder_PvEBountyContract.TargetPrefab = TargetPrefab;
			}
			else
			{
				myObjectBuilder_PvEBountyContract.TargetPrefab = new SerializableDefinitionId(MyObjectBuilderType.Invalid, string.Empty);
			}
			myObjectBuilder_PvEBountyContract.TargetPosition = TargetPosition;
			myObjectBuilder_PvEBountyContract.TimerNextRemark = TimerNextRemark.Ticks;
			myObjectBuilder_PvEBountyContract.TargetKilled = m_targetKilled;
			myObjectBuilder_PvEBountyContract.ClaimTimerStarted = m_claimTimerStarted;
			myObjectBuilder_PvEBountyContract.RewardModifier = m_rewardModifier;
			myObjectBuilder_PvEBountyContract.TotalGridMass = m_totalGridMass;
			myObjectBuilder_PvEBountyContract.PrefabRewardMultiplier = m_prefabRewardMultiplier;
			myObjectBuilder_PvEBountyContract.TargetDistance = TargetDistance;
			return myObjectBuilder_PvEBountyContract;
		}

		/// <summary>
		/// Does nothing for a grid already in m_gridsWithAI, so repeated calls attach each handler
		/// once. A grid with no AI block is not recorded, so a later call scans it again.
		/// </summary>
		private void SubscribeToAiBlocks(MyCubeGrid targetGrid)
		{
			if (m_gridsWithAI.Contains(targetGrid))
			{
				return;
			}
			bool hasAiBlock = false;
			ListReader<MyCubeBlock> fatBlocks = targetGrid.GetFatBlocks();
			foreach (MyCubeBlock block in fatBlocks)
			{
				// Defensive combat, offensive combat, flight movement, path recorder and remote
				// control blocks count as AI.
				if (block is MyFunctionalBlock myFunctionalBlock && (block is IMyDefensiveCombatBlock || block is IMyOffensiveCombatBlock || block is IMyFlightMovementBlock || block is IMyPathRecorderBlock || block is IMyRemoteControl))
				{
					myFunctionalBlock.IsWorkingChanged += OnAiIsWorkingChanged;
					myFunctionalBlock.OnClosing += OnAiIsClosing;
					m_AIBlocks.Add(myFunctionalBlock);
					// The working set is seeded here because OnAiIsWorkingChanged only adjusts it
					// when a change is reported.
					if (myFunctionalBlock.IsWorking)
					{
						m_workingAIBlocks.Add(myFunctionalBlock);
					}
					hasAiBlock = true;
				}
			}
			if (hasAiBlock)
			{
				m_gridsWithAI.Add(targetGrid);
				targetGrid.GridSystems.GridPowerStateChanged += OnGridPowerStateChanged;
				targetGrid.OnClosing += OnGridIsClosing;
			}
		}

		/// <summary>
		/// Applies only when no AI block was found on any grid. Every grid is then tracked for
		/// power, and the check is armed if at least one grid is tracked.
		/// </summary>
		private void CheckForPowerOnlyFallback(List<MyCubeGrid> grids)
		{
			if (m_AIBlocks.Count <= 0)
			{
				m_powerOnlyFallback = true;
				foreach (MyCubeGrid grid in grids)
				{
					SubscribeToGridForPowerOnly(grid);
				}
				if (m_gridsWithAI.Count > 0)
				{
					m_defeatCheckArmed = true;
				}
			}
		}

		private void SubscribeToGridForPowerOnly(MyCubeGrid grid)
		{
			// HashSet.Add returns false for a grid that is already tracked, which prevents double
			// subscription.
			if (m_gridsWithAI.Add(grid))
			{
				grid.GridSystems.GridPowerStateChanged += OnGridPowerStateChanged;
				grid.OnClosing += OnGridIsClosing;
			}
		}

		/// <summary>
		/// Called from Despawn and CleanUp_Internal; after detaching, it empties all three sets so
		/// a later subscribe starts clean.
		/// </summary>
		private void UnsubscribeFromAiBlocks()
		{
			foreach (MyCubeGrid grid in m_gridsWithAI)
			{
				grid.GridSystems.GridPowerStateChanged -= OnGridPowerStateChanged;
				grid.OnClosing -= OnGridIsClosing;
			}
			foreach (MyFunctionalBlock aiBlock in m_AIBlocks)
			{
				aiBlock.IsWorkingChanged -= OnAiIsWorkingChanged;
				aiBlock.OnClosing -= OnAiIsClosing;
			}
			m_AIBlocks.Clear();
			m_workingAIBlocks.Clear();
			m_gridsWithAI.Clear();
		}

		/// <summary>
		/// Removing the grid first means that closing the last tracked grid empties m_gridsWithAI
		/// and, if armed, counts as a kill.
		/// </summary>
		private void OnGridIsClosing(MyEntity entity)
		{
			if (entity is MyCubeGrid grid)
			{
				m_gridsWithAI.Remove(grid);
			}
			CheckForDefeat();
		}

		/// <summary>
		/// Gaining power arms the check; losing power runs it.
		/// </summary>
		private void OnGridPowerStateChanged(long entityId, bool isPowered, string entityName)
		{
			if (isPowered)
			{
				m_defeatCheckArmed = true;
			}
			else
			{
				CheckForDefeat();
			}
		}

		/// <summary>
		/// A block that starts working arms the check; a block that stops working leaves the
		/// working set and triggers a check.
		/// </summary>
		private void OnAiIsWorkingChanged(MyCubeBlock block)
        {
            if (!(block is MyFunctionalBlock myFunctionalBlock))
			{
				return;
			}
			if (myFunctionalBlock.IsWorking)
			{
				m_workingAIBlocks.Add(myFunctionalBlock);
				m_defeatCheckArmed = true;
			}
			else
			{
				m_workingAIBlocks.Remove(myFunctionalBlock);
				CheckForDefeat();
			}
		}
        /// <summary>
        /// The closing block leaves both sets before the check, so it no longer counts as working.
        /// </summary>
        private void OnAiIsClosing(IMyEntity entity)
		{
			if (entity is MyFunctionalBlock myFunctionalBlock)
			{
				m_workingAIBlocks.Remove(myFunctionalBlock);
				m_AIBlocks.Remove(myFunctionalBlock);
			}
			CheckForDefeat();
		}

		/// <summary>
		/// Tests run in order: no tracked grids means killed; outside fallback, no working AI block
		/// means killed; otherwise the targets are killed only if no open tracked grid reports
		/// electricity other than NoPower. For example, with two AI blocks where one is destroyed
		/// and the other switched off, the working set is empty and the target is killed. A grid
		/// without power also counts as defeated even if its AI blocks still work.
		/// </summary>
		private void CheckForDefeat()
		{
			if (!m_defeatCheckArmed)
			{
				return;
			}
			if (m_gridsWithAI.Count == 0)
			{
				OnTargetKilled();
				return;
			}
			if (!m_powerOnlyFallback && m_workingAIBlocks.Count == 0)
			{
				OnTargetKilled();
				return;
			}
			bool anyPowered = false;
			foreach (MyCubeGrid grid in m_gridsWithAI)
			{
				// Closing grids are skipped and so count as unpowered.
				if (grid.Closed || grid.MarkedForClose)
				{
					continue;
				}
				// A grid without a resource distributor gives null and counts as unpowered.
				MyResourceStateEnum? myResourceStateEnum = grid.GridSystems.ResourceDistributor?.ResourceStateByType(MyResourceDistributorComponent.ElectricityId);
				if (myResourceStateEnum.HasValue && myResourceStateEnum.Value != MyResourceStateEnum.NoPower)
				{
					anyPowered = true;
					break;
				}
			}
			if (!anyPowered)
			{
				OnTargetKilled();
			}
		}

		/// <summary>
		/// The flag makes this idempotent, so several events in a row call Finish only once.
		/// </summary>
		private void OnTargetKilled()
		{
			if (!m_targetKilled)
			{
				m_targetKilled = true;
				Finish();
			}
		}

		/// <summary>
		/// Finishing needs both the base conditions and a confirmed kill.
		/// </summary>
		public override bool CanBeFinished_Internal()
		{
			if (base.CanBeFinished_Internal())
			{
				return m_targetKilled;
			}
			return false;
		}

		/// <summary>
		/// Falls back to a fixed definition id when no contract type definition is attached.
		/// </summary>
		public override MyDefinitionId? GetDefinitionId()
		{
			if (m_contractTypeDefinition != null)
			{
				return m_contractTypeDefinition.Id;
			}
			return new MyDefinitionId(typeof(MyObjectBuilder_ContractTypeDefinition), "PvEBounty_HuntPirate");
		}

		public override long GetMoneyRewardForPlayer(long playerId)
		{
			return base.GetMoneyRewardForPlayer(playerId);
		}

		protected override MyActivationResults CanActivate_Internal(long playerId)
		{
			MyActivationResults myActivationResults = base.CanActivate_Internal(playerId);
			if (myActivationResults == MyActivationResults.Success)
			{
				return MyActivationResults.Success;
			}
			return myActivationResults;
		}

		/// <summary>
		/// Keeps values that are already set, so a restored contract does not re-roll them. For
		/// example, with min 0.8, max 1.2 and NextDouble 0.5, the modifier is 0.8 + 0.5 * 0.4 =
		/// 1.0. A spawn group is picked uniformly from the definition only when none is chosen.
		/// </summary>
		protected override void Activate_Internal(MyTimeSpan timeOfActivation)
		{
			base.Activate_Internal(timeOfActivation);
			if (GetDefinition() is MyContractTypePvEBountyDefinition myContractTypePvEBountyDefinition)
			{
				if (m_rewardModifier <= 0f)
				{
					m_rewardModifier = myContractTypePvEBountyDefinition.RewardModifierMin + (float)MyRandom.Instance.NextDouble() * (myContractTypePvEBountyDefinition.RewardModifierMax - myContractTypePvEBountyDefinition.RewardModifierMin);
				}
				if (TargetPrefab.TypeId.IsNull && myContractTypePvEBountyDefinition.TargetSpawnGroups != null && myContractTypePvEBountyDefinition.TargetSpawnGroups.Count > 0)
				{
					MyBountySpawnGroupEntry myBountySpawnGroupEntry = myContractTypePvEBountyDefinition.TargetSpawnGroups[MyRandom.Instance.Next(0, myContractTypePvEBountyDefinition.TargetSpawnGroups.Count)];
					TargetPrefab = myBountySpawnGroupEntry.SpawnGroup;
					m_prefabRewardMultiplier = myBountySpawnGroupEntry.RewardMultiplier;
				}
			}
			foreach (long player in Owners)
			{
				Mark(player);
			}
		}

		/// <summary>
		/// The contract's GPS markers are removed from the failing or abandoning player.
		/// </summary>
		protected override void FailFor_Internal(long player, bool abandon = false)
		{
			base.FailFor_Internal(player, abandon);
			RemoveAllContractGpsForPlayer(player);
		}

		/// <summary>
		/// On the server only, each finishing player loses ReputationLossForTarget with the target
		/// faction. For example, 50 gives a change of -50; nothing changes when the faction id is 0
		/// or the loss is not positive.
		/// </summary>
		protected override void FinishFor_Internal(long player, int rewardeeCount)
		{
			base.FinishFor_Internal(player, rewardeeCount);
			RemoveAllContractGpsForPlayer(player);
			if (Sync.IsServer && TargetFactionId != 0L && m_reputationLossForTarget > 0)
			{
				MySession.Static.Factions.AddFactionPlayerReputation(player, TargetFactionId, -m_reputationLossForTarget, ReputationChangeReason.Contract, true, false);
			}
		}

		/// <summary>
		/// The first call moves TargetPosition outside natural gravity and recomputes the distance
		/// from the start station. It runs before base.Update so base sees the adjusted position.
		/// </summary>
		public override void Update(MyTimeSpan currentTime)
		{
			if (!m_targetPositionValidated)
			{
				TargetPosition = MyGravityProviderSystem.FindPositionOutsideNaturalGravity(TargetPosition, 500.0);
				IMyFactionStation startStation = MySession.Static.Factions.GetStationByStationId(StartStation);
				if (startStation != null)
				{
					TargetDistance = Vector3D.Distance(startStation.Position, TargetPosition);
				}
				m_targetPositionValidated = true;
			}
			base.Update(currentTime);
			// When the remark time has passed, the old markers are removed, the mark moves, and
			// every owner gets a new marker without a sound. The next remark is due one
			// m_remarkPeriod after the current time.
			if (TimerNextRemark < currentTime)
			{
				RemoveAllContractGpsForAllOwners();
				ChangeMarkPosition();
				foreach (long owner in Owners)
				{
					Mark(owner, playSoundOnCreation: false);
				}
				TimerNextRemark = currentTime + m_remarkPeriod;
			}
		}

		/// <summary>
		/// Spawns nothing if the group has no prefabs. Otherwise it marks the spawn as in progress
		/// and expects one callback per prefab, placing each prefab at its offset from a
		/// gravity-free base position.
		/// </summary>
		protected override void Spawn()
		{
			MySpawnGroupDefinition spawnGroupDefinition = MyDefinitionManager.Static.GetSpawnGroupDefinition(TargetPrefab);
			if (spawnGroupDefinition?.Prefabs != null && spawnGroupDefinition.Prefabs.Count != 0)
			{
				m_spawned = true;
				m_spawnInProgress = true;
				m_pendingSpawns = spawnGroupDefinition.Prefabs.Count;
				Vector3D position = FindGravityFreePosition(TargetPosition);
				Quaternion quaternion = Quaternion.CreateFromForwardUp(Vector3.Forward, Vector3.Up);
				SpawningOptions spawningOptions = SpawningOptions.None | SpawningOptions.RotateFirstCockpitTowardsDirection | SpawningOptions.SpawnRandomCargo | SpawningOptions.DisableDampeners | SpawningOptions.SpawnAsMaster;
				// Groups without randomized paint get ReplaceColor; randomized ones get
				// UseOnlyWorldMatrix instead.
				if (!spawnGroupDefinition.RandomizedPaint)
				{
					spawningOptions |= SpawningOptions.ReplaceColor;
				}
				else
				{
					spawningOptions |= SpawningOptions.UseOnlyWorldMatrix;
				}
				spawningOptions |= SpawningOptions.IgnoreSafetyCheck;
				foreach (MySpawnGroupDefinition.SpawnGroupPrefab prefab in spawnGroupDefinition.Prefabs)
				{
					Vector3D prefabPosition = position + prefab.Position;
					// Each prefab has its own result list captured by its callback, so each
					// callback sees only its own grids.
					List<MyCubeGrid> prefabResultList = new List<MyCubeGrid>();
					Stack<Action> stack = new Stack<Action>();
					stack.Push(delegate
					{
						OnSinglePrefabSpawned(prefabResultList);
					});
					MyPrefabManager.Static.SpawnPrefab(prefabResultList, prefab.SubtypeId, prefabPosition, quaternion.Forward, quaternion.Up, prefab.Speed * quaternion.Forward, default(Vector3), prefab.BeaconText, null, spawningOptions, GetSpawnOwner(), false, stack);
				}
			}
		}

		/// <summary>
		/// Keeps only grids that are live and in the scene. For example, with three prefabs the
		/// counter goes 3, 2, 1, 0, and the callback that reaches 0 completes the spawn.
		/// </summary>
		private void OnSinglePrefabSpawned(List<MyCubeGrid> resultList)
		{
			foreach (MyCubeGrid result in resultList)
			{
				if (result != null && !result.Closed && !result.MarkedForClose && result.InScene)
				{
					m_gridEntityIds.Add(result.EntityId);
				}
			}
			m_pendingSpawns--;
			if (m_pendingSpawns <= 0)
			{
				OnAllPrefabsSpawned();
			}
		}

		/// <summary>
		/// If no grid survived, m_spawned is cleared so the contract counts as not spawned.
		/// </summary>
		private void OnAllPrefabsSpawned()
		{
			m_spawnInProgress = false;
			if (m_gridEntityIds.Count == 0)
			{
				m_spawned = false;
				return;
			}
			m_totalGridMass = 0f;
			List<MyCubeGrid> list = new List<MyCubeGrid>();
			foreach (long gridEntityId in m_gridEntityIds)
			{
				if (MyEntities.GetEntityById(gridEntityId) is MyCubeGrid myCubeGrid)
				{
					m_totalGridMass += myCubeGrid.GetCurrentMass(GridLinkTypeEnum.Physical);
					list.Add(myCubeGrid);
				}
			}
			OnGridSpawned(list);
			SubscribeToGridInventories();
		}

		/// <summary>
		/// Picks a uniform random point inside a sphere of radius m_remarkVariance around the
		/// target, so the marker lies near the target but not on it.
		/// </summary>
		private void ChangeMarkPosition()
		{
			BoundingSphereD sphere = new BoundingSphereD(TargetPosition, m_remarkVariance);
			Vector3D markPosition = sphere.RandomToUniformPointInSphere(MyRandom.Instance.NextDouble(), MyRandom.Instance.NextDouble(), MyRandom.Instance.NextDouble());
			MarkPosition = markPosition;
		}

		/// <summary>
		/// Markers and event handlers are removed before the base cleanup runs.
		/// </summary>
		protected override void CleanUp_Internal()
		{
			RemoveAllContractGpsForAllOwners();
			UnsubscribeFromAiBlocks();
			base.CleanUp_Internal();
		}

		/// <summary>
		/// Sends nothing while CreateGPS returns null.
		/// </summary>
		private void Mark(long playerId, bool playSoundOnCreation = true)
		{
			MyGps myGps = CreateGPS();
			if (myGps != null)
			{
				MySession.Static.Gpss.SendAddGpsRequest(playerId, ref myGps, 0L, playSoundOnCreation);
			}
		}

		/// <summary>
		/// The marker carries ContractId = Id, which links it to this contract.
		/// </summary>
		private MyGps CreateGPS()
		{
			if (!MarkPosition.HasValue)
			{
				return null;
			}
			return new MyGps
			{
				DisplayName = MyTexts.GetString(MyCommonTexts.Contract_PvEBounty_GpsName),
				Name = MyTexts.GetString(MyCommonTexts.Contract_PvEBounty_GpsName),
				Description = MyTexts.GetString(MyCommonTexts.Contract_PvEBounty_GpsDescription),
				Coords = MarkPosition.Value,
				ShowOnHud = true,
				DiscardAt = null,
				GPSColor = Color.DarkOrange,
				ContractId = Id
			};
		}
	}
}
