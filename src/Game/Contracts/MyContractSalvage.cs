/*
 * Runs a salvage contract: it spawns grids, hides one uniquely identified item in a random
 * inventory on one of them, and keeps a single GPS marker pointed at that grid. After spawning,
 * OnGridSpawned places the item and starts tracking whatever holds it, listening to that holder's
 * close event and its inventory changes. When the item is removed or its holder closes, tracking
 * stops and the contract switches to a transit state. In that state each Update searches a sphere
 * around the last known position: a hit resumes tracking, and three misses in a row fail the
 * contract. GetObjectBuilder and Init save and restore the state, and BeforeStart rebuilds the GPS
 * and tracking after a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sandbox.Definitions;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Cube;
using Sandbox.Game.AI;
using Sandbox.Game.EntityComponents;
using Sandbox.Game.Gui;
using Sandbox.Game.Localization;
using Sandbox.Game.Screens.Helpers;
using Sandbox.Game.World;
using Sandbox.ModAPI;
using VRage;
using VRage.Game;
using VRage.Game.Components;
using VRage.Game.Definitions;
using VRage.Game.Entity;
using VRage.Game.Entity.EntityComponents;
using VRage.Game.ModAPI;
using VRage.Game.ObjectBuilders.Components;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Game.ObjectBuilders.Definitions;
using VRage.Game.ObjectBuilders.Definitions.SessionComponents;
using VRage.ObjectBuilders;
using VRage.ObjectBuilders.Private;
using VRage.Utils;
using VRage.Collections;
using VRage.Library.Utils;
using VRageMath;

namespace Sandbox.Game.Contracts
{
    [MyContractDescriptor(typeof(MyObjectBuilder_ContractSalvage))]
    public class MyContractSalvage : MyContractWithSpawnableGrid, IMyContractSalvage
    {
        /// <summary>
        /// Consecutive failed transit searches allowed before failing: the first two misses only
        /// increment m_transitSearchCount, and the third calls Fail.
        /// </summary>
        private const int TRANSIT_SEARCH_FAIL_THRESHOLD = 3;
        /// <summary>
        /// Radius of the sphere, centred on the last known item position, that each transit search
        /// queries.
        /// </summary>
        private const double TRANSIT_SEARCH_RADIUS = 200;
        private long m_cargoGridEntityId; // EntityId of the grid reachable by the player (has the item salvaged in its inventory)
        /// <summary>
        /// Nonzero means the spawn is planetary on this planet, as IsPlanetarySpawn reads it.
        /// </summary>
        private long m_planetEntityId;
        private string m_spawnGroupSubtypeId;
        /// <summary>
        /// The one marker shared by all owners. CreateGpsForOwners replaces it each time it runs,
        /// and the cargo grid id is written into it in place.
        /// </summary>
        private MyGps m_gps;

        protected override bool IsPlanetarySpawn => m_planetEntityId != 0L;
        protected override long SpawnPlanetEntityId => m_planetEntityId;
        protected override string SpawnGroupSubtypeId => m_spawnGroupSubtypeId;
        public Vector3D GridPosition { get; private set; }
        public string PrefabName { get; private set; }
        public double GridDistance { get; private set; }
        long IMyContractSalvage.TargetGridId => m_cargoGridEntityId;
        protected override Vector3D GetSpawnPosition() => GridPosition;
        protected override string GetPrefabName() => PrefabName;
        /// <summary>
        /// Picks one entry at random from the game definition's color list; Next's upper bound is
        /// exclusive, so the index is always valid. The color goes through HSV into offset form.
        /// Returns null when there is no definition or the list is empty.
        /// </summary>
        protected override Vector3? GetSpawnColor()
        {
            MyGameDefinition gameDefinition = MySession.Static.GameDefinition;
            if (gameDefinition == null || gameDefinition.RandomColorsForPrefabSpawn.Count == 0)
                return null;
            return MyColorPickerConstants.HSVToHSVOffset(((Color)gameDefinition.RandomColorsForPrefabSpawn[MyRandom.Instance.Next(0, gameDefinition.RandomColorsForPrefabSpawn.Count)]).ColorToHSV());
        }
        /// <summary>
        /// When the salvage definition names a faction tag and that faction exists, the spawned
        /// grid belongs to the faction founder; otherwise ownership comes from the base class.
        /// </summary>
        protected override long GetSpawnOwner()
        {
            if (GetDefinition() is MyContractTypeSalvageDefinition salvageDef && salvageDef.SpawnGridFactionTag != null && MySession.Static.Factions.TryGetFactionByTag(salvageDef.SpawnGridFactionTag) is { } faction)
                return faction.FounderId;
            return base.GetSpawnOwner();
        }

        // Salvage-specific state
        private long m_trackedEntityId; // EntityId of the entity where the item was last seen (floating object or grid with inventory)
        /// <summary>
        /// Live reference to the current holder, cleared by StopTrackingSalvageItem.
        /// m_trackedEntityId is kept and saved, so a reload can look the holder up again.
        /// </summary>
        private MyEntity m_trackedEntity;
        /// <summary>
        /// True from losing the item until it is found again or the contract fails.
        /// </summary>
        private bool m_itemInTransit;
        private int m_transitSearchCount;
        private Vector3D m_lastKnownItemPosition;
        /// <summary>
        /// Exactly the inventories that have the handler attached, so StopTrackingSalvageItem can
        /// detach them all.
        /// </summary>
        private readonly List<MyInventory> m_trackedInventories = new List<MyInventory>();
        /// <summary>
        /// Buffer reused by every sphere query and cleared after each search.
        /// </summary>
        private readonly List<MyEntity> m_transitSearchResults = new List<MyEntity>();

        /// <summary>
        /// Forces updates while the item is in transit, so Update keeps searching even when the
        /// base class would not ask for updates.
        /// </summary>
        protected override bool NeedsUpdate_Internal()
        {
            if (m_itemInTransit)
                return true;

            return base.NeedsUpdate_Internal();
        }

        public override void BeforeStart()
        {
            base.BeforeStart();

            // Only active contracts rebuild markers and tracking after load.
            if (State != MyContractStateEnum.Active)
                return;

            ReconcileGpsAfterLoad();

            // Re-establish tracking if the grid was already spawned (loaded from save)
            if (m_spawned)
            {
                // An empty id means the item was never placed, so there is nothing to re-track.
                Guid uniqueId = GetSalvageItemUniqueId();
                if (uniqueId != Guid.Empty)
                {
                    // The holder saved at save time is checked first, then a sphere around the
                    // spawn position. If neither finds the item, the contract fails at once
                    // instead of entering transit.
                    MyEntity foundEntity = SearchForSalvageItemOnTrackedEntity(uniqueId) ?? SearchForSalvageItemInTransit(uniqueId, GridPosition);
                    if (foundEntity != null)
                    {
                        StartTrackingSalvageItem(foundEntity);
                    }
                    else
                    {
                        Fail(false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Clears every contract marker for every owner and creates a fresh one without sound, so a
        /// loaded game shows one marker. The condition is then re-shared through the base method
        /// directly; calling the override would create another GPS.
        /// </summary>
        private void ReconcileGpsAfterLoad()
        {
            RemoveAllContractGpsForAllOwners();
            CreateGpsForOwners(false);
            TryAttachGridIdToGps();
            foreach (long owner in Owners)
                base.ShareConditionWithPlayer(owner, false);
        }

        /// <summary>
        /// Each share also recreates the marker for all owners and re-points it at the cargo grid.
        /// </summary>
        protected override void ShareConditionWithPlayer(long identityId, bool playSoundOnCreation = true)
        {
            base.ShareConditionWithPlayer(identityId, playSoundOnCreation);
            CreateGpsForOwners(playSoundOnCreation);
            TryAttachGridIdToGps();
        }

        // The GPS can only track one grid even when the spawn group produces several.
        // Update the existing GPS in place to point at the current cargo grid.
        private void TryAttachGridIdToGps()
        {
            // Does nothing until a marker exists and a cargo grid has been chosen.
            if (m_gps == null)
                return;

            if (m_cargoGridEntityId == 0L)
                return;

            m_gps.EntityId = m_cargoGridEntityId;
            foreach (long owner in Owners)
                MySession.Static.Gpss.SendModifyGpsRequest(owner, m_gps);
        }

        /// <summary>
        /// Only runs the transit search; with an empty unique id it returns without counting a
        /// miss.
        /// </summary>
        public override void Update(MyTimeSpan currentTime)
        {
            base.Update(currentTime);

            if (State != MyContractStateEnum.Active)
                return;

            if (!m_itemInTransit)
                return;

            Guid uniqueId = GetSalvageItemUniqueId();
            if (uniqueId == Guid.Empty)
                return;

            // Searches around the last known position, for example where the holder closed. A hit
            // resets the miss count through StartTrackingSalvageItem; otherwise counts 1, 2 and
            // then 3 reach the threshold and fail the contract.
            MyEntity foundEntity = SearchForSalvageItemInTransit(uniqueId, m_lastKnownItemPosition);
            if (foundEntity != null)
            {
                StartTrackingSalvageItem(foundEntity);
            }
            else if (++m_transitSearchCount >= TRANSIT_SEARCH_FAIL_THRESHOLD)
            {
                Fail(false, true);
            }
        }

        /// <summary>
        /// The grids are shuffled, so the item lands on a random one. The first grid whose
        /// placement succeeds becomes the cargo grid, and the item's id is set as MatchUniqueId so
        /// only that exact item satisfies delivery. If no grid accepts the item, the marker points
        /// at the first shuffled grid and nothing is tracked.
        /// </summary>
        protected override void OnGridSpawned(List<MyCubeGrid> spawnedGrids)
        {
            if (spawnedGrids.Count == 0)
                return;

            MyContractConditionDeliverItems itemCondition = ContractCondition as MyContractConditionDeliverItems;
            if (itemCondition == null)
                return;

            MyDefinitionId itemDefinitionId = itemCondition.ItemType;
            ShuffleInPlace(spawnedGrids);

            // Try each grid in random order; first one with room accepts the item.
            MyCubeGrid acceptingGrid = null;
            Guid salvageItemUniqueId = Guid.Empty;
            foreach (MyCubeGrid grid in spawnedGrids)
            {
                if (PlaceSalvagedItemInInventory(grid, itemDefinitionId, out salvageItemUniqueId))
                {
                    acceptingGrid = grid;
                    break;
                }
            }

            if (acceptingGrid != null)
            {
                m_cargoGridEntityId = acceptingGrid.EntityId;
                if (salvageItemUniqueId != Guid.Empty)
                    itemCondition.MatchUniqueId = salvageItemUniqueId;
                StartTrackingSalvageItem(acceptingGrid);
            }
            else
            {
                m_cargoGridEntityId = spawnedGrids[0].EntityId;
            }

            // With no marker yet, old contract markers are cleared and a new one is made, so the
            // assignment below has a target.
            if (m_gps == null)
            {
                RemoveAllContractGpsForAllOwners();
                CreateGpsForOwners(false);
            }
            m_gps.EntityId = m_cargoGridEntityId;
            foreach (long owner in Owners)
                MySession.Static.Gpss.SendModifyGpsRequest(owner, m_gps);
        }

        /// <summary>
        /// Handlers are detached first, so entities closed during base.Despawn cannot reach
        /// OnTrackedEntityClose or the inventory handler and mark the item as in transit.
        /// </summary>
        protected override void Despawn()
        {
            StopTrackingSalvageItem();
            m_cargoGridEntityId = 0;
            base.Despawn();
        }

        protected override void CleanUp_Internal()
        {
            StopTrackingSalvageItem();
            base.CleanUp_Internal();
        }

        /// <summary>
        /// Returns Guid.Empty when the condition is not a deliver-items condition. Callers treat
        /// Empty as nothing to track.
        /// </summary>
        private Guid GetSalvageItemUniqueId()
        {
            var itemCondition = ContractCondition as MyContractConditionDeliverItems;
            return itemCondition?.MatchUniqueId ?? Guid.Empty;
        }

        /// <summary>
        /// Always unsubscribes from the previous holder first, so handlers never stack, and clears
        /// the transit state. For a grid, every fat block's inventories are subscribed; for other
        /// entities, their own inventories are subscribed. Floating objects get only the close
        /// handler.
        /// </summary>
        private void StartTrackingSalvageItem(MyEntity entity)
        {
            StopTrackingSalvageItem();

            m_trackedEntityId = entity.EntityId;
            m_trackedEntity = entity;
            m_itemInTransit = false;
            m_transitSearchCount = 0;

            entity.OnClose += OnTrackedEntityClose;

            // Floating objects don't have inventory to subscribe to
            if (entity is MyFloatingObject)
                return;

            if (entity is MyCubeGrid grid)
            {
                foreach (MyCubeBlock block in grid.GetFatBlocks())
                {
                    SubscribeToInventories(block);
                }
            }
            else
            {
                SubscribeToInventories(entity);
            }
        }

        /// <summary>
        /// Attaches the handler to each non-null inventory and records it for later detaching.
        /// </summary>
        private void SubscribeToInventories(MyEntity entity)
        {
            for (int i = 0; i < entity.InventoryCount; i++)
            {
                var inventory = entity.GetInventory(i);
                if (inventory != null)
                {
                    inventory.InventoryContentChanged += OnTrackedInventoryContentChanged;
                    m_trackedInventories.Add(inventory);
                }
            }
        }

        /// <summary>
        /// Leaves m_trackedEntityId untouched, so the last holder's id is still saved.
        /// </summary>
        private void StopTrackingSalvageItem()
        {
            if (m_trackedEntity != null)
            {
                m_trackedEntity.OnClose -= OnTrackedEntityClose;
                m_trackedEntity = null;
            }

            foreach (var inventory in m_trackedInventories)
            {
                inventory.InventoryContentChanged -= OnTrackedInventoryContentChanged;
            }
            m_trackedInventories.Clear();
        }

        /// <summary>
        /// Reacts only to the current holder. Its position at close becomes the center of the
        /// transit search.
        /// </summary>
        private void OnTrackedEntityClose(MyEntity entity)
        {
            if (entity != m_trackedEntity)
                return;

            // Entity closed without the item being removed from inventory - item may still be floating
            MarkItemInTransit(entity.PositionComp.GetPosition());
        }

        /// <summary>
        /// Reacts only when the exact unique item is removed. Additions, zero changes and other
        /// items are ignored.
        /// </summary>
        private void OnTrackedInventoryContentChanged(MyInventoryBase inventory, MyPhysicalInventoryItem item, MyFixedPoint amount)
        {
            Guid uniqueId = GetSalvageItemUniqueId();
            if (uniqueId == Guid.Empty)
                return;

            if (item.Content == null || item.Content.UniqueId != uniqueId)
                return;

            if (amount >= 0)
                return;

            // Ignore changes coming from the tracked entity's own inventory while it is being
            // closed. A closing block of a tracked grid that stays is not ignored.
            bool entityInInventoryIsClosed =
                inventory.Entity is MyEntity entityInInventory
                && entityInInventory == m_trackedEntity
                && (entityInInventory.MarkedForClose || entityInInventory.Closed);

            if (entityInInventoryIsClosed)
                return;

            // Prefers the position of the entity owning the inventory, such as the block. It falls
            // back to the tracked entity and then to the spawn position.
            Vector3D position = inventory.Entity?.PositionComp?.GetPosition() ?? (m_trackedEntity?.PositionComp?.GetPosition() ?? GridPosition);
            MarkItemInTransit(position);
        }

        /// <summary>
        /// Stops all tracking and sets the search origin; the miss count restarts at zero.
        /// </summary>
        private void MarkItemInTransit(Vector3D position)
        {
            StopTrackingSalvageItem();
            m_itemInTransit = true;
            m_transitSearchCount = 0;
            m_lastKnownItemPosition = position;
        }

        /// <summary>
        /// Looks up the saved holder by id and confirms the item is still there. It checks a
        /// floating object's own item, a grid's block inventories, or another entity's inventories.
        /// Returns null when there is no id, the entity is gone or closing, or the item is absent.
        /// </summary>
        private MyEntity SearchForSalvageItemOnTrackedEntity(Guid uniqueId)
        {
            if (m_trackedEntityId == 0)
                return null;

            if (!MyEntities.TryGetEntityById(m_trackedEntityId, out MyEntity entity))
                return null;

            // Reject entities that exist in the entity registries but are already on their way out.
            if (entity.MarkedForClose || entity.Closed)
                return null;

            if (entity is MyFloatingObject floatingObject)
            {
                if (floatingObject.Item.Content?.UniqueId == uniqueId)
                    return floatingObject;
                return null;
            }

            if (entity is MyCubeGrid grid)
            {
                if (SearchGridForItem(grid, uniqueId))
                    return grid;
                return null;
            }

            if (SearchEntityInventoriesForItem(entity, uniqueId))
                return entity;

            return null;
        }

        /// <summary>
        /// Returns the first open entity in the sphere holding the item: a floating object carrying
        /// it, a grid with it in a block inventory, or another entity with it in an inventory. When
        /// several qualify, the order of the query results decides which wins.
        /// </summary>
        private MyEntity SearchForSalvageItemInTransit(Guid uniqueId, Vector3D searchCenter)
        {
            BoundingSphereD searchSphere = new BoundingSphereD(searchCenter, TRANSIT_SEARCH_RADIUS);
            MyGamePruningStructure.GetAllEntitiesInSphere(ref searchSphere, m_transitSearchResults, MyEntityQueryType.Both);

            MyEntity foundEntity = null;
            foreach (MyEntity entity in m_transitSearchResults)
            {
                if (entity.MarkedForClose || entity.Closed)
                    continue;

                if (entity is MyFloatingObject floatingObject)
                {
                    if (floatingObject.Item.Content?.UniqueId == uniqueId)
                    {
                        foundEntity = floatingObject;
                        break;
                    }
                }
                else if (entity is MyCubeGrid grid)
                {
                    if (SearchGridForItem(grid, uniqueId))
                    {
                        foundEntity = grid;
                        break;
                    }
                }
                else if (entity.HasInventory && SearchEntityInventoriesForItem(entity, uniqueId))
                {
                    foundEntity = entity;
                    break;
                }
            }

            m_transitSearchResults.Clear();
            return foundEntity;
        }

        /// <summary>
        /// Scans only blocks that have inventories and stops at the first match.
        /// </summary>
        private static bool SearchGridForItem(MyCubeGrid grid, Guid uniqueId)
        {
            foreach (MyCubeBlock block in grid.GetFatBlocks())
            {
                if (block.HasInventory && SearchEntityInventoriesForItem(block, uniqueId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks every inventory slot of the entity, skipping null ones, and matches on the item's
        /// unique id.
        /// </summary>
        private static bool SearchEntityInventoriesForItem(MyEntity entity, Guid uniqueId)
        {
            for (int i = 0; i < entity.InventoryCount; i++)
            {
                var inventory = entity.GetInventory(i);
                if (inventory != null)
                {
                    foreach (var item in inventory.GetItems())
                    {
                        if (item.Content?.UniqueId == uniqueId)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The cast result is used unchecked, so the base builder must already be a salvage
        /// builder. Transit state is not saved; BeforeStart rebuilds it.
        /// </summary>
        public override MyObjectBuilder_Contract GetObjectBuilder()
        {
            MyObjectBuilder_Contract ob = base.GetObjectBuilder();
            MyObjectBuilder_ContractSalvage builder = ob as MyObjectBuilder_ContractSalvage;
            builder.GridPosition = GridPosition;
            builder.PrefabName = PrefabName;
            builder.GridEntityId = m_cargoGridEntityId;
            // Writes null instead of an empty list when no grids are recorded.
            builder.GridEntityIds = m_gridEntityIds.Count > 0 ? new List<long>(m_gridEntityIds) : null;
            builder.GridDistance = GridDistance;
            builder.Spawned = m_spawned;
            builder.ClaimTimerStarted = m_claimTimerStarted;
            builder.PlanetEntityId = m_planetEntityId;
            builder.TrackedEntityId = m_trackedEntityId;
            builder.SpawnGroupSubtypeId = m_spawnGroupSubtypeId;
            return ob;
        }

        /// <summary>
        /// A saved id list takes priority and supplies the cargo id from GridEntityId. A save
        /// holding only a positive GridEntityId yields a one-element list. With neither, the cargo
        /// id stays unset.
        /// </summary>
        public override void Init(MyObjectBuilder_Contract ob)
        {
            base.Init(ob);
            if (ob is MyObjectBuilder_ContractSalvage builder)
            {
                GridPosition = builder.GridPosition;
                PrefabName = builder.PrefabName;
                GridDistance = builder.GridDistance;
                m_spawned = builder.Spawned;
                m_claimTimerStarted = builder.ClaimTimerStarted;
                m_planetEntityId = builder.PlanetEntityId;
                m_trackedEntityId = builder.TrackedEntityId;
                m_spawnGroupSubtypeId = builder.SpawnGroupSubtypeId;
                m_gridEntityIds.Clear();
                if (builder.GridEntityIds != null && builder.GridEntityIds.Count > 0)
                {
                    m_gridEntityIds.AddRange(builder.GridEntityIds);
                    m_cargoGridEntityId = builder.GridEntityId;
                }
                else if (builder.GridEntityId > 0)
                {
                    m_gridEntityIds.Add(builder.GridEntityId);
                    m_cargoGridEntityId = builder.GridEntityId;
                }
            }
        }

        /// <summary>
        /// Activation creates the marker with its sound.
        /// </summary>
        protected override void Activate_Internal(MyTimeSpan timeOfActivation)
        {
            base.Activate_Internal(timeOfActivation);
            CreateGpsForOwners();
        }

        /// <summary>
        /// Collects inventory slot 0 of each block that has one and shuffles them. Adds one item
        /// with a fresh Guid to the first inventory whose constraint allows the type and which
        /// accepts it. Returns false, with uniqueId Empty, when there are no inventories, the id is
        /// not a physical object, or no inventory accepts the item.
        /// </summary>
        private bool PlaceSalvagedItemInInventory(MyCubeGrid grid, MyDefinitionId itemDefinitionId, out Guid uniqueId)
        {
            uniqueId = Guid.Empty;

            List<MyInventory> availableInventories = new List<MyInventory>();
            foreach (MySlimBlock block in grid.GetBlocks())
            {
                if (block.FatBlock?.GetInventory(0) is MyInventory inventory)
                    availableInventories.Add(inventory);
            }

            if (availableInventories.Count == 0)
                return false;

            if (MyObjectBuilderSerializerKeen.CreateNewObject(itemDefinitionId) is not MyObjectBuilder_PhysicalObject ob)
                return false;

            ob.UniqueId = Guid.NewGuid();
            ShuffleInPlace(availableInventories);
            foreach (var furtherInventory in availableInventories)
            {
                if (furtherInventory.CheckConstraint(ob.GetObjectId()) && furtherInventory.AddItems(1, ob))
                {
                    uniqueId = ob.UniqueId;
                    return true;
                }
            }
            return false;
        }

        private void CreateGpsForOwners(bool playSoundOnCreation = true)
        {
            // The display name is the localized contract name, followed by " - " and the item's
            // display name when the item definition resolves; Name keeps the plain contract name.
            string gpsDisplayName = MyTexts.GetString(MyCommonTexts.Contract_Salvage_GpsName);
            if (ContractCondition is MyContractConditionDeliverItems itemCondition)
            {
                MyPhysicalItemDefinition definition = MyDefinitionManager.Static.GetPhysicalItemDefinition(itemCondition.ItemType);
                if (definition != null)
                {
                    gpsDisplayName += " - " + definition.DisplayNameText;
                }
            }

            // Replaces m_gps each call; the marker starts at the spawn position until a grid id is
            // attached.
            m_gps = new MyGps
            {
                DisplayName = gpsDisplayName,
                Name = MyTexts.GetString(MyCommonTexts.Contract_Salvage_GpsName),
                Description = MyTexts.GetString(MyCommonTexts.Contract_Salvage_GpsDescription),
                Coords = GridPosition,
                ShowOnHud = true,
                DiscardAt = null,
                ContractId = Id,
                GPSColor = Color.DarkOrange
            };
            m_gps.UpdateHash();

            foreach (long player in Owners)
            {
                MySession.Static.Gpss.SendAddGpsRequest(player, ref m_gps, 0, playSoundOnCreation);
            }
        }

        /// <summary>
        /// A failing or abandoning player also loses this contract's marker.
        /// </summary>
        protected override void FailFor_Internal(long player, bool abandon = false)
        {
            base.FailFor_Internal(player, abandon);
            RemoveAllContractGpsForPlayer(player);
        }

        /// <summary>
        /// A finishing player also loses this contract's marker.
        /// </summary>
        protected override void FinishFor_Internal(long player, int rewardeeCount)
        {
            base.FinishFor_Internal(player, rewardeeCount);
            RemoveAllContractGpsForPlayer(player);
        }

        public override MyDefinitionId? GetDefinitionId()
        {
            // Without a stored type definition, a fixed salvage definition id is returned.
            if (m_contractTypeDefinition != null)
                return m_contractTypeDefinition.Id;

            // Backwards compatibility; old contract with no persisted definition id that will not be in the pool anyway.
            return new MyDefinitionId(typeof(MyObjectBuilder_ContractTypeDefinition), "SalvageCloseRange");
        }

        /// <summary>
        /// Adds salvage fields to the base debug text; the tracked entity shows 0 when nothing is
        /// tracked.
        /// </summary>
        public override string ToDebugString()
        {
            StringBuilder sb = new StringBuilder(base.ToDebugString());
            sb.AppendLine($"Grid Position: {GridPosition}");
            sb.AppendLine($"Prefab Name: {PrefabName}");
            sb.AppendLine($"Grid Entity Ids: {string.Join(", ", m_gridEntityIds)}");
            sb.AppendLine($"Cargo Grid Entity Id: {m_cargoGridEntityId}");
            sb.AppendLine($"Item In Transit: {m_itemInTransit}");
            sb.AppendLine($"Tracked Entity: {m_trackedEntity?.EntityId ?? 0}");
            return sb.ToString();
        }
    }
}
