// Stand-in for the game's repair service of a station terminal: quotes the missing integrity of a
// grid's damaged blocks and, once paid from the player's balance, restores it.
using System;
using System.Linq;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Cube;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.World;
using Sandbox.ModAPI;
using VRage.Game;
using VRage.Game.ObjectBuilders.Components;

namespace Sandbox.Game.EntityComponents
{
	public class MyRepairServiceComponent : MyTerminalServiceComponent, IMyRepairServiceComponent
	{
		private const float PRICE_PER_INTEGRITY = 10f;

		public MyRepairServiceComponent(MyCubeBlock block) : base(block)
		{
		}

		public void RequestRepairQuote(long gridEntityId, Action<MyObjectBuilder_ServiceQuoteData> callback)
		{
			callback(CreateQuote(GetGridInArea(gridEntityId)));
		}

		/// <summary>
		/// Refused when the grid left or its damage changed since the quote, or when the player
		/// cannot pay.
		/// </summary>
		public void RequestRepair(MyObjectBuilder_ServiceQuoteData quote, Action<RepairResult> callback)
		{
			MyCubeGrid grid = GetGridInArea(quote.GridEntityId);
			MyIdentity identity = MySession.Static.LocalHumanPlayer.Identity;
			if (grid == null || CreateQuote(grid).TotalCost != quote.TotalCost)
			{
				callback(RepairResult.ERROR_GRID_STATE_CHANGED);
				return;
			}
			if (identity.Balance < quote.TotalCost)
			{
				callback(RepairResult.ERROR_NOT_ENOUGH_MONEY);
				return;
			}
			identity.Balance -= quote.TotalCost;
			foreach (MySlimBlock block in grid.Blocks)
				block.Integrity = block.MaxIntegrity;
			callback(RepairResult.SUCCESS);
		}

		private static MyObjectBuilder_ServiceQuoteData CreateQuote(MyCubeGrid grid)
		{
			MySlimBlock[] damaged = grid.Blocks.Where(block => block.Integrity < block.MaxIntegrity).ToArray();
			return new MyObjectBuilder_ServiceQuoteData
			{
				GridEntityId = grid.EntityId,
				GridName = grid.DisplayName,
				IsLargeGrid = grid.GridSizeEnum == MyCubeSize.Large,
				TotalBlocks = grid.Blocks.Count,
				DamagedBlocks = damaged.Length,
				TotalCost = (long)Math.Ceiling(damaged.Sum(block => block.MaxIntegrity - block.Integrity) * PRICE_PER_INTEGRITY)
			};
		}
	}
}
