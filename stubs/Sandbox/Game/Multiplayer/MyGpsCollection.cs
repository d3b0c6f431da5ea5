// Stand-in for the game's GPS list: each identity's markers by hash; in single player a request to the server runs at once.
using System.Collections.Generic;
using Sandbox.Game.Screens.Helpers;

namespace Sandbox.Game.Multiplayer
{
	/// <summary>
	/// Stores each identity's markers by hash in memory; adds apply at once, skipping taken hashes;
	/// modifies change only existing ones.
	/// </summary>
	public class MyGpsCollection
	{
		private readonly Dictionary<long, Dictionary<int, MyGps>> m_playerGpss = new Dictionary<long, Dictionary<int, MyGps>>();

		public MyGps GetGps(long identityId, int gpsHash)
		{
			Dictionary<int, MyGps> gpss;
			MyGps gps;
			if (m_playerGpss.TryGetValue(identityId, out gpss) && gpss.TryGetValue(gpsHash, out gps))
				return gps;
			return null;
		}

		public void GetGpsList(long identityId, List<MyGps> list)
		{
			Dictionary<int, MyGps> gpss;
			if (m_playerGpss.TryGetValue(identityId, out gpss))
				list.AddRange(gpss.Values);
		}

		public void SendAddGpsRequest(long identityId, ref MyGps gps, long entityId = 0, bool playSoundOnCreation = true)
		{
			Dictionary<int, MyGps> gpss;
			if (!m_playerGpss.TryGetValue(identityId, out gpss))
				m_playerGpss[identityId] = gpss = new Dictionary<int, MyGps>();
			gpss.TryAdd(gps.Hash, gps);
		}

		public void SendModifyGpsRequest(long identityId, MyGps gps)
		{
			Dictionary<int, MyGps> gpss;
			if (m_playerGpss.TryGetValue(identityId, out gpss) && gpss.ContainsKey(gps.Hash))
				gpss[gps.Hash] = gps;
		}
	}
}
