/*
 * Exercises the plugin through the term list it registers, two functions evaluated in a worksheet
 * Store, the static Unzip helper, mwabs through both evaluation paths, and removal of the log file
 * on Dispose.
 */
using System.IO;
using System.IO.Compression;
using MatlabCppMathLibrary;
using SMath.Manager;
using SMath.Math;
using Xunit;

namespace MatlabCppMathLibrary.Tests
{
	public class PluginTests
	{
		[Fact]
		public void InitializeListsEveryTermOfTheLibrary()
		{
			TermInfo[] terms = Host.Plugin.GetTermsHandled(new SessionProfile());
			Assert.Equal(138, terms.Length);
			// 115 distinct names among 138 terms means some names are registered with more than
			// one argument count.
			Assert.Equal(115, new System.Collections.Generic.HashSet<string>(System.Array.ConvertAll(terms, t => t.Text)).Count);
			Assert.Contains(terms, t => t.Text == "mwstd" && t.ArgsCount == 3);
		}

		[Fact]
		public void BitgetAndFunmTakeTwoArgumentsInTheWorksheet()
		{
			Store store = new Store();
			Host.Equal("[1, 0, 1]", Host.Expression(store, "mwbitget", "5", "[1, 2, 3]"));
			// 5 is binary 101, so bits 1 to 3 are 1, 0 and 1. The eigenvalues of [2, 1; 1, 2] are
			// 3 and 1, so its square root has entries (sqrt(3) ± 1)/2, about 1.366 and 0.366.
			Host.Equal("[1.366, 0.366; 0.366, 1.366]", Host.Expression(store, "mwfunm", "[2, 1; 1, 2]", "\"sqrt\""));
		}

		[Fact]
		public void UnzipFailsWhereAnEntryCannotBeWritten()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			// A plain file named bin blocks the directory entry bin/ that the archive holds, so
			// extraction must throw an IOException or one of its subclasses.
			File.WriteAllText(Path.Combine(dir, "bin"), "");
			MemoryStream zip = new MemoryStream();
			using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
				archive.CreateEntry("bin/");
			Assert.ThrowsAny<IOException>(() => Plugin.Unzip(zip.ToArray(), dir));
		}

		[Fact]
		public void AbsThroughNumericEvaluation()
		{
			Host.Equal("[1, 2; 5, 0]", Host.Numeric("mwabs", "[-1, 2; 3+4*i, 0]"));
			Host.Equal("5", Host.Numeric("mwabs", "3+4*i"));
		}

		[Fact]
		public void AbsThroughExpressionEvaluationInTheWorksheetStore()
		{
			Store store = new Store();
			store.AddVariable("M", Host.Value("[-1, 2; 3+4*i, 0]"));
			Host.Equal("[1, 2; 5, 0]", Host.Expression(store, "mwabs", "M"));
		}

		[Fact]
		public void DisposeRemovesTheLog()
		{
			Plugin plugin = new Plugin();
			plugin.Initialize();
			Assert.True(File.Exists(Plugin.LogFile));
			plugin.Dispose();
			Assert.False(File.Exists(Plugin.LogFile));
		}
	}
}
