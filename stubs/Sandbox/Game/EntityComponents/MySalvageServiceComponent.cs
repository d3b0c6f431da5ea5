// Stand-in for the game's salvage service of a station terminal: offers what a grid's blocks are
// worth by their integrity and, once accepted, removes the grid and pays the player.
using System;
using System.Linq;
using Sandbox.Game.Entities;
using Sandbox.Game.EntityComponents.Interfaces;
using Sandbox.Game.World;
using VRage.Game;
using VRage.Game.ObjectBuilders.Components;

namespace Sandbox.Game.EntityComponents
{
	public class MySalvageServiceComponent : MyTerminalServiceComponent, IMySalvageServiceComponent
	{
		private const float VALUE_PER_INTEGRITY = 2f;

		public MySalvageServiceComponent(MyCubeBlock block) : base(block)
		{
		}

		/// <summary>
		/// Only the owner's grid gets an offer; any other quote comes back failed.
		/// </summary>
		public void RequestQuote(Action<MyObjectBuilder_SalvageServiceQuote> callback, long gridEntityId)
		{
			MyCubeGrid grid = GetGridInArea(gridEntityId);
			callback(new MyObjectBuilder_SalvageServiceQuote
			{
				GridEntityId = grid.EntityId,
				GridName = grid.DisplayName,
				IsLargeGrid = grid.GridSizeEnum == MyCubeSize.Large,
				NumberOfBlocks = grid.Blocks.Count,
				IsInventoryEmpty = grid.Blocks.All(block => block.Inventory == null || block.Inventory.GetItems().Count == 0),
				TotalOffered = (long)(grid.Blocks.Sum(block => block.Integrity) * VALUE_PER_INTEGRITY),
				Failed = grid.OwnerId != MySession.Static.LocalPlayerId
			});
		}

		public void RequestAcceptOffer(Action<bool> callback, MyObjectBuilder_SalvageServiceQuote quote)
		{
			MyCubeGrid grid = GetGridInArea(quote.GridEntityId);
			if (grid == null || grid.OwnerId != MySession.Static.LocalPlayerId)
			{
				callback(false);
				return;
			}
			MyEntities.Remove(grid);
			MySession.Static.LocalHumanPlayer.Identity.Balance += (long)(quote.TotalOffered * (1f + quote.ReputationBonus));
			callback(true);
		}

		/// <summary>
		/// The answers come at once, so no callback is ever left pending.
		/// </summary>
		public void ClearCallbacks()
		{
		}
	}
}
