// Stand-in for the game's player list: the world's players by their client id (single player: the local one).
using System.Collections.Generic;

namespace Sandbox.Game.World
{
	public class MyPlayerCollection
	{
		private readonly Dictionary<ulong, MyPlayer> m_players = new Dictionary<ulong, MyPlayer>();

		public void AddPlayer(ulong clientId, MyPlayer player)
		{
			m_players[clientId] = player;
		}

		public MyPlayer GetPlayer(ulong clientId)
		{
			MyPlayer player;
			m_players.TryGetValue(clientId, out player);
			return player;
		}

		public long TryGetIdentityId(ulong clientId)
		{
			MyPlayer player = GetPlayer(clientId);
			return player != null ? player.Identity.IdentityId : 0;
		}
	}
}
