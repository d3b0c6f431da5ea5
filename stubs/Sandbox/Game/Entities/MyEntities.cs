// Stand-in for the game's entity registry: the entities in the world, by id and by place.
using System.Collections.Generic;
using System.Linq;
using VRage.Game.Entity;
using VRageMath;

namespace Sandbox.Game.Entities
{
	public static class MyEntities
	{
		private static readonly Dictionary<long, MyEntity> m_entities = new Dictionary<long, MyEntity>();

		public static void Add(MyEntity entity)
		{
			m_entities[entity.EntityId] = entity;
		}

		public static bool Remove(MyEntity entity)
		{
			return m_entities.Remove(entity.EntityId);
		}

		public static bool TryGetEntityById(long entityId, out MyEntity entity)
		{
			return m_entities.TryGetValue(entityId, out entity);
		}

		public static List<MyEntity> GetEntitiesInSphere(ref BoundingSphereD sphere)
		{
			Vector3D center = sphere.Center;
			double radius = sphere.Radius;
			return m_entities.Values.Where(e => Vector3D.Distance(e.WorldMatrix.Translation, center) <= radius).ToList();
		}

		/// <summary>
		/// Empties the world, as leaving it does.
		/// </summary>
		public static void UnloadData()
		{
			m_entities.Clear();
		}
	}
}
