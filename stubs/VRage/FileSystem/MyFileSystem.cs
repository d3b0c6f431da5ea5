// Stand-in for the engine's file system: real paths over System.IO, rooted at the program's Content folder.
using System.Collections.Generic;
using System.IO;

namespace VRage.FileSystem
{
	public static class MyFileSystem
	{
		public static string ContentPath { get; private set; }

		public static void Init(string contentPath)
		{
			ContentPath = Path.GetFullPath(contentPath);
		}

		public static IEnumerable<string> GetFiles(string path, string filter, MySearchOption searchOption)
		{
			if (!Directory.Exists(path))
				return new string[0];
			return Directory.GetFiles(path, filter, searchOption == MySearchOption.AllDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
		}

		public static bool DirectoryExists(string path)
		{
			return Directory.Exists(path);
		}

		/// <summary>
		/// The program's user-data folder, beside the Content folder.
		/// </summary>
		public static string UserDataPath => Path.Combine(Path.GetDirectoryName(ContentPath), "UserData");
	}

	public enum MySearchOption
	{
		TopDirectoryOnly,
		AllDirectories
	}
}
