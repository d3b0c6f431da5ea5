// Stand-in for the game's planet environment: the item models by index and the sectors by id.
using System.Collections.Generic;
using Sandbox.Definitions;
using Sandbox.Game.WorldEnvironment;
using VRage.Game.Components;
using VRageMath;

namespace Sandbox.Game.Entities.Planet
{
	public class MyPlanetEnvironmentComponent : MyEntityComponentBase, IMyEnvironmentOwner
	{
		private readonly List<MyPhysicalModelDefinition> m_models;
		private readonly Dictionary<long, MyEnvironmentSector> m_sectors = new Dictionary<long, MyEnvironmentSector>();

		public MyPlanetEnvironmentComponent(List<MyPhysicalModelDefinition> models)
		{
			m_models = models;
		}

		public MyPhysicalModelDefinition GetModelForId(short id)
		{
			return id >= 0 && id < m_models.Count ? m_models[id] : null;
		}

		public MyEnvironmentSector CreateSector(long sectorId, Vector3D sectorCenter, int lodLevel, List<ItemInfo> items)
		{
			var sector = new MyEnvironmentSector(this, sectorId, sectorCenter, lodLevel, items);
			m_sectors[sectorId] = sector;
			return sector;
		}

		public MyEnvironmentSector GetSectorById(long sectorId)
		{
			MyEnvironmentSector sector;
			m_sectors.TryGetValue(sectorId, out sector);
			return sector;
		}

		/// <summary>
		/// The game's growing back of foraged items is not here: the notice is taken and nothing grows back.
		/// </summary>
		public void NotifyTrySpawnDisabledForagedObject(int itemId, long sectorId, BoundingBoxD bounds, Vector3D position)
		{
		}
	}
}
