// Stand-in for the game's session: the loaded world's settings and its local player, as a new world has them.
using System;
using Sandbox.Game.Entities.Character;
using Sandbox.Graphics.GUI;
using VRage.Game;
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
		/// One game frame: game time advances a sixtieth of a second, then the open screens take
		/// the input and update.
		/// </summary>
		public void Update()
		{
			GameplayFrameCounter++;
			ElapsedGameTime += TimeSpan.FromSeconds(1.0 / 60);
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
		}
	}
}
