using System;
using System.IO;
using System.Linq;
using EmptyKeys.UserInterface.Mvvm;
using Sandbox.Definitions;
using Sandbox.Engine.Networking;
using Sandbox.Engine.Utils;
using Sandbox.Game;
using Sandbox.Game.World;
using Sandbox.Graphics;
using VRage.FileSystem;
using VRage.Game;
using VRage.Input;

namespace Sandbox
{
	/// <summary>
	/// The program's start: boots the game's logic over its data and runs the typed command.
	/// </summary>
	public static class MyProgram
	{
		private static readonly string[] m_commands = { "-compactdatafiles", "-testcompactdatafiles" };

		public static int Main(string[] args)
		{
			Boot();

			string command = m_commands.FirstOrDefault(args.Contains);
			if (command != null)
				return MyDataCompactor.CompactDataFiles(args, command);

			Console.WriteLine("Loaded " + MyDefinitionManager.Static.GetAllDefinitions().Count() + " definitions.");
			return 0;
		}

		/// <summary>
		/// Points the file system at the Content folder beside the program, loads the definitions,
		/// starts a new session and registers the services.
		/// Then sets up the user config, the input and the default gamepad bindings.
		/// </summary>
		public static void Boot()
		{
			MyFileSystem.Init(Path.Combine(AppContext.BaseDirectory, "Content"));
			MyDefinitionManager.Static.LoadData(MyModContext.BaseGame.ModPathData);
			MyGameService.Init();
			MySession.Start();
			ServiceManager.Instance.AddService<IMyGuiScreenFactoryService>(new MyGuiScreenFactoryService());
			MySandboxGame.Config = new MyConfig();
			MyInput.Initialize();
			MySpaceBindingCreator.CreateBindingDefault();
		}
	}
}
