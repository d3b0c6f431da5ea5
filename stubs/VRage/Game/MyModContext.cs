// Stand-in for the engine's mod context: where a set of data files lives; the base game's is Content/Data.
using System.IO;
using VRage.FileSystem;

namespace VRage.Game
{
	public class MyModContext
	{
		public static readonly MyModContext BaseGame = new MyModContext();

		public string ModPathData => Path.Combine(MyFileSystem.ContentPath, "Data");
	}
}
