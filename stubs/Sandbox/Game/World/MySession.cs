// Stand-in for the game's session: the loaded world's settings and its local player, as a new world has them.
using System;
using System.Collections.Generic;
using System.Linq;
using Sandbox.Game.Entities;
using Sandbox.Game.Entities.Blocks;
using Sandbox.Game.Entities.Character;
using Sandbox.Game.Multiplayer;
using Sandbox.Game.SessionComponents;
using Sandbox.Graphics.GUI;
using VRage.Game;
using VRage.Game.ObjectBuilders.Components.Contracts;
using VRage.Input;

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
		/// One game frame: game time is the frame count over 60, the game systems that run on
		/// their own update, then the open screens take the input and update.
		/// </summary>
		public void Update()
		{
			GameplayFrameCounter++;
			ElapsedGameTime = TimeSpan.FromSeconds(GameplayFrameCounter / 60.0);
			OnUpdate?.Invoke();
			MyInput.Static.Update();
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
			Static.Players.AddIdentity(Static.LocalHumanPlayer.Identity);
			Static.AdminUsers.Add(Sync.MyId);
			MyEntities.UnloadData();
		}

		/// <summary>
		/// The local player controls its character.
		/// </summary>
		public IMyControllableEntity ControlledEntity => LocalCharacter;

		/// <summary>
		/// A new world is in survival; the world's game mode sets it.
		/// </summary>
		public bool CreativeMode { get; set; }

		public MyPlayerCollection Players { get; } = new MyPlayerCollection();

		/// <summary>
		/// The clients with admin rights in this world; whoever starts a world is its admin.
		/// </summary>
		public HashSet<ulong> AdminUsers { get; } = new HashSet<ulong>();

		public bool IsUserAdmin(ulong clientId)
		{
			return AdminUsers.Contains(clientId);
		}

		/// <summary>
		/// How many item stacks each client has foraged by hand, and through its collector blocks.
		/// </summary>
		public Dictionary<ulong, int> NumberForagedItems { get; } = new Dictionary<ulong, int>();

		public Dictionary<ulong, int> NumberCollectorForagedItems { get; } = new Dictionary<ulong, int>();

		/// <summary>
		/// Raised each frame after game time advances, for the game systems that run on their own.
		/// </summary>
		public event Action OnUpdate;

		public long LocalPlayerId => LocalHumanPlayer.Identity.IdentityId;

		public MyBlockLimitsEnabledEnum BlockLimitsEnabled => Settings.BlockLimitsEnabled;

		public int TotalPCU => Settings.TotalPCU;

		public enum LimitResult
		{
			Passed,
			MaxGridSize,
			NoFaction,
			BlockTypeLimit,
			MaxBlocksPerPlayer
		}

		private readonly List<object> m_components = new List<object> { new MySessionComponentEconomy() };

		public Dictionary<long, MyFaction> Factions { get; } = new Dictionary<long, MyFaction>();

		public MyGpsCollection Gpss { get; } = new MyGpsCollection();

		/// <summary>
		/// The store blocks that players built in the world.
		/// </summary>
		public List<MyStoreBlock> PlayerStores { get; } = new List<MyStoreBlock>();

		/// <summary>
		/// The local player's active contracts, as the loaded world saved them.
		/// </summary>
		public List<MyObjectBuilder_Contract> LocalPlayerActiveContracts { get; } = new List<MyObjectBuilder_Contract>();

		public T GetComponent<T>() where T : class
		{
			return m_components.OfType<T>().FirstOrDefault();
		}
	}
}
