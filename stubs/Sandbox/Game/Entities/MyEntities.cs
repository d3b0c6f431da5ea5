// Stand-in for the game's entity list and entity factory: entities added to the world by id, created from their
// object builders through the classes registered for them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VRage;
using VRage.Game;
using VRage.Game.Entity;
using VRage.ModAPI;
using VRage.ObjectBuilders;
using VRageMath;

namespace Sandbox.Game.Entities
{
	public static class MyEntities
	{
		private static readonly HashSet<MyEntity> m_entities = new HashSet<MyEntity>();

		public static void Add(MyEntity entity, bool insertIntoScene = true)
		{
			if (entity.EntityId == 0)
				entity.EntityId = MyEntityIdentifier.AllocateId();
			MyEntityIdentifier.AddEntityWithId(entity);
			m_entities.Add(entity);
			if (insertIntoScene)
				entity.OnAddedToScene(null);
		}

		/// <summary>
		/// Nothing in this program listens for created entities.
		/// </summary>
		public static void RaiseEntityCreated(MyEntity entity)
		{
		}

		public static MyEntity GetEntityById(long entityId)
		{
			IMyEntity entity;
			MyEntityIdentifier.TryGetEntity(entityId, out entity);
			return entity as MyEntity;
		}

		public static bool TryGetEntityById(long entityId, out MyEntity entity)
		{
			entity = GetEntityById(entityId);
			return entity != null;
		}

		public static bool TryGetEntityById<T>(long entityId, out T entity) where T : MyEntity
		{
			entity = GetEntityById(entityId) as T;
			return entity != null;
		}

		/// <summary>
		/// Creates the entity of the class registered for the builder's type and initialises it from the builder.
		/// </summary>
		public static MyEntity CreateFromObjectBuilder(MyObjectBuilder_EntityBase objectBuilder, bool fadeIn)
		{
			Type entityType = typeof(MyEntities).Assembly.GetTypes()
				.FirstOrDefault(t => t.GetCustomAttribute<MyEntityTypeAttribute>(false)?.ObjectBuilderType == objectBuilder.GetType());
			if (entityType == null)
				return null;
			var entity = (MyEntity)Activator.CreateInstance(entityType);
			entity.Init(objectBuilder);
			return entity;
		}

		/// <summary>
		/// The container definition's id names the builder type of the entity to create; the entity is added to
		/// the world and left for the caller to put into the scene.
		/// </summary>
		public static MyEntity CreateFromComponentContainerDefinitionAndAdd(MyDefinitionId containerDefinitionId)
		{
			var builder = (MyObjectBuilder_EntityBase)Activator.CreateInstance(containerDefinitionId.TypeId);
			builder.SubtypeName = containerDefinitionId.SubtypeName;
			MyEntity entity = CreateFromObjectBuilder(builder, false);
			if (entity != null)
				Add(entity, false);
			return entity;
		}

		public static bool Remove(MyEntity entity)
		{
			MyEntityIdentifier.RemoveEntity(entity.EntityId, entity);
			return m_entities.Remove(entity);
		}

		public static List<MyEntity> GetEntitiesInSphere(ref BoundingSphereD sphere)
		{
			Vector3D center = sphere.Center;
			double radius = sphere.Radius;
			return m_entities.Where(e => !e.MarkedForClose && Vector3D.Distance(e.WorldMatrix.Translation, center) <= radius).ToList();
		}

		/// <summary>
		/// A new world starts with no entities.
		/// </summary>
		public static void UnloadData()
		{
			m_entities.Clear();
			MyEntityIdentifier.Reset();
		}
	}
}
