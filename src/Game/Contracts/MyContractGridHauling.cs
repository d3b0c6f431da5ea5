using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Sandbox.Definitions;
using Sandbox.Engine.Multiplayer;
using VRage.Game.ObjectBuilders.Components.Contracts;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Cube;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.World;
using Sandbox.Game.World.Generator;
using VRage;
using VRage.Game;
using VRage.Game.Entity;
using VRage.Game.ModAPI;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Library.Utils;
using VRageMath;
using VRage.ObjectBuilders;
using VRage.ObjectBuilder;
using VRage.Collections;
using VRage.Network;

namespace Sandbox.Game.Contracts;

[MyContractDescriptor(typeof(MyObjectBuilder_ContractGridHauling))]
public class MyContractGridHauling : MyContractWithSpawnableGrid, IMyContractGridHauling, IMyContract, IMyContractWithRisk
{
    private long m_gridId;
    private string m_prefabName;
    public Vector3D GridPosition { get; private set; }
    public int RiskLevel { get; private set; }
    public int SpawnEventsRemaining { get; set; }
    public MyObjectBuilder_InventoryItem[] OriginalInventory { get; private set; }
    private Vector3D m_lastKnownGridPosition;
    private List<long> m_spawnedDroneIds = new List<long>();
    public double DeliverDistance { get; private set; }
    public float WeightMultiplier { get; private set; }
    public MyContractRiskSettings RiskSettings { get; private set; }

    private bool m_isTriggeredContract;
    private bool m_isPlanetaryDestination;

    // Hauling-specific cached values
    private float m_originalGridIntegrity;
    private float m_minIntegrityThreshold;
    private float m_theftReputationMultiplier;

    long IMyContractGridHauling.TargetGridId => m_gridId;
    Vector3D IMyContractGridHauling.GridPosition => GridPosition;
    string IMyContractGridHauling.PrefabName => m_prefabName;
    int IMyContractGridHauling.RiskLevel => RiskLevel;

    protected override Vector3D GetSpawnPosition()
    {
        // Non-trigger contracts: grid already spawned on the map
        MyCubeGrid existing = MyEntities.GetEntityById(m_gridId) as MyCubeGrid;
        if (existing != null)
            return existing.PositionComp.GetPosition();

        // Trigger-based contract: return last known position (grid was despawned/saved)
        if (m_lastKnownGridPosition != Vector3D.Zero)
            return m_lastKnownGridPosition;

        // Fallback to GridPosition if lastKnownGridPosition is not set
        return GridPosition;
    }

    protected override String GetPrefabName() => m_prefabName;

    protected override Vector3? GetSpawnColor()
    {
        // Get faction color from the faction that created the contract
        var faction = MySession.Static.Factions.TryGetFactionById(StartFaction);
        return faction?.CustomColor;
    }

    protected override bool ShouldDespawnOnCleanup()
    {
        // An unfinished contract keeps its grid after its claim timer has started. Otherwise the
        // spawned grid is removed during cleanup.
        return State == MyContractStateEnum.Finished || !m_claimTimerStarted;
    }

    protected override void Despawn()
    {
        var grid = MyEntities.GetEntityById(m_gridId) as MyCubeGrid;
        if (grid != null)
        { 
            // Unsubscribe before despawning, otherwise the closing event would fail an active
            // contract.
            grid.OnClosing -= OnHaulingGridClosing;

            // IMPORTANT: Capture position BEFORE despawn, because despawn will close the grid
            // and MyEntities.GetEntityById will return null
            m_lastKnownGridPosition = grid.PositionComp.GetPosition();
        }

        // IMPORTANT: Replace GPS entries with non-tracking ones BEFORE despawn,
        // so the GPS stays at the grid's last known position.
        SwitchCargoGpsToStaticMode();

        // Now despawn
        base.Despawn();
        // Clearing the id makes later lookups, payout scaling and GPS creation use the static last
        // known position.
        m_gridId = 0;
    }

    private void SwitchCargoGpsToStaticMode()
    {
        // Existing GPS entries are deleted before new ones are added, so each owner ends up with a
        // single cargo marker.
        RemoveCargoGpsForAllOwners();
        foreach (long owner in Owners)
        {
            CreateCargoGpsForPlayer(owner, useEntityTracking: false);
        }
    }

    protected override void OnGridSpawned(List<MyCubeGrid> spawnedGrids)
    {
        // With no grid spawned, the id stays unset and GPS markers keep static coordinates.
        if (spawnedGrids.Count == 0)
            return;

        // Only the first spawned grid is tracked as cargo; integrity, inventory and position all
        // come from it.
        var grid = spawnedGrids[0];
        m_gridId = grid.EntityId;
        m_lastKnownGridPosition = grid.PositionComp.GetPosition();

        // Subscribe to grid closing event for immediate detection
        grid.OnClosing += OnHaulingGridClosing;

        // Capture the original inventory of the grid
        CaptureOriginalState(grid);

        // Replace GPS entries for contract owners to include grid ID for entity tracking
        SwitchCargoGpsToEntityMode();
    }

    /// <summary>
    /// Assigns an externally spawned grid as the cargo grid for this trigger-based contract
    /// </summary>
    public void SetExternalGrid(long gridEntityId)
    {
        MyCubeGrid grid = MyEntities.GetEntityById(gridEntityId) as MyCubeGrid;
        if (grid == null)
            return;

        m_gridId = gridEntityId;

        // Track the grid in the inherited list (used by several helper methods)
        m_gridEntityIds.Clear();
        m_gridEntityIds.Add(gridEntityId);

        // Mark as already spawned so we skip all spawn-related logic
        m_spawned = true;
        m_isTriggeredContract = true;
        m_claimTimerStarted = true;

        MyEncounterGenerator.Static?.TryPersistEncounter(grid);

        // Subscribe to grid closing event for immediate detection
        grid.OnClosing += OnHaulingGridClosing;
        
        // Capture the original inventory of the grid
        CaptureOriginalState(grid);
        
        // Store last known position
        m_lastKnownGridPosition = grid.PositionComp.GetPosition();

        // Triggered contracts carry no risk level
        RiskLevel = 0;

        // Set definition-specific values from the definition
        var def = GetDefinition() as MyContractTypeGridHaulingDefinition;
        if (def != null)
        {
            m_minIntegrityThreshold = def.MinIntegrityThreshold;
            m_theftReputationMultiplier = def.TheftReputationMultiplier;
        }

        // Start the NPC grid finish timer
        StartNpcClaimTimer(gridEntityId);
    }

    /// <summary>
    /// Starts the NPC grid finish countdown via the server-side claim system.
    /// </summary>
    private void StartNpcClaimTimer(long gridEntityId)
    {
        MySession.Static.NPCGridClaimSystem?.RequestSetFramesElapsed(gridEntityId, 0);
    }

    private void SwitchCargoGpsToEntityMode()
    {
        // Entity tracking needs a real grid id; without one the existing GPS entries are left
        // untouched.
        if (m_gridId <= 0)
            return;

        RemoveCargoGpsForAllOwners();
        foreach (long owner in Owners)
        {
            CreateCargoGpsForPlayer(owner, useEntityTracking: true);
        }
    }

    public override MyObjectBuilder_Contract GetObjectBuilder()
    {
        MyObjectBuilder_Contract baseOb = base.GetObjectBuilder();
        MyObjectBuilder_ContractGridHauling ob = (MyObjectBuilder_ContractGridHauling)baseOb;

        ob.GridId = m_gridId;
        ob.GridPosition = GridPosition;
        ob.PrefabName = m_prefabName;
        ob.WeightMultiplier = WeightMultiplier;
        ob.Spawned = m_spawned;
        ob.SpawnEventsRemaining = SpawnEventsRemaining;
        ob.SpawnedDroneIds = new MySerializableList<long>(m_spawnedDroneIds);
        ob.OriginalInventory = OriginalInventory;
        ob.DeliverDistance = DeliverDistance;
        ob.LastKnownGridPosition = m_lastKnownGridPosition;
        ob.IsTriggeredContract = m_isTriggeredContract;
        ob.IsPlanetaryDestination = m_isPlanetaryDestination;
        ob.OriginalGridIntegrity = m_originalGridIntegrity;
        ob.ClaimTimerStarted = m_claimTimerStarted;
        return baseOb;
    }

    public override void Init(MyObjectBuilder_Contract ob)
    {
        base.Init(ob);
        // Fields are restored only when the builder has the hauling type, so other builder types
        // keep their defaults.
        if (ob is MyObjectBuilder_ContractGridHauling contractOb)
        {
            m_gridId = contractOb.GridId;
            GridPosition = contractOb.GridPosition;
            m_prefabName = contractOb.PrefabName;
            WeightMultiplier = contractOb.WeightMultiplier;
            m_spawned = contractOb.Spawned;
            SpawnEventsRemaining = contractOb.SpawnEventsRemaining;
            OriginalInventory = contractOb.OriginalInventory;
            DeliverDistance = contractOb.DeliverDistance;

            if (contractOb.SpawnedDroneIds != null)
                m_spawnedDroneIds = new List<long>(contractOb.SpawnedDroneIds);

            // The inherited grid list is rebuilt from the saved id, because helper methods rely on
            // it after loading.
            if (m_gridId > 0)
            {
                m_gridEntityIds.Clear();
                m_gridEntityIds.Add(m_gridId);
            }

            m_lastKnownGridPosition = contractOb.LastKnownGridPosition;
            // Older saves with no stored last known position fall back to the planned grid
            // position, so GPS markers do not point at the origin.
            if (m_lastKnownGridPosition == Vector3D.Zero)
                m_lastKnownGridPosition = GridPosition;

            m_isTriggeredContract = contractOb.IsTriggeredContract;
            m_isPlanetaryDestination = contractOb.IsPlanetaryDestination;
            m_originalGridIntegrity = contractOb.OriginalGridIntegrity;
            m_claimTimerStarted = contractOb.ClaimTimerStarted;
            // Restore risk settings from contract type definition
            var def = GetDefinition() as MyContractTypeGridHaulingDefinition;
            // Thresholds are not saved with the contract; they are re-read from the current
            // definition on load.
            if (def != null)
            {
                RiskSettings = def.RiskSettings;
                RiskLevel = def.RiskSettings.RiskLevel;
                m_minIntegrityThreshold = def.MinIntegrityThreshold;
                m_theftReputationMultiplier = def.TheftReputationMultiplier;
            }
        }
    }

    public override MyDefinitionId? GetDefinitionId()
    {
        if (m_contractTypeDefinition != null)
            return m_contractTypeDefinition.Id;

        // Fallback: Return default definition id
        return new MyDefinitionId(typeof(MyObjectBuilder_ContractTypeDefinition), "GridHauling_S_LowRisk");
    }
    public override void BeforeStart()
    {
        base.BeforeStart();

        // On world load with Active contracts, restore OnClosing subscription
        // and reconcile GPS entries
        if (State != MyContractStateEnum.Active)
            return;

        if (m_spawned && m_gridId > 0)
        {
            var grid = MyEntities.GetEntityById(m_gridId) as MyCubeGrid;
            if (grid != null)
                grid.OnClosing += OnHaulingGridClosing;
        }

        // Reconcile GPS: ensure cargo owners have proper cargo GPS
        ReconcileGpsAfterLoad();
    }

    private void ReconcileGpsAfterLoad()
    {
        bool hasGrid = m_gridId > 0;
        string cargoName = GetCargoGpsName();
        foreach (long owner in Owners)
        {
            MyGps existing = FindCargoGpsForPlayer(owner, cargoName);
            // Only missing GPS entries are created, so reloading does not produce duplicates.
            if (existing == null)
                CreateCargoGpsForPlayer(owner, hasGrid);
        }
    }

    private void RemoveCargoGpsForAllOwners()
    {
        string cargoName = GetCargoGpsName();
        foreach (long owner in Owners)
        {
            MyGps gps = FindCargoGpsForPlayer(owner, cargoName);
            if (gps != null)
                MySession.Static.Gpss.SendDeleteGpsRequest(owner, gps.Hash);
        }
    }

    private MyGps FindCargoGpsForPlayer(long identityId, string cargoName)
    {
        if (!MySession.Static.Gpss.ExistsForPlayer(identityId))
            return null;

        foreach (var gps in MySession.Static.Gpss[identityId].Values)
        {
            // A GPS belongs to this contract only if both the contract id and the cargo name
            // match. GPS entries from other contracts with the same name are left alone.
            if (gps.ContractId == Id && gps.Name == cargoName)
                return gps;
        }
        return null;
    }

    private void OnHaulingGridClosing(MyEntity entity)
    {
        // Unsubscribe first so a closing event delivered more than once cannot fail the contract
        // twice.
        entity.OnClosing -= OnHaulingGridClosing;

        // Despawn unsubscribes before closing the grid, but a grid closing after the contract
        // ended must not fail it again.
        if (State != MyContractStateEnum.Active)
            return;

        // Grid was destroyed or removed externally
        Fail(despawn: false, noMessage: true);
    }

    protected override bool NeedsUpdate_Internal()
    {
        if (State == MyContractStateEnum.Active)
            return true;
        return base.NeedsUpdate_Internal();
    }

    protected override void Activate_Internal(MyTimeSpan timeOfActivation)
    {
        base.Activate_Internal(timeOfActivation);

        var def = GetDefinition() as MyContractTypeGridHaulingDefinition;
        if (def == null)
            return;

        RiskSettings = def.RiskSettings;
        RiskLevel = def.RiskSettings.RiskLevel;

        // External grids come from a trigger, so spawn events stay at zero and no prefab is
        // chosen.
        if (def.UseExternalGrid)
        {
            // External grid (trigger-based): grid is spawned by trigger, not by prefabs
            SpawnEventsRemaining = 0;
        }
        else
        {
            SpawnEventsRemaining = def.RiskSettings.MaxSpawnEvents;

            // Random prefab
            if (string.IsNullOrEmpty(m_prefabName) && def.GridPrefabs != null && def.GridPrefabs.Count > 0)
            {
                // Next's upper bound is exclusive, so every index in the prefab list can be
                // chosen.
                var entry = def.GridPrefabs[MyRandom.Instance.Next(0, def.GridPrefabs.Count)];
                m_prefabName = entry.PrefabName;
                WeightMultiplier = entry.WeightMultiplier;
            }
        }

        // Create cargo GPS for contract owners (for delivery)
        CreateCargoGpsForOwners();
    }

    private void CaptureOriginalState(MyCubeGrid grid)
    {
        // Capture inventory
        var inventoryItems = new List<MyObjectBuilder_InventoryItem>();
        foreach (MySlimBlock block in grid.GetBlocks())
        {
            // Only the first inventory of each block is captured. HasInventoryChanged reads the
            // same index, so the two sides of the comparison stay consistent.
            if (block.FatBlock != null && block.FatBlock.HasInventory)
            {
                MyInventory inventory = block.FatBlock.GetInventory(0);
                if (inventory != null)
                {
                    foreach (MyPhysicalInventoryItem item in inventory.GetItems())
                    {
                        inventoryItems.Add(new MyObjectBuilder_InventoryItem
                        {
                            Amount = item.Amount,
                            PhysicalContent = item.Content.Clone() as MyObjectBuilder_PhysicalObject
                        });
                    }
                }
            }
        }
        OriginalInventory = inventoryItems.ToArray();

        m_originalGridIntegrity = grid.CalculateTotalIntegrity();
    }

    private void CreateCargoGpsForOwners()
    {
        foreach (long ownerId in Owners)
        {
            // When grid exists, use entity tracking (GPS follows the grid)
            // When grid is not spawned, use static coordinates
            CreateCargoGpsForPlayer(ownerId, useEntityTracking: m_gridId > 0);
        }
    }

    private void CreateCargoGpsForPlayer(long identityId, bool useEntityTracking)
    {
        // Use stored last known position
        if (m_lastKnownGridPosition == Vector3D.Zero)
            m_lastKnownGridPosition = GridPosition;

        string cargoName = GetCargoGpsName();
        MyGps cargoGps = new MyGps
        {
            DisplayName = cargoName,
            Name = cargoName,
            Description = MyTexts.GetString(MyCommonTexts.Contract_GridHauling_CargoGpsDescription),
            Coords = m_lastKnownGridPosition,
            ShowOnHud = true,
            DiscardAt = null,
            GPSColor = Color.Yellow,
            ContractId = Id
        };

        // Entity tracking needs a grid id. Without one, the marker is placed at fixed coordinates.
        if (useEntityTracking && m_gridId > 0)
        {
            cargoGps.SetEntityId(m_gridId);
            MySession.Static.Gpss.SendAddGpsRequest(identityId, ref cargoGps, entityId: m_gridId, showOnHud: false);
        }
        else
        {
            MySession.Static.Gpss.SendAddGpsRequest(identityId, ref cargoGps, entityId: 0, showOnHud: false);
        }
    }

    /// <summary>
    /// Override Share_Internal to create cargo GPS for newly shared players
    /// </summary>
    protected override void Share_Internal(long identityId)
    {
        base.Share_Internal(identityId);

        // Create cargo GPS for newly shared player (use entity tracking if spawned, static fallback otherwise)
        CreateCargoGpsForPlayer(identityId, useEntityTracking: m_gridId > 0);
    }

    public override void Update(MyTimeSpan currentTime)
    {
        // The base update runs even for inactive contracts, and the checks below follow it.
        base.Update(currentTime);

        // Checks are ordered by priority: a closed grid, then low integrity, then wrecked storage,
        // then theft. Only the first failure found is applied.
        if (State != MyContractStateEnum.Active)
            return;

        if (!m_spawned)
            return; // Wait for spawn

        MyCubeGrid grid = MyEntities.GetEntityById(m_gridId) as MyCubeGrid;
        // A missing grid is not treated as failure here. Destruction is reported through
        // OnHaulingGridClosing instead.
        if (grid == null)
            return;

        // Check if grid was closed (destroyed/removed)
        if (grid.Closed || grid.MarkedForClose)
        {
            Fail(despawn: false, noMessage: true);
            return;
        }

        // Check failure conditions (from definition)

        // Min Integrity
        if (m_minIntegrityThreshold > 0 && IsGridBelowMinIntegrity(grid, m_minIntegrityThreshold))
        {
            Fail(despawn: false, noMessage: false);
            return;
        }

        // All container/storage blocks destroyed
        if (AreAllContainerBlocksNonFunctional(grid))
        {
            Fail(despawn: false, noMessage: false);
            return;
        }

        // Inventory changed (theft)
        if (m_theftReputationMultiplier > 0 && HasInventoryChanged(grid))
        {
            FailWithTheftPenalty();
            return;
        }
    }

    /// <summary>
    /// Gets the current integrity ratio of the grid (0.0 - 1.0, relative to original grid value).
    /// Returns 1.0 if original integrity is zero (empty grid).
    /// </summary>
    private float GetIntegrityRatio(MyCubeGrid grid)
    {
        // A grid captured with zero or negative integrity would divide by zero, so it counts as
        // fully intact. That means the integrity check can never fail such a grid.
        if (m_originalGridIntegrity <= 0)
            return 1f;
        // Capped at 1 so repairs or added blocks beyond the captured state never raise the ratio
        // above full. Example: original 2000, current 1500 gives 0.75.
        return Math.Min(grid.CalculateTotalIntegrity() / m_originalGridIntegrity, 1f);
    }

    /// <summary>
    /// Checks if the grid's current integrity is below the minimum threshold.
    /// </summary>
    private bool IsGridBelowMinIntegrity(MyCubeGrid grid, float threshold)
    {
        return GetIntegrityRatio(grid) < threshold;
    }

    /// <summary>
    /// Checks if all blocks with an inventory on the grid are non-functional.
    /// </summary>
    private static bool AreAllContainerBlocksNonFunctional(MyCubeGrid grid)
    {
        // A grid with no inventory blocks at all is treated as not failed, so this check never
        // fires for such grids.
        if (grid.Inventories.Count == 0)
            return false;

        foreach (MyCubeBlock block in grid.Inventories)
        {
            if (block.IsFunctional)
                return false;
        }

        // Container blocks exist but none are functional
        return true;
    }

    /// <summary>
    /// Checks if any of the original cargo is missing from the grid's inventory.
    /// This detects theft.
    /// </summary>
    private bool HasInventoryChanged(MyCubeGrid grid)
    {
        // Without a captured snapshot there is nothing to compare against, so no theft is
        // reported.
        if (grid == null || OriginalInventory == null)
            return false;

        // Build current inventory snapshot first - aggregate by definition id
        var currentAmounts = new Dictionary<MyDefinitionId, MyFixedPoint>();

        foreach (MySlimBlock block in grid.GetBlocks())
        {
            if (block.FatBlock == null || !block.FatBlock.HasInventory)
                continue;

            MyInventory inventory = block.FatBlock.GetInventory(0);
            if (inventory == null)
                continue;

            foreach (MyPhysicalInventoryItem item in inventory.GetItems())
            {
                // Aggregate by type ID, ignoring exact content builder to be safe
                MyDefinitionId typeId = item.Content.GetId();

                if (currentAmounts.ContainsKey(typeId))
                {
                    currentAmounts[typeId] += item.Amount;
                }
                else
                {
                    currentAmounts[typeId] = item.Amount;
                }
            }
        }

        // Build original amounts from OriginalInventory
        var originalAmounts = new Dictionary<MyDefinitionId, MyFixedPoint>();
        foreach (var originalItem in OriginalInventory)
        {
            // Entries without content cannot be keyed and are ignored. They therefore never count
            // as missing.
            if (originalItem.PhysicalContent == null)
                continue;

            MyDefinitionId typeId = originalItem.PhysicalContent.GetId();

            if (originalAmounts.ContainsKey(typeId))
            {
                originalAmounts[typeId] += originalItem.Amount;
            }
            else
            {
                originalAmounts[typeId] = originalItem.Amount;
            }
        }

        // Compare original AMOUNTS against CURRENT inventory
        // Since we aggregate by type, we effectively check: Current >= Original for all types

        foreach (var kvp in originalAmounts)
        {
            // Check if we have this item now
            MyFixedPoint currentAmount;
            if (!currentAmounts.TryGetValue(kvp.Key, out currentAmount))
            {
                // Missing entire stack
                return true;
            }

            if (currentAmount < kvp.Value)
            {
                // Missing some amount
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Called when a theft is detected during an active hauling contract.
    /// Applies a reputation penalty in addition to the normal fail penalty.
    /// </summary>
    private void FailWithTheftPenalty()
    {
        // Apply additional reputation penalty for theft (from definition)
        if (StartFaction > 0 && Game.Multiplayer.Sync.IsServer && MySession.Static != null)
        {
            foreach (long ownerId in Owners)
            {
                // Calculate additional theft penalty multiplier from definition
                int theftPenalty = (int)(FailReputationPrice * m_theftReputationMultiplier);
                MySession.Static.Factions.AddFactionPlayerReputation(
                    ownerId,
                    StartFaction,
                    -theftPenalty,
                    VRage.Game.ModAPI.ReputationChangeReason.ContractFail,
                    announce: true,
                    mute: false
                );
            }
        }

        Fail(despawn: false, noMessage: false);
    }

    public override bool CanBeFinished_Internal()
    {
        if (!base.CanBeFinished_Internal())
            return false;

        // Additional check: grid must be ready for delivery
        return IsGridReadyForDelivery();
    }

    /// <summary>
    /// Checks if the grid is spawned, still exists and is inside the destination station's safe zone.
    /// </summary>
    internal bool IsGridReadyForDelivery()
    {
        if (!m_spawned)
            return false;

        MyCubeGrid grid = MyEntities.GetEntityById(m_gridId) as MyCubeGrid;
        if (grid == null)
            return false;

        // Delivery counts only inside the end station's safe zone. The comparison uses squared
        // distances, so no square root is needed.
        return IsGridInEndStationSafeZone(grid);
    }

    private bool IsGridInEndStationSafeZone(MyCubeGrid grid)
    {
        IMyFactionStation endStation = GetEndStation();
        if (endStation == null)
            return false;

        double distSq = Vector3D.DistanceSquared(grid.PositionComp.GetPosition(), endStation.Position);
        float safeZoneSizeSq = MyFactionStation.SAFEZONE_SIZE * MyFactionStation.SAFEZONE_SIZE;
        return distSq <= safeZoneSizeSq;
    }

    private IMyFactionStation GetEndStation()
    {
        // Both delivery condition types carry an end station; any other condition has no end
        // station, so delivery can never be completed.
        if (ContractCondition is MyContractConditionDeliverGrid deliverCondition)
            return MySession.Static.Factions.GetStationByStationId(deliverCondition.StationEndId);

        if (ContractCondition is MyContractConditionDeliverPackage packageCondition)
            return MySession.Static.Factions.GetStationByStationId(packageCondition.StationEndId);

        return null;
    }

    public override long GetMoneyRewardForPlayer(long playerId)
    {
        long baseReward = base.GetMoneyRewardForPlayer(playerId);

        MyCubeGrid grid = MyEntities.GetEntityById(m_gridId) as MyCubeGrid;
        
        if (grid == null) 
            return baseReward;

        double multiplier = GetIntegrityRatio(grid);
        return (long)(baseReward * multiplier);
    }

    protected override void FailFor_Internal(long player, bool abandon = false)
    {
        // Skip reward penalties for triggered contracts
        if (!m_isTriggeredContract)
            base.FailFor_Internal(player, abandon);

        // Still remove GPS so player isn't left pointing at a dead contract
        RemoveAllContractGpsForPlayer(player);
    }

    protected override void FinishFor_Internal(long player, int rewardeeCount)
    {
        base.FinishFor_Internal(player, rewardeeCount);

        // Remove all contract-tied GPS for player (including cargo GPS)
        RemoveAllContractGpsForPlayer(player);
    }

    private static string GetCargoGpsName()
    {
        return MyTexts.GetString(MyCommonTexts.Contract_GridHauling_CargoGpsName);
    }

    protected override void CleanUp_Internal()
    {
        // Remove cargo GPS for all owners
        foreach (long ownerId in Owners)
        {
            RemoveAllContractGpsForPlayer(ownerId);
        }

        CloseDrones();

        // Cleanup grid event subscription and dismount players from cockpits
        MyCubeGrid grid = MyEntities.GetEntityById(m_gridId) as MyCubeGrid;
        if (grid != null)
        {
            // Unsubscribe before base cleanup despawns the grid, so closing it does not fail the
            // contract.
            grid.OnClosing -= OnHaulingGridClosing;

            if (State == MyContractStateEnum.Finished)
            {
                CreateParticleEffectOnEntity("Warp", grid.EntityId, isGridHauling: true);
            }

            // Players are dismounted before base cleanup may despawn the grid.
            grid.DismountAllCockpits();
        }

        base.CleanUp_Internal();
    }

    private void CloseDrones()
    {
        foreach (long droneId in m_spawnedDroneIds)
        {
            MyEntity drone = MyEntities.GetEntityById(droneId);
            drone?.Close();
        }
        m_spawnedDroneIds.Clear();
    }

    public override string ToDebugString()
    {
        StringBuilder sb = new StringBuilder(base.ToDebugString());
        sb.AppendLine($"GridId: {m_gridId}");
        sb.AppendLine($"GridPosition: {GridPosition}");
        sb.AppendLine($"RiskLevel: {RiskLevel}");
        sb.AppendLine($"SpawnEventsRemaining: {SpawnEventsRemaining}");
        sb.AppendLine($"Spawned: {m_spawned}");
        return sb.ToString();
    }

    Vector3D IMyContractWithRisk.StartStationPosition
    {
        get
        {
            IMyFactionStation startStation = MySession.Static.Factions.GetStationByStationId(StartStation);
            // A missing station reports the zero vector instead of throwing.
            return startStation?.Position ?? Vector3D.Zero;
        }
    }

    Vector3D IMyContractWithRisk.EndStationPosition
    {
        get
        {
            IMyFactionStation endStation = GetEndStation();
            return endStation?.Position ?? Vector3D.Zero;
        }
    }
}
