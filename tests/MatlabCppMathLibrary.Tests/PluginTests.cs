using System.IO;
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
			Assert.Equal(136, terms.Length);
			Assert.Equal(113, new System.Collections.Generic.HashSet<string>(System.Array.ConvertAll(terms, t => t.Text)).Count);
			Assert.Contains(terms, t => t.Text == "mwstd" && t.ArgsCount == 3);
			Assert.DoesNotContain(terms, t => t.Text == "mwbitget" || t.Text == "mwfunm");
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
