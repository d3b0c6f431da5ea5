// Stand-in for the game's player collection: the session's identities by id.
using System.Collections.Generic;

namespace Sandbox.Game.World
{
	public class MyPlayerCollection
	{
		private readonly Dictionary<long, MyIdentity> m_identities = new Dictionary<long, MyIdentity>();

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
	}
}
