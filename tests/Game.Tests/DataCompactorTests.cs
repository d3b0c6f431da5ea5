/*
 * Runs MyProgram.Main with the -compactdatafiles option, which writes PreloadData.sbc and
 * SessionData.sbc into the named folder. The tests check which definition types end up in each
 * file and which exit code comes back on failure. Each test gets its own temporary folder, created
 * in the constructor and deleted with its contents in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sandbox;
using Xunit;

namespace Game.Tests
{
	public class DataCompactorTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so the GUID gives each test a folder that no
		/// other test shares.
		/// </summary>
		private readonly string m_output = Path.Combine(Path.GetTempPath(), "compact-" + Guid.NewGuid().ToString("N"));

		public DataCompactorTests()
		{
			Directory.CreateDirectory(m_output);
		}

		public void Dispose()
		{
			Directory.Delete(m_output, true);
		}

		private static string[] DefinitionTypes(string file)
		{
			XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
			// Reads the xsi:type of each top-level Definition element and sorts the names, so the
			// comparison does not depend on write order. An element without the attribute gives
			// null.
			return XDocument.Load(file).Root.Elements("Definition").Select(e => (string)e.Attribute(xsi + "type")).OrderBy(t => t).ToArray();
		}

		[Fact]
		public void CompactCommandSplitsTheDataFilesByThePreloadList()
		{
			Assert.Equal(0, MyProgram.Main(new[] { "-compactdatafiles", m_output }));

			Assert.Equal(new[] { "MyObjectBuilder_FoodStatDefinition", "MyObjectBuilder_RadiationImmunityStatDefinition", "MyObjectBuilder_RadiationStatDefinition" },
				DefinitionTypes(Path.Combine(m_output, "PreloadData.sbc")));
			string[] session = DefinitionTypes(Path.Combine(m_output, "SessionData.sbc"));
			Assert.Contains("MyObjectBuilder_ContractTypeGridHaulingDefinition", session);
			Assert.DoesNotContain("MyObjectBuilder_FoodStatDefinition", session);
		}

		[Fact]
		public void ACompiledFileLeavesOutOnlyTheDataFileOfItsOwnName()
		{
			string data = Path.Combine(AppContext.BaseDirectory, "Content", "Data");
			string[] compiled = { Path.Combine(data, "Schemes.sbcb5"), Path.Combine(data, "Economy.sbcb5") };
			try
			{
				foreach (string file in compiled)
					File.WriteAllText(file, "");
				Assert.Equal(0, MyProgram.Main(new[] { "-compactdatafiles", m_output }));
			}
			finally
			{
				foreach (string file in compiled)
					File.Delete(file);
			}

			string[] session = DefinitionTypes(Path.Combine(m_output, "SessionData.sbc"));
			Assert.Contains("MyObjectBuilder_ControllerSchemeDefinition", session);
			Assert.DoesNotContain("MyObjectBuilder_FactionTypeDefinition", session);
		}

		[Fact]
		public void MissingOutputFolderReturnsMinusOne()
		{
			Assert.Equal(-1, MyProgram.Main(new[] { "-compactdatafiles", Path.Combine(m_output, "missing") }));
		}

		[Fact]
		public void WriteFailureReturnsMinusOneOrIsRethrownByTheTestFlag()
		{
			// A folder with the output file's name makes writing PreloadData.sbc fail.
			Directory.CreateDirectory(Path.Combine(m_output, "PreloadData.sbc"));

			Assert.Equal(-1, MyProgram.Main(new[] { "-compactdatafiles", m_output }));
			// The test variant of the option lets the write exception propagate instead of
			// returning -1.
			Assert.ThrowsAny<Exception>(() => MyProgram.Main(new[] { "-testcompactdatafiles", m_output }));
		}
	}
}
