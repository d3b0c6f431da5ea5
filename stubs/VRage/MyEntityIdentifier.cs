// Stand-in for the engine's entity id registry: ids made from names or counted, entities by id, and the
// per-thread storage of an entity creation block.
using System;
using System.Collections.Generic;
using System.Text;
using VRage.ModAPI;

namespace VRage
{
	public static class MyEntityIdentifier
	{
		public enum ID_OBJECT_TYPE : byte
		{
			ENTITY = 1,
			PLANET_ENVIRONMENT_ITEM = 2,
		}

		private const int TYPE_SHIFT = 56;
		private const long ID_MASK = (1L << TYPE_SHIFT) - 1;

		private static readonly Dictionary<long, IMyEntity> m_entities = new Dictionary<long, IMyEntity>();
		private static long m_lastAllocatedId;

		[ThreadStatic]
		private static bool m_inEntityCreationBlock;

		[ThreadStatic]
		private static Dictionary<long, IMyEntity> m_perThreadEntities;

		/// <summary>
		/// While set on a thread, entities that get an id there are kept in that thread's storage.
		/// </summary>
		public static bool InEntityCreationBlock
		{
			get { return m_inEntityCreationBlock; }
			set { m_inEntityCreationBlock = value; }
		}

		public static void LazyInitPerThreadStorage(int capacity)
		{
			if (m_perThreadEntities == null)
				m_perThreadEntities = new Dictionary<long, IMyEntity>(capacity);
		}

		public static void GetPerThreadEntities(List<IMyEntity> result)
		{
			if (m_perThreadEntities != null)
				result.AddRange(m_perThreadEntities.Values);
		}

		public static void ClearPerThreadEntities()
		{
			m_perThreadEntities?.Clear();
		}

		public static void AddEntityWithId(IMyEntity entity)
		{
			if (m_inEntityCreationBlock && m_perThreadEntities != null)
				m_perThreadEntities[entity.EntityId] = entity;
			else
				m_entities[entity.EntityId] = entity;
		}

		public static void RemoveEntity(long entityId, IMyEntity entity)
		{
			IMyEntity registered;
			if (m_entities.TryGetValue(entityId, out registered) && registered == entity)
				m_entities.Remove(entityId);
		}

		public static bool TryGetEntity(long entityId, out IMyEntity entity)
		{
			return m_entities.TryGetValue(entityId, out entity);
		}

		public static long AllocateId(ID_OBJECT_TYPE type = ID_OBJECT_TYPE.ENTITY)
		{
			return ((long)type << TYPE_SHIFT) | ++m_lastAllocatedId;
		}

		/// <summary>
		/// The same string always gives the same id: a 64-bit FNV-1a hash of it, with the type in the top byte.
		/// </summary>
		public static long ConstructIdFromString(ID_OBJECT_TYPE type, string uniqueString)
		{
			ulong hash = 14695981039346656037UL;
			foreach (byte b in Encoding.UTF8.GetBytes(uniqueString))
				hash = (hash ^ b) * 1099511628211UL;
			return ((long)type << TYPE_SHIFT) | ((long)hash & ID_MASK);
		}

		public static void Reset()
		{
			m_entities.Clear();
			m_lastAllocatedId = 0;
		}
	}
}
