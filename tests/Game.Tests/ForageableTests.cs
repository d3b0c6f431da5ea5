/*
 * Tests forageable environment items on a planet. The constructor boots the game and builds a
 * planet environment component whose model list holds only the WildBush definition. It attaches
 * that component to the planet and adds the planet to the entity list. Spawn creates a sector from
 * item infos and hands all its items to one forageable proxy module, which creates the entities
 * the tests look up by item id. The tests cover creation, level of detail, using an item, action
 * hints, loading through replication and the planet's surface queries.
 */
using System.Collections.Generic;
using System.Linq;
using Sandbox;
using Sandbox.Definitions;
using Sandbox.Game;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Planet;
using Sandbox.Game.Localization;
using Sandbox.Game.Multiplayer;
using Sandbox.Game.Replication;
using Sandbox.Game.World;
using Sandbox.Game.WorldEnvironment;
using Sandbox.Game.WorldEnvironment.Modules;
using VRage;
using VRage.Game;
using VRage.Game.Entity.UseObject;
using VRage.Game.ObjectBuilders;
using VRage.Library.Collections;
using VRage.ObjectBuilders.Private;
using VRage.Serialization;
using VRageMath;
using VRageRender.Import;
using Xunit;

namespace Game.Tests
{
	public class ForageableTests
	{
		private static readonly MyDefinitionId m_berries = new MyDefinitionId(typeof(MyObjectBuilder_ConsumableItem), "Berries");
		private static readonly MyDefinitionId m_herbs = new MyDefinitionId(typeof(MyObjectBuilder_ConsumableItem), "Herbs");
		/// <summary>
		/// This is the sector centre for every Spawn call; item positions are offsets from it.
		/// </summary>
		private static readonly Vector3D m_center = new Vector3D(0, 1000, 0);

		private readonly MyPlanet m_planet = new MyPlanet(1000f) { Name = "Planet" };
		private readonly MyPlanetEnvironmentComponent m_environment;
		private readonly MyForageableEnvironmentProxy m_proxy = new MyForageableEnvironmentProxy();

		public ForageableTests()
		{
			MyProgram.Boot();
			var bush = MyDefinitionManager.Static.GetDefinition<MyForageableDefinition>("WildBush");
			m_environment = new MyPlanetEnvironmentComponent(new List<MyPhysicalModelDefinition> { bush });
			m_planet.Components.Add(m_environment);
			MyEntities.Add(m_planet);
		}

		// Items i lie at (3i, 0, 0) from the sector's centre, with the given model indices.
		private MyEnvironmentSector Spawn(int lod, params short[] models)
		{
			// Example: Spawn(1, 0, ~0, 5) makes three items at x = 0, 3 and 6 with model indices
			// 0, -1 and 5, in sector 7 at level of detail 1.
			var items = models.Select((m, i) => new ItemInfo { Position = new Vector3(3 * i, 0, 0), Rotation = Quaternion.Identity, ModelIndex = m }).ToList();
			MyEnvironmentSector sector = m_environment.CreateSector(7, m_center, lod, items);
			// The proxy is given every item index, 0 to count - 1, and decides itself which items
			// get entities.
			sector.AddModule(m_proxy, Enumerable.Range(0, items.Count).ToList());
			return sector;
		}

		private static void Use(MyForageableEntity entity)
		{
			// The use object is built directly for the entity with an identity dummy matrix, then
			// used with its primary action by the local character.
			MyUseObjectBase useObject = MyUseObjectFactory.CreateUseObject("forageable", entity, "detector_forageable", new MyModelDummy { Matrix = Matrix.Identity }, 0);
			useObject.Use(useObject.PrimaryAction, MySession.Static.LocalCharacter);
		}

		[Fact]
		public void ProxyCreatesOneEntityPerForageableItemOfTheSector()
		{
			// The first argument is the level of detail; the two zeros after it are two items with
			// model index 0.
			Spawn(0, 0, 0);

			MyForageableEntity first = m_proxy.GetEntityByItemId(0), second = m_proxy.GetEntityByItemId(1);
			Assert.Same(first, MyEntities.GetEntityById(first.EntityId));
			Assert.Same(second, MyEntities.GetEntityById(second.EntityId));
			Assert.NotEqual(first.EntityId, second.EntityId);
			Assert.Equal(m_center + new Vector3D(3, 0, 0), second.WorldMatrix.Translation);
			// The name joins sector id 7 and item id 1.
			Assert.Equal("Forageable_7_1", second.Name);
			Assert.Equal("WildBush", second.Definition.Id.SubtypeName);
			Assert.Equal(m_planet.EntityId, second.PlanetId);
		}

		[Fact]
		public void EntitiesExistOnlyAtTheSpawningLodAndOnlyForEnabledForageableItems()
		{
			MyEnvironmentSector sector = Spawn(1, 0, ~0, 5);
			Assert.Null(m_proxy.GetEntityByItemId(0));

			sector.SetLod(0);
			MyForageableEntity entity = m_proxy.GetEntityByItemId(0);
			Assert.NotNull(entity);
			// Item 1 has model index ~0. Item 2 has index 5, which has no entry in the one-model
			// list given to the environment. So neither gets an entity.
			Assert.Null(m_proxy.GetEntityByItemId(1));
			Assert.Null(m_proxy.GetEntityByItemId(2));

			// Leaving the spawning level of detail closes the entity and removes it from the
			// entity list.
			sector.SetLod(1);
			Assert.True(entity.MarkedForClose);
			Assert.Null(MyEntities.GetEntityById(entity.EntityId));
		}

		[Fact]
		public void UseMovesTheCargoToTheCharacterAndRemovesOnlyThatEntity()
		{
			MyEnvironmentSector sector = Spawn(0, 0, 0);
			MyForageableEntity foraged = m_proxy.GetEntityByItemId(0), other = m_proxy.GetEntityByItemId(1);

			Use(foraged);

			MyInventory inventory = MySession.Static.LocalCharacter.GetInventory();
			// The bush's whole cargo, 3 berries and 2 herbs, fits into the character's inventory,
			// so all of it moves.
			Assert.Equal((MyFixedPoint)3, inventory.GetItemAmount(m_berries));
			Assert.Equal((MyFixedPoint)2, inventory.GetItemAmount(m_herbs));
			// The per-player count is expected to rise by 2 for each bush used: 2 here, then 4
			// after the second bush below.
			Assert.Equal(2, MySession.Static.NumberForagedItems[Sync.MyId]);
			Assert.True(foraged.WasForaged && foraged.MarkedForClose);
			Assert.Null(MyEntities.GetEntityById(foraged.EntityId));
			Assert.Null(m_proxy.GetEntityByItemId(0));
			// Item 0's model index becomes ~0, the value the previous test shows gets no entity.
			Assert.Equal(~0, sector.DataView.Items[0].ModelIndex);
			Assert.Same(other, m_proxy.GetEntityByItemId(1));
			Assert.Same(other, MyEntities.GetEntityById(other.EntityId));

			Use(other);
			Assert.Equal(4, MySession.Static.NumberForagedItems[Sync.MyId]);
		}

		[Fact]
		public void WhatDoesNotFitTheCharacterGoesIntoALootBag()
		{
			Spawn(0, 0);
			MyForageableEntity entity = m_proxy.GetEntityByItemId(0);
			MyInventory cargo = entity.GetInventory();
			MyInventory inventory = MySession.Static.LocalCharacter.GetInventory();
			// With a volume limit of 1.5 and 2 berries already held, only one more berry fits. The
			// inventory goes from 2 to 3 berries, and the rest of the cargo stays behind.
			inventory.MaxVolume = (MyFixedPoint)1.5f;
			inventory.AddItems(2, new MyObjectBuilder_ConsumableItem { SubtypeName = "Berries" });

			Use(entity);

			Assert.Equal((MyFixedPoint)3, inventory.GetItemAmount(m_berries));
			Assert.Equal((MyFixedPoint)0, inventory.GetItemAmount(m_herbs));
			// cargo was read from the forageable before Use, and its Entity is now the loot bag.
			// So the same inventory object is expected to be handed to the bag, not copied.
			var bag = Assert.IsType<MyCargoContainerInventoryBagEntity>(cargo.Entity);
			Assert.Equal((MyFixedPoint)2, cargo.GetItemAmount(m_berries));
			Assert.Equal((MyFixedPoint)2, cargo.GetItemAmount(m_herbs));
			Assert.True(cargo.RemoveEntityOnEmpty);
			Assert.Equal(100f, bag.Integrity);
			// The bag is expected 2 units above the forageable along its world Up vector.
			Assert.Equal(entity.WorldMatrix.Translation + entity.WorldMatrix.Up * 2.0, bag.WorldMatrix.Translation);
			Assert.True(bag.InScene);
			Assert.Same(bag, MyEntities.GetEntityById(bag.EntityId));
			// In this case, where part of the cargo went into a bag, no foraging is counted.
			Assert.False(MySession.Static.NumberForagedItems.ContainsKey(Sync.MyId));
			Assert.True(entity.MarkedForClose);
		}

		[Fact]
		public void ActionInfoHintsTheUseKey()
		{
			Spawn(0, 0);
			// A default dummy with no matrix set is enough for the action info.
			MyUseObjectBase useObject = MyUseObjectFactory.CreateUseObject("forageable", m_proxy.GetEntityByItemId(0), "detector_forageable", new MyModelDummy(), 0);

			MyActionDescription info = useObject.GetActionInfo(UseActionEnum.Manipulate);

			Assert.Equal(MySpaceTexts.NotificationHint_ForageableObject, info.Text);
			Assert.Equal("[USE]", info.FormatParams.Single());
			Assert.Equal("USE", info.JoystickFormatParams.Single());
		}

		[Fact]
		public void ReplicableLoadCreatesTheEntityFromItsBuilderAndHandsItBackToTheProxy()
		{
			Spawn(0, 0, 0);
			MyForageableEntity original = m_proxy.GetEntityByItemId(1);
			var stream = new BitStream();
			// The builder is serialized, then the proxy is closed before loading. The final
			// asserts expect the loaded entity to be mapped to item 1 again.
			var builder = (MyObjectBuilder_ForageableEntity)original.GetObjectBuilder();
			MySerializer.Write(stream, ref builder, MyObjectBuilderSerializer.Dynamic);
			m_proxy.Close();
			// The replicable type is looked up for the original entity, and the instance is
			// created with non-public constructors allowed.
			var replicable = (IMyReplicable)System.Activator.CreateInstance(new MyReplicableFactory().FindTypeFor(original), true);

			// Rewinds the stream so that OnLoad reads what Write put in.
			stream.ResetRead();
			replicable.OnLoad(stream, loaded => Assert.True(loaded));

			var entity = (MyForageableEntity)MyEntities.GetEntityById(original.EntityId);
			Assert.NotSame(original, entity);
			Assert.Equal(1, entity.ItemId);
			Assert.Equal(7, entity.SectorId);
			Assert.Equal("WildBush", entity.Definition.Id.SubtypeName);
			Assert.Equal(original.WorldMatrix.Translation, entity.WorldMatrix.Translation);

			// Destroying the client replica is expected to leave the entity open and still mapped
			// in the proxy.
			replicable.OnDestroyClient();
			Assert.False(entity.MarkedForClose);
			Assert.Same(entity, m_proxy.GetEntityByItemId(1));
		}

		[Fact]
		public void SurfaceOfASphereIsFlatAroundAPointAndTheCentreHasNoSurface()
		{
			MatrixD matrix = MatrixD.Identity;
			matrix.Translation = new Vector3D(100, 200, 300);
			m_planet.WorldMatrix = matrix;
			// The world matrix puts the planet's centre at (100, 200, 300); the query point is
			// offset (400, 700, 0) from it.
			Vector3D point = m_planet.GetClosestSurfacePointGlobal(new Vector3D(500, 900, 300));

			Assert.True(m_planet.IsSurfaceFlat(point, 0.99f, out Vector3D normal));
			// The normal is compared, up to sign, with the direction from the centre to the
			// surface point, to six decimal places.
			Assert.Equal(1.0, System.Math.Abs(Vector3D.Dot(normal, Vector3D.Normalize(point - new Vector3D(100, 200, 300)))), 6);

			// At the centre itself there is no surface direction, and the normal comes back as
			// zero.
			Assert.False(m_planet.IsSurfaceFlat(new Vector3D(100, 200, 300), 0.99f, out normal));
			Assert.Equal(Vector3D.Zero, normal);
		}
	}
}
