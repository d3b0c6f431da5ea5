// Stand-in for the game's player list: the players by the id of their client, and the session's identities by id.
using System.Collections.Generic;
using System.Linq;

namespace Sandbox.Game.World
{
	/// <summary>
	/// Keeps players by client id and identities by identity id; a lookup that finds nothing gives
	/// null, or 0 for an id.
	/// </summary>
	public class MyPlayerCollection
	{
		private readonly Dictionary<ulong, MyPlayer> m_players = new Dictionary<ulong, MyPlayer>();
		private readonly Dictionary<long, MyIdentity> m_identities = new Dictionary<long, MyIdentity>();

		public void AddPlayer(ulong clientId, MyPlayer player)
		{
			m_players[clientId] = player;
		}

		public void RemovePlayer(ulong clientId)
		{
			m_players.Remove(clientId);
		}

		public long TryGetIdentityId(ulong clientId)
		{
			return GetPlayer(clientId)?.Identity.IdentityId ?? 0;
		}

		public MyPlayer TryGetPlayer(long identityId)
		{
			return m_players.Values.FirstOrDefault(p => p.Identity.IdentityId == identityId);
		}

		public ulong TryGetClientId(long identityId)
		{
			return m_players.FirstOrDefault(p => p.Value.Identity.IdentityId == identityId).Key;
		}

		public void AddIdentity(MyIdentity identity)
		{
			m_identities[identity.IdentityId] = identity;
		}

		public MyIdentity TryGetIdentity(long identityId)
		{
			MyIdentity identity;
			m_identities.TryGetValue(identityId, out identity);
			return identity;
		}

		public MyPlayer GetPlayer(ulong clientId)
		{
			MyPlayer player;
			m_players.TryGetValue(clientId, out player);
			return player;
		}
	}
}
