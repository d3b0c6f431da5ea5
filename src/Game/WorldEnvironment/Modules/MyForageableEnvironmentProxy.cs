/*
 * Manages the forageable entities of one environment sector. On the server, when the sector is at
 * the spawning LOD, item ids are turned into MyForageableEntity objects in a parallel task, and
 * the completion callback collects them into a map keyed by item id; leaving that LOD closes and
 * clears them. Foraging an item closes its entity, raises a sector item event carrying its matrix
 * and bounds, and plays a particle effect, while the replicable registers or unregisters
 * client-side entities in the same map. The m_entitiesSpawned flag ties spawn start, completion
 * and removal together.
 */
using System;
using System.Collections.Generic;
using Sandbox.Definitions;
using Sandbox.Game.Entities;
using Sandbox.Game.WorldEnvironment.Definitions;
using VRageMath;
using Sandbox.Game.WorldEnvironment.ObjectBuilders;
using VRage.Game.ObjectBuilders;
using VRage.ObjectBuilders;
using ParallelTasks;
using VRage.Collections;
using VRage.Game;
using VRage;
using VRage.ModAPI;
using VRage.Dedicated;
using VRageRender;
using VRage.Game.Models;
using VRage.Library.Utils;
using VRage.Game.Entity;
using VRage.Utils;
using Sandbox.Game.Multiplayer;
using Sandbox.Engine.Physics;
using Sandbox.Engine.Utils;
using Sandbox.Game.Entities.Planet;

namespace Sandbox.Game.WorldEnvironment.Modules
{
	public class MyForageableEnvironmentProxy : IMyEnvironmentModuleProxy
	{
		/// <summary>
		/// Work item for the parallel task: CreateForageableEntities runs first and fills
		/// m_entities, then FinishEntitiesCreation reads that list.
		/// </summary>
		private class CreateForageableEntitiesData : WorkData
		{
			private MyEnvironmentSector m_sector;
			private List<int> m_itemIds;
			private List<IMyEntity> m_entities;

			public CreateForageableEntitiesData(List<int> itemIds, MyEnvironmentSector sector)
			{
				m_itemIds = itemIds;
				m_sector = sector;
			}

			public void CreateForageableEntities()
			{
				// Marks this thread as creating entities so the entities it constructs are
				// collected in per-thread storage, read back below.
				MyEntityIdentifier.InEntityCreationBlock = true;
				MyEntityIdentifier.LazyInitPerThreadStorage(2048);

				foreach (int itemId in m_itemIds)
				{
					var item = m_sector.DataView.Items[itemId];
					var position = m_sector.SectorCenter + item.Position;

					// A negative model index marks a foraged item; ~ recovers the model index,
					// e.g. -1 gives 0 and -5 gives 4.
					if(item.ModelIndex < 0)
					{
						// Negative result means a foraged item that could be spawned back upon join.
						MyPlanetEnvironmentComponent planetEnvironment;
						if(m_sector.Owner.Entity.Components.TryGet<MyPlanetEnvironmentComponent>(out planetEnvironment))
						{
							short modelIndex = (short)~item.ModelIndex;
							MyModel model = MyModels.GetModelOnlyData(m_sector.Owner.GetModelForId(modelIndex).Model);
							// Falls back to a half-unit box when the model data is not available.
							Vector3 halfSize = (model != null) ? model.BoundingBoxSizeHalf : Vector3.Half;

							BoundingBoxD bb = new BoundingBoxD(position - halfSize, position + halfSize);

							planetEnvironment.NotifyTrySpawnDisabledForagedObject(itemId, m_sector.SectorId, bb, position);
						}

					}
					else
					{
						var definition = m_sector.Owner.GetModelForId(item.ModelIndex);
						if(definition != null)
						{
							var matrix = MatrixD.CreateFromTransformScale(item.Rotation, position, Vector3D.One);
							m_sector.DataView.GetLogicalSector(itemId, out int offsetInModule, out MyLogicalEnvironmentSectorBase logicalSector);
							// The entity id is built from the planet entity name, logical sector
							// id, definition subtype and offset in the module.
							string entityName = string.Format("P({0})S({1})A({2}__{3})", m_sector.Owner.Entity.Name, logicalSector.Id, definition.Id.SubtypeName, offsetInModule);
							long entityId = MyEntityIdentifier.ConstructIdFromString(MyEntityIdentifier.ID_OBJECT_TYPE.PLANET_ENVIRONMENT_ITEM, entityName);

							var entity = new MyForageableEntity(m_sector, definition as MyForageableDefinition);
							entity.WorldMatrix = matrix;
							entity.EntityId = entityId;
							MyObjectBuilder_ForageableEntity objectBuilder = new MyObjectBuilder_ForageableEntity()
							{
								PhysicalItemDefinitionId = definition.Id,
								PositionAndOrientation = new MyPositionAndOrientation(matrix),
								SectorId = m_sector.SectorId,
								PlanetId = m_sector.Parent.EntityId,
								ItemId = itemId
							};
							entity.Init(objectBuilder);
						}
					}
				}

				// Collects every entity created on this thread during the loop, then clears the
				// storage and leaves the creation block.
				m_entities = new List<IMyEntity>();
				MyEntityIdentifier.GetPerThreadEntities(m_entities);
				MyEntityIdentifier.ClearPerThreadEntities();
				MyEntityIdentifier.InEntityCreationBlock = false;
			}

			public Dictionary<int, MyForageableEntity> FinishEntitiesCreation()
			{
				Dictionary<int, MyForageableEntity> finishedEntities = new Dictionary<int, MyForageableEntity>();
				foreach (var entity in m_entities)
				{
					IMyEntity placeHolder;
					// Only entities not already registered under their id are added and announced
					// as created; all of them still go into the result.
					if (!MyEntityIdentifier.TryGetEntity(entity.EntityId, out placeHolder) || placeHolder == null)
					{
						MyEntity entityCall = (MyEntity)entity;
						MyEntities.Add(entityCall);
						MyEntities.RaiseEntityCreated(entityCall);
					}

					MyForageableEntity forageableEntity = (MyForageableEntity)entity;
					// Dictionary.Add throws if two entities share an ItemId.
					finishedEntities.Add(forageableEntity.ItemId, forageableEntity);
				}
				return finishedEntities;
			}
		}

		private MyEnvironmentSector m_sector;
		/// <summary>
		/// Item id to spawned entity; the replicable also adds and removes client-side entities
		/// here.
		/// </summary>
		private Dictionary<int, MyForageableEntity> m_entities = new Dictionary<int, MyForageableEntity>();
		private List<int> m_items;
		/// <summary>
		/// True from the start of a spawn until RemoveEntities; FinishForageableEntities checks it
		/// to discard batches that finish late.
		/// </summary>
		private bool m_entitiesSpawned;

		[Serializable]
		private struct ForageData
		{
			public MatrixD WorldMatrix;
			public BoundingBox LocalAABB;
		}

		public void Init(MyEnvironmentSector sector, List<int> items)
		{
			m_sector = sector;
			m_items = items;

			if (ShouldSpawnEntities(m_sector.LodLevel))
			{
				StartSpawningEntities();
			}
		}

		public void Close()
		{
			RemoveEntities();
		}
		
		public MyForageableEntity GetEntityByItemId(int itemId)
		{
			return m_entities.GetValueOrDefault(itemId);
		}

		/// <summary>
		/// Spawns or removes entities only when the new LOD crosses the spawning threshold relative
		/// to the current state.
		/// </summary>
		public void CommitLodChange(int lodBefore, int lodAfter)
		{
			bool shouldSpawnEntities = ShouldSpawnEntities(lodAfter);
			
			if (!shouldSpawnEntities && m_entitiesSpawned)
			{
				RemoveEntities();
			}
			else if (shouldSpawnEntities && !m_entitiesSpawned)
			{
				StartSpawningEntities();
			}
		}

		public void CommitPhysicsChange(bool enabled)
		{}

        public void OnItemChange(int item, short newModel)
        {
            // Only the server creates or removes forageable entities here.
            if (!Sync.IsServer)
            {
                return;
            }

            // negative model value means "preserve the model in definition" as used for foraged items.
            bool shouldSpawnEntity = newModel >= 0 && ShouldSpawnEntities(m_sector.LodLevel);
            bool entityCreated = m_entities.TryGetValue(item, out MyForageableEntity entity);
            if (shouldSpawnEntity && !entityCreated)
			{
				// Spawns a one-item batch through the same parallel path used for whole sectors.
				Parallel.Start(CreateForageableEntities, FinishForageableEntities, new CreateForageableEntitiesData(new List<int>(){item}, m_sector));
			}
			else if(!shouldSpawnEntity & entityCreated)
			{
				// An existing entity whose item should no longer have one is treated as foraged.
				RemoveForaged(item, entity);
			}
        }

        public void OnItemChangeBatch(List<int> items, int offset, short newModel)
		{}

		/// <summary>
		/// Receives the event raised by RemoveForaged; the effect plays only when the payload is
		/// ForageData.
		/// </summary>
		public void HandleSyncEvent(int item, object data, bool fromClient)
		{
			// disabling item and removing physics object
			m_sector.EnableItem(item, false);

			if (data is ForageData forageData)
			{
				CreateForageEffect(item, forageData);
			}
		}

		public void DebugDraw()
		{
			foreach (var entity in m_entities.Values)
			{
				VRageRender.MyRenderProxy.DebugDrawArrow3DDir(entity.WorldMatrix.Translation, entity.WorldMatrix.Up, Color.DarkOrange, null, false, 0.1, entity.Name, 0.5f, false);
			}
		}

		/// <summary>
		/// Ignores a duplicate item id, keeping the entity already stored.
		/// </summary>
		internal void RegisterForageable(MyForageableEntity forageable)
		{
			if(!m_entities.ContainsKey(forageable.ItemId))
			{
				m_entities.Add(forageable.ItemId, forageable);
			}
		}

		internal void UnregisterForageable(MyForageableEntity forageable)
		{
			m_entities.Remove(forageable.ItemId);
		}

		private void CreateForageEffect(int item, ForageData data)
		{
			// Dedicated servers play no particle effects.
			if(Sync.IsDedicated)
			{
				return;
			}

			short modelIndex = m_sector.DataView.Items[item].ModelIndex;
			if(modelIndex < 0)
			{
				// Negative result means a foraged item that could be spawned back upon join.
				modelIndex = (short)~modelIndex;
			}

            var definition = m_sector.Owner.GetModelForId(modelIndex) as MyForageableDefinition;
			if(definition != null)
			{
				var matrix = data.WorldMatrix;
				// Moves the effect one unit along the item's up vector.
				matrix.Translation += matrix.Up;
				var position = matrix.Translation;
				MyParticleEffect effect;
				if(MyParticlesManager.TryCreateParticleEffect(definition.ForageEffect, ref matrix, ref position, m_sector.Render.GetRenderObjectID(), out effect))
				{
					// Effect size scales with the perimeter of the entity's local bounding box
					// times the definition's effect scale.
					effect.UserScale = data.LocalAABB.Perimeter * definition.ForageEffectScale;
				}
			}
		}

		/// <summary>
		/// Order matters: the event and effect use the entity's transform before it is closed, and
		/// WasForaged makes the replicable close the client copy instead of re-registering it.
		/// </summary>
		private void RemoveForaged(int item, MyForageableEntity entity)
		{
			var forageData = new ForageData() { WorldMatrix = entity.PositionComp.WorldMatrixRef, LocalAABB = entity.PositionComp.LocalAABB };
			m_sector.RaiseItemEvent(this, item, forageData);
			CreateForageEffect(item, forageData);
			entity.WasForaged = true;
			entity.Close();
			m_entities.Remove(item);
		}

		/// <summary>
		/// The flag is set before the task starts, so a LOD change during creation resets it and
		/// the finished batch is then closed.
		/// </summary>
		private void StartSpawningEntities()
		{
			if (Sync.IsServer)
			{
				m_entitiesSpawned = true;
				Parallel.Start(CreateForageableEntities, FinishForageableEntities, new CreateForageableEntitiesData(m_items, m_sector));
			}
		}

		/// <summary>
		/// A dedicated server spawns only at LOD -1, any other instance only at LOD 0.
		/// </summary>
		private bool ShouldSpawnEntities(int lod)
		{
			if (Sync.IsDedicated)
			{
				return lod == -1;
			}
			else
			{
				return lod == 0;
			}
		}

		private void CreateForageableEntities(WorkData workData)
		{
			(workData as CreateForageableEntitiesData).CreateForageableEntities();   
		}

		private void FinishForageableEntities(WorkData workData)
		{
			var entities = (workData as CreateForageableEntitiesData).FinishEntitiesCreation();
			// The sector left the spawning LOD while the batch was being created.
			if (!m_entitiesSpawned)
			{
				foreach (var entity in entities.Values)
				{
					entity.Close();
				}
				return;
			}
			// An empty map is replaced by the batch; otherwise entries are merged and existing
			// item ids keep their current entity.
			if (m_entities.Count == 0)
			{
				m_entities = entities;
			}
			else
			{
				foreach (var kv in entities)
				{
					if (!m_entities.ContainsKey(kv.Key))
					{
						m_entities.Add(kv.Key, kv.Value);
					}
				}
			}
		}

		/// <summary>
		/// Closes every tracked entity and resets the flag, so any batch still in flight is closed
		/// when it finishes.
		/// </summary>
		private void RemoveEntities()
		{
			foreach (var entity in m_entities.Values)
			{
				entity.Close();
			}
			m_entities.Clear();
			m_entitiesSpawned = false;
		}
	}
}
