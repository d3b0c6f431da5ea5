// Stand-in for the game's environment sector: the items of a patch of a planet's surface, its level of detail and
// the module proxies it calls when they change.
using System.Collections.Generic;
using System.Linq;
using Sandbox.Definitions;
using Sandbox.Game.Multiplayer;
using VRage.Game.Components;
using VRage.Game.Entity;
using VRageMath;

namespace Sandbox.Game.WorldEnvironment
{
	public class MyEnvironmentSector
	{
		private readonly List<IMyEnvironmentModuleProxy> m_modules = new List<IMyEnvironmentModuleProxy>();

		public MyEnvironmentSector(IMyEnvironmentOwner owner, long sectorId, Vector3D sectorCenter, int lodLevel, List<ItemInfo> items)
		{
			Owner = owner;
			SectorId = sectorId;
			SectorCenter = sectorCenter;
			LodLevel = lodLevel;
			DataView = new MyEnvironmentDataView(sectorId, items);
		}

		public IMyEnvironmentOwner Owner { get; }

		public long SectorId { get; }

		public MyEntity Parent => Owner.Entity;

		public Vector3D SectorCenter { get; }

		public int LodLevel { get; private set; }

		public MyEnvironmentDataView DataView { get; }

		public MyRenderComponentBase Render { get; } = new MyRenderComponentBase();

		/// <summary>
		/// The module takes the sector and the items it handles.
		/// </summary>
		public void AddModule(IMyEnvironmentModuleProxy module, List<int> items)
		{
			m_modules.Add(module);
			module.Init(this, items);
		}

		public T GetModule<T>() where T : class, IMyEnvironmentModuleProxy
		{
			return m_modules.OfType<T>().FirstOrDefault();
		}

		public void SetLod(int lodLevel)
		{
			int lodBefore = LodLevel;
			LodLevel = lodLevel;
			foreach (IMyEnvironmentModuleProxy module in m_modules)
				module.CommitLodChange(lodBefore, lodLevel);
		}

		/// <summary>
		/// A disabled item keeps its model index as its complement; on the server the modules learn the new index.
		/// </summary>
		public void EnableItem(int item, bool enabled)
		{
			ItemInfo info = DataView.Items[item];
			if ((info.ModelIndex >= 0) == enabled)
				return;
			info.ModelIndex = (short)~info.ModelIndex;
			DataView.Items[item] = info;
			if (Sync.IsServer)
				foreach (IMyEnvironmentModuleProxy module in m_modules)
					module.OnItemChange(item, info.ModelIndex);
		}

		/// <summary>
		/// The event goes to the other peers; in single player there is none.
		/// </summary>
		public void RaiseItemEvent<TModule>(TModule module, int item, object eventData, bool fromClient = false) where TModule : IMyEnvironmentModuleProxy
		{
		}
	}

	public interface IMyEnvironmentModuleProxy
	{
		void Init(MyEnvironmentSector sector, List<int> items);

		void Close();

		void CommitLodChange(int lodBefore, int lodAfter);

		void CommitPhysicsChange(bool enabled);

		void OnItemChange(int item, short newModel);

		void OnItemChangeBatch(List<int> items, int offset, short newModel);

		void HandleSyncEvent(int item, object data, bool fromClient);

		void DebugDraw();
	}

	public interface IMyEnvironmentOwner
	{
		MyEntity Entity { get; }

		MyPhysicalModelDefinition GetModelForId(short id);
	}
}
