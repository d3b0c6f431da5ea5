// Stand-in for the game's player and identity.
using Sandbox.Game.Entities.Character;

namespace Sandbox.Game.World
{
	public class MyPlayer
	{
		public MyPlayer(MyIdentity identity)
		{
			Identity = identity;
		}

		public MyIdentity Identity { get; }

		public MyCharacter Character { get; set; }

		public string DisplayName => Identity.DisplayName;
	}

	public class MyIdentity
	{
		public MyIdentity(long identityId, string displayName)
		{
			IdentityId = identityId;
			DisplayName = displayName;
		}

		public long IdentityId { get; }

		public string DisplayName { get; set; }

		public string DisplayPlatformName => DisplayName;

		public MyBlockLimits BlockLimits { get; } = new MyBlockLimits();

		public long Balance { get; set; }

		public int GetMaxPCU()
		{
			return MySession.Static.TotalPCU;
		}
	}
}
