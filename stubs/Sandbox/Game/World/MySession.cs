// Stand-in for the game's session: the loaded world's settings and its local player, as a new world has them.
using System;
using System.Collections.Generic;
using System.Linq;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.Multiplayer;
using Sandbox.Game.SessionComponents;
using Sandbox.Graphics.GUI;
using VRage.Game;
using VRage.Game.ObjectBuilders.Components.Contracts;

namespace Sandbox.Game.World
{
	public class MySession
	{
		public static MySession Static { get; private set; }

		public MyObjectBuilder_SessionSettings Settings = new MyObjectBuilder_SessionSettings();

		public MyPlayer LocalHumanPlayer { get; private set; }

		public MyCharacter LocalCharacter => LocalHumanPlayer?.Character;

		public TimeSpan ElapsedGameTime { get; private set; }

		public int GameplayFrameCounter { get; private set; }

		/// <summary>
		/// One game frame: game time advances a sixtieth of a second, then the open screens take
		/// the input and update.
		/// </summary>
		public void Update()
		{
			GameplayFrameCounter++;
			ElapsedGameTime += TimeSpan.FromSeconds(1.0 / 60);
			MyGuiSandbox.HandleInput();
			MyGuiSandbox.Update();
		}

		/// <summary>
		/// Starts a new world with default settings and one local player who has a character.
		/// </summary>
		public static void Start()
		{
			MyGuiSandbox.UnloadContent();
			Static = new MySession();
			Static.LocalHumanPlayer = new MyPlayer(new MyIdentity(1, "Player"));
			Static.LocalHumanPlayer.Character = new MyCharacter();
			Static.Players.AddPlayer(Sync.MyId, Static.LocalHumanPlayer);
		}

		private readonly List<object> m_components = new List<object> { new MySessionComponentEconomy() };

		public Dictionary<long, MyFaction> Factions { get; } = new Dictionary<long, MyFaction>();

		public MyGpsCollection Gpss { get; } = new MyGpsCollection();

		public MyPlayerCollection Players { get; } = new MyPlayerCollection();

		/// <summary>
		/// The local player's active contracts, as the loaded world saved them.
		/// </summary>
		public List<MyObjectBuilder_Contract> LocalPlayerActiveContracts { get; } = new List<MyObjectBuilder_Contract>();

		public long LocalPlayerId => LocalHumanPlayer.Identity.IdentityId;

		public T GetComponent<T>() where T : class
		{
			return m_components.OfType<T>().FirstOrDefault();
		}
	}
}
