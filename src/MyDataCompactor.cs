/*
 * Builds two merged definition files from the game's .sbc data when run with a command-line
 * switch. CompactDataFiles resolves the output folder from the arguments. It splits the base-game
 * and DataPlatform .sbc files into those named by the startup preload set and the rest, and passes
 * each group to CompactDataFile. CompactDataFile copies the group's first file as the output and
 * folds each later file into it through CombineSBCs, which reloads and rewrites the output file on
 * every call. Files with a compiled .sbcb5 counterpart are left out of both groups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sandbox.Definitions;
using VRage;
using VRage.FileSystem;
using VRage.Game;

namespace Sandbox
{
	public static class MyDataCompactor
	{
		/// <summary>
		/// Lower-case file names that CompactDataFile skips when merging; each path's file name is
		/// lower-cased before the lookup.
		/// </summary>
		static List<string> m_exceptions = new List<string>() { "definitionstopreload.sbc" };

		/// <summary>
		/// Returns 0 when both files were written and -1 when the output folder does not exist or a
		/// write throws. With arg "-testcompactdatafiles", the exception is rethrown instead.
		/// </summary>
		public static int CompactDataFiles(string[] args, string arg = "-compactdatafiles")
		{
			var output = GetDataCompactorOutputFolderParamFromArgs(args, arg);

			if (output != null)
			{
				var preloadSet = MyDefinitionManager.Static.GetPreloadSet (MyObjectBuilder_PreloadFileInfo.PreloadType.Startup).ToList();

				// With filerOut true the list keeps files matching no preload name, and with false
				// it keeps those matching one, so the two lists split the same set without
				// overlap.
				List<string> sessionSBCs = GetAllSBCsExcludingSBCB5(preloadSet, true);
				List<string> preloadSBCs = GetAllSBCsExcludingSBCB5(preloadSet, false);

				if (Directory.Exists(output))
				{
					string preloadDataPath = Path.Combine(output, "PreloadData.sbc");
					string sessionDataPath = Path.Combine(output, "SessionData.sbc");

					try
					{
						CompactDataFile(preloadDataPath, preloadSBCs);
						CompactDataFile(sessionDataPath, sessionSBCs);
					}
					catch (Exception e)
					{
						if(arg == "-testcompactdatafiles")
						{
							throw e;
						}

						return -1;
					}

					return 0;
				}
			}

			return -1;
		}

		public static string GetDataCompactorOutputFolderParamFromArgs(string[] args, string param)
		{
			DirectoryInfo info = new DirectoryInfo(Environment.CurrentDirectory);
			int pos = Array.IndexOf(args, param);
			string output = info.FullName;

			// The argument after the switch is the destination. For example, {"-compactdatafiles",
			// "out"} run from C:\game gives C:\game\out, and an absolute value replaces the
			// current directory. If the switch is absent or last, the current directory is
			// returned.
			if (args.Length > pos + 1 && pos != -1)
			{
				string destPath = args[pos + 1];

				return Path.GetFullPath(Path.Combine(output, destPath));
			}


			return output;
		}

		public static void CompactDataFile(string outputFilePath, List<string> sbcFilesPaths)
		{
			if(sbcFilesPaths == null || sbcFilesPaths.Count == 0)
			{
				throw new ArgumentException("No files provided in sbcFilesPaths.");
			}

			string baseFile = sbcFilesPaths[0];

			File.Copy(baseFile, outputFilePath, true);
			// Drops the base file so it is not merged into itself; this changes the caller's list.
			sbcFilesPaths.Remove(baseFile);

			foreach (string filePath in sbcFilesPaths)
			{
				if (!m_exceptions.Contains(Path.GetFileName(filePath).ToLower()))
				{
					CombineSBCs(outputFilePath, filePath);
					Console.WriteLine("Compressing : " + Path.GetFileName(filePath));
				}
			}
		}

		public static List<string> GetAllSBCsExcludingSBCB5(List<string> fiteredNames, bool filerOut = false)
		{
			List<string> sbcFiles = MyFileSystem.GetFiles(MyModContext.BaseGame.ModPathData, "*.sbc", MySearchOption.AllDirectories).ToList();

			IEnumerable<string> sbcbFiles = MyFileSystem.GetFiles(MyModContext.BaseGame.ModPathData, "*.sbcb5", MySearchOption.AllDirectories);

			// DataPlatform sits beside the data folder and is searched only when it exists.
			string dataPlatformPath = Path.Combine(MyModContext.BaseGame.ModPathData, "../DataPlatform");
			if(MyFileSystem.DirectoryExists(dataPlatformPath))
			{
				sbcFiles = sbcFiles.Concat(MyFileSystem.GetFiles(dataPlatformPath, "*.sbc", MySearchOption.AllDirectories)).ToList();
				sbcbFiles = sbcbFiles.Concat(MyFileSystem.GetFiles(dataPlatformPath, "*.sbcb5", MySearchOption.AllDirectories));
			}

			//gets the path to the sbcb5 files and convert it back to sbc
			var sbcbFileNames = sbcbFiles.Select(a => Path.GetFileNameWithoutExtension(a) + ".sbc").ToList();

			//Exclude sbc files that are compiled ( have a sbc5 ); 
			sbcFiles = sbcFiles.Where(a => !sbcbFileNames.Contains(Path.GetFileName(a))).ToList();

			// Compiled files were excluded above by file name alone, so a Blocks.sbcb5 in either
			// folder drops every Blocks.sbc. Filter names are then matched as substrings of the
			// lower-cased full path, so only lower-case names can match.
			if (fiteredNames != null)
			{
				if (!filerOut)
				{
					return sbcFiles.Where(a => fiteredNames.Where(b => a.ToLower().Contains(b)).Any()).ToList();
				}
				else
				{
					return sbcFiles.Where(a => !fiteredNames.Where(b => a.ToLower().Contains(b)).Any()).ToList();
				}
			}
			else
			{
				return sbcFiles.Where(a => !sbcbFiles.Contains(a)).ToList();
			}

		}

		/// <summary>
		/// Merges all the elements of the 2nd file with the output file
		/// </summary>
		public static void CombineSBCs(string outputPath, string sourcePath)
		{
			XDocument destination = XDocument.Load(outputPath);
			XDocument source = XDocument.Load(sourcePath);

			XElement destinationRoot = destination.Root;

			foreach (XElement element in source.Root.Elements())
			{
				XElement elementDest = destinationRoot.Element(element.Name);

				// A Definition element (name compared case-insensitively) is appended as its own
				// copy rather than merged into an existing one, so each definition stays a
				// separate entry.
				if (element.Name.ToString().ToLower() == "definition")
				{
					destinationRoot.Add(new XElement(element));
					continue;
				}

				// Other elements put their children into the first destination element with the
				// same name. For example, a source <CubeBlocks> with two children adds both to the
				// existing <CubeBlocks>. An element name not yet present is copied in whole.
				if (elementDest != null)
				{
					foreach (XElement child in element.Elements())
					{
						elementDest.Add(new XElement(child));
					}
				}
				else
				{
					destinationRoot.Add(new XElement(element));
				}
			}


			destination.Save(outputPath);
		}

	}
}
