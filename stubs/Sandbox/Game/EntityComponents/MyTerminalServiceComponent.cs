// Stand-in base of a terminal's service components: the terminal block and the grids around it
// that its services serve.
using System;
using System.Collections.Generic;
using System.Linq;
using Sandbox.Game.Entities;
using Sandbox.Game.World;
using VRage.Game;
using VRage.Game.ObjectBuilders.Components;
using VRageMath;

namespace Sandbox.Game.EntityComponents
{
	public abstract class MyTerminalServiceComponent
	{
		private const double AREA_RADIUS = 100;

		protected readonly MyCubeBlock m_block;

		protected MyTerminalServiceComponent(MyCubeBlock block)
		{
			m_block = block;
		}

		/// <summary>
		/// The grids of the service's list; the answer says whether the terminal sits on a station
		/// (a static grid).
		/// </summary>
		public void RequestGrids(Action<List<MyObjectBuilder_ServiceGridData>, bool> callback)
		{
			List<MyObjectBuilder_ServiceGridData> grids = GetGridsInArea().ConvertAll(grid => new MyObjectBuilder_ServiceGridData
			{
				GridEntityId = grid.EntityId,
				GridName = grid.DisplayName,
				Owner = MySession.Static.Players.TryGetIdentity(grid.OwnerId)?.DisplayName,
				OwnerIdentityId = grid.OwnerId,
				IsLargeGrid = grid.GridSizeEnum == MyCubeSize.Large
			});
			callback(grids, m_block.CubeGrid?.IsStatic == true);
		}

		/// <summary>
		/// The grids within the area around the terminal, the terminal's own grid left out.
		/// </summary>
		protected List<MyCubeGrid> GetGridsInArea()
		{
			var sphere = new BoundingSphereD(m_block.WorldMatrix.Translation, AREA_RADIUS);
			return MyEntities.GetEntitiesInSphere(ref sphere).OfType<MyCubeGrid>().Where(grid => grid != m_block.CubeGrid).ToList();
		}

		protected MyCubeGrid GetGridInArea(long entityId)
		{
			return GetGridsInArea().Find(grid => grid.EntityId == entityId);
		}
	}
}
