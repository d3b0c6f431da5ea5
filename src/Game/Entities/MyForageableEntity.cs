/*
 * Represents a harvestable environment item on a planet that a player or a collector block can
 * forage. A caller invokes Forage, which raises a reliable multiplayer event that runs the
 * server-side handler. That handler fills the item's own inventory from its random cargo component
 * and moves everything into the picker's inventory, or drops the leftovers in a loot bag. It then
 * updates per-player session counters and disables the item in its environment sector. Init builds
 * the model, Havok physics body and components from the object builder and finds the owning sector
 * through the planet when none was given; GetObjectBuilder writes back the planet, sector and item
 * ids that Init reads.
 */
using Havok;
using Sandbox.Definitions;
using Sandbox.Engine.Multiplayer;
using Sandbox.Engine.Physics;
using Sandbox.Engine.Utils;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Cube;
using Sandbox.Game.Entities.Planet;
using Sandbox.Game.WorldEnvironment;
using Sandbox.Game.World;
using Sandbox.ModAPI;
using VRage.Game;
using VRage.Game.Components;
using VRage.Game.Components.Interfaces;
using VRage.Game.Entity;
using VRage.Game.ModAPI;
using VRage.Network;
using VRage.ObjectBuilders;
using VRage.Definitions;
using VRage.Utils;
using VRageMath;
using VRage.Game.ModAPI.Interfaces;
using VRage.Game.ObjectBuilders;

namespace Sandbox.Game.Entities
{
    /// <summary>
    /// Registers the class as the entity type for MyObjectBuilder_ForageableEntity; the two
    /// multiplayer interfaces let Forage raise its event on this instance.
    /// </summary>
    [MyEntityType(typeof(MyObjectBuilder_ForageableEntity), true)]
    public class MyForageableEntity : MyEntity, IMyEventProxy, IMyEventOwner
    {
        /// <summary>
        /// Owning environment sector, set by the sector constructor or looked up in Init. SectorId,
        /// PlanetId and the disable call after foraging all read it, so they need it to be
        /// non-null.
        /// </summary>
        private MyEnvironmentSector m_sector;
        public long SectorId
        {
            get { return m_sector.SectorId; }
        }

        public long PlanetId
        {
            get { return m_sector.Parent.EntityId; }
        }

        public int ItemId { get; private set; }

        public MyEnvironmentSector EnvironmentSector
        {
            get { return m_sector; }
        }

        public bool WasForaged { get; internal set; } = false;
        public bool IsBeingForaged { get; private set; } = false;
        public MyForageableDefinition Definition { get; private set; }

        public MyForageableEntity()
        {
        }

        /// <summary>
        /// Used when a sector spawns the item itself; Save is cleared so the entity is not written
        /// out with the world.
        /// </summary>
        public MyForageableEntity(MyEnvironmentSector sector, MyForageableDefinition definition)
        {
            m_sector = sector;
            Definition = definition;
            Save = false;
        }

        /// <summary>
        /// Flags the item as in progress locally, then sends Forage_Implementation to the server. A
        /// null collectorId means the sending player forages by hand; otherwise it is the entity id
        /// of the collecting entity.
        /// </summary>
        public void Forage(long? collectorId = null)
        {
            IsBeingForaged = true;
            MyMultiplayer.RaiseEvent<MyForageableEntity, long?>(this, x => x.Forage_Implementation, collectorId);
        }

        /// <summary>
        /// Server-side handler. It returns early for closing or already-foraged items, so a second
        /// request for the same item does nothing.
        /// </summary>
        [Reliable, Server(ValidationType.Ownership)]
        private void Forage_Implementation(long? collectorId)
        {
            if (MarkedForClose || WasForaged)
                return;

            MyInventory detectorInventory = null;
            MyEntity collectorEntity = null;
            if (!collectorId.HasValue)
            {
                // Manual foraging: the sender's client id is mapped to an identity, then to that
                // player's character inventory, and any missing link yields null.
                detectorInventory = MySession.Static.Players.TryGetPlayer(MySession.Static.Players.TryGetIdentityId(MyEventContext.Current.Sender.Value))?.Character?.GetInventory();
            }
            else
            {
                collectorEntity = MyEntities.GetEntityById(collectorId.Value);
                detectorInventory = collectorEntity?.GetInventory();
            }

            // With no receiving inventory the in-progress flag is cleared and WasForaged stays
            // false, so the item can be foraged again later.
            if (detectorInventory == null)
            {
                IsBeingForaged = false;
                return;
            }

            IMyRandomCargoEntityComponent cargoComponent;
            Components.TryGet(out cargoComponent);

            MyInventoryBase forageableInventoryBase;
            Components.TryGet(out forageableInventoryBase);
            var forageableInventory = forageableInventoryBase as MyInventory;

            // Fills this entity's own inventory with random cargo. The item count read right after
            // is the amount the session counters receive.
            cargoComponent.SpawnRandomCargo();

            var numberOfSpawnedItems = forageableInventory.GetItemsCount();

            // Try to transfer everything to the detectors inventory. If that is not possible
            // something in the inventory is full. Spawn a loot bag to get the remaining items.
            if (!MyInventory.TryTransferAll(forageableInventory, detectorInventory))
            {
                // Detaches the inventory from this entity so the same inventory object, still
                // holding the untransferred items, can be attached to the loot bag inside the
                // deferred spawn callback.
                Components.Remove<MyInventoryBase>(forageableInventory);

                var position = WorldMatrix;
                // The bag spawns two units above the item along its own up axis; for example, an
                // item at the origin whose up is world up gives a bag at (0, 2, 0).
                position.Translation += position.Up * 2.0;

                MyLootBagDefinition lootBagDef = MyDefinitionManager.Static.GetLootBagDefinition(MyCubeSize.Small);
                // The bag is created later through the floating-object queue, and the lambda
                // captures position and forageableInventory.
                MyFloatingObjects.EnqueueCargoContainerBagSpawn(() =>
                {
                    var lootInventoryBag = MyEntities.CreateFromComponentContainerDefinitionAndAdd(lootBagDef.ContainerDefinition) as MyCargoContainerInventoryBagEntity;

                    if (lootInventoryBag == null)
                        return;

                    // Add the new inventory to the loot bag
                    lootInventoryBag.Components.Add<MyInventoryBase>(forageableInventory);
                    // Set flag on my loot bag that it must be deleted when empty
                    forageableInventory.RemoveEntityOnEmpty = true;

                    // Setting source bag position, do not offset position by bounding box
                    lootInventoryBag.PositionComp.SetWorldMatrix(position, null, false, true, true);
                    // The bag's integrity comes from the small-grid loot bag definition fetched
                    // above.
                    lootInventoryBag.Integrity = lootBagDef.Health;

                    // Add the loot bag to the scene
                    lootInventoryBag.OnAddedToScene(null);
                });
            }
            else if (collectorId.HasValue)
            {
                // Collector foraging: the credit goes to the client of the block's owner and is
                // kept under the collector counter, not the manual one.
                if (collectorEntity is MyCubeBlock collector)
                {
                    var playerId = MySession.Static.Players.TryGetClientId((collectorEntity as MyCubeBlock).OwnerId);

                    ReportForagedByCollectorAmount(playerId, numberOfSpawnedItems);
                }                
            }
            else
            {
                // Manual foraging is credited to the sender's client id.
                ReportForagedAmount(MyEventContext.Current.Sender.Value, numberOfSpawnedItems);
            }         


            // Reached on both the full-transfer path and the loot-bag path, so the item is
            // consumed whenever its cargo was spawned.
            IsBeingForaged = false;
            WasForaged = true;
            // Turns off this item's slot in the sector by its ItemId, which ties the entity's
            // state back to the environment data.
            m_sector.EnableItem(ItemId, false);
        }

        /// <summary>
        /// Adds the amount to the running total for playerId and creates the entry on first use;
        /// for example, 3 items and then 2 items for the same client leave 5.
        /// </summary>
        private void ReportForagedAmount(ulong playerId, int amount)
        {
            if (MySession.Static.NumberForagedItems.ContainsKey(playerId))
            {
                MySession.Static.NumberForagedItems[playerId] += amount;
            }
            else
            {
                MySession.Static.NumberForagedItems.Add(playerId, amount);
            }
        }

        /// <summary>
        /// Same accumulation as ReportForagedAmount, kept in a separate dictionary for collector
        /// blocks.
        /// </summary>
        private void ReportForagedByCollectorAmount(ulong playerId, int amount)
        {
            if (MySession.Static.NumberCollectorForagedItems.ContainsKey(playerId))
            {
                MySession.Static.NumberCollectorForagedItems[playerId] += amount;
            }
            else
            {
                MySession.Static.NumberCollectorForagedItems.Add(playerId, amount);
            }
        }

        /// <summary>
        /// SyncFlag is set before base.Init. A builder of another type stops right after base
        /// initialization, leaving no model, physics or components.
        /// </summary>
        public override void Init(MyObjectBuilder_EntityBase objectBuilder)
        {
            SyncFlag = true;
            base.Init(objectBuilder);
            MyObjectBuilder_ForageableEntity builder = objectBuilder as MyObjectBuilder_ForageableEntity;
            if (builder == null)
                return;

            ItemId = builder.ItemId;

            // For example, sector 12 and item 5 give "Forageable_12_5".
            DisplayName = Name = "Forageable_" + builder.SectorId + "_" + ItemId;

            MyForageableDefinition definition = MyDefinitionManager.Static.GetDefinition<MyForageableDefinition>(builder.PhysicalItemDefinitionId.SubtypeId);
            Definition = definition;

            if (objectBuilder != null)
                WorldMatrix = objectBuilder.PositionAndOrientation.Value.GetMatrix();

            // An entity loaded from a save comes through the parameterless constructor, so its
            // sector is found through the planet id. A missing planet or environment component
            // leaves m_sector null.
            if (m_sector == null)
            {
                MyPlanetEnvironmentComponent env = (MyEntities.GetEntityById(builder.PlanetId) as MyPlanet)?.Components.Get<MyPlanetEnvironmentComponent>();
                m_sector = env?.GetSectorById(builder.SectorId);
            }

            // The definition's model serves as both the visual and the collision model.
            RefreshModels(definition.Model, definition.Model);

            // The list shape wraps every Havok shape of the collision model. The body gets
            // unlocked speed limits and is placed at the world matrix assigned above, so the
            // matrix must be set first.
            HkListShape shape = new HkListShape(ModelCollision.HavokCollisionShapes, ModelCollision.HavokCollisionShapes.Length, HkReferencePolicy.None);
            MyPhysicsBody body = new MyPhysicsBody(this, RigidBodyFlag.RBF_UNLOCKED_SPEEDS);

            body.CreateFromCollisionObject(shape, Vector3.Zero, WorldMatrix);

            Physics = body;
            Physics.Enabled = true;
            // Local bounds come from the collision model's bounding box.
            PositionComp.LocalAABB = ModelCollision.BoundingBox;

            MyDefinitionId definitionId = builder.PhysicalItemDefinitionId;
            // Creates the entity's components from the definitions keyed by the item's type and
            // subtype ids; Forage_Implementation later looks up its cargo and inventory components
            // in this container.
            Components.InitComponents(builder.PhysicalItemDefinitionId.TypeId, definitionId.SubtypeId);
        }

        /// <summary>
        /// Writes the definition, planet, sector and item ids that Init reads back. PlanetId and
        /// SectorId go through m_sector.
        /// </summary>
        public override MyObjectBuilder_EntityBase GetObjectBuilder(bool copy = false)
        {
            MyObjectBuilder_ForageableEntity builder = (MyObjectBuilder_ForageableEntity)base.GetObjectBuilder(copy);
            builder.PhysicalItemDefinitionId = Definition.Id;
            builder.PlanetId = PlanetId;
            builder.SectorId = SectorId;
            builder.ItemId = ItemId;
            return builder;
        }
    }
}
