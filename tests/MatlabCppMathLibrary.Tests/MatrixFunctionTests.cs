/*
 * Checks named matrix and polynomial functions by passing argument strings to Host.Numeric and
 * comparing the printed result with expected text through Host.Equal, with no tolerance argument
 * given. One- and two-argument cases are table-driven theories, one fact covers an empty result,
 * and a final theory compares exact error messages.
 */
using Xunit;

namespace MatlabCppMathLibrary.Tests
{
	public class MatrixFunctionTests
	{
		/// <summary>
		/// Worked cases: det of [1, 2; 3, 4] is 1*4 - 2*3 = -2. mwfind lists each nonzero in column
		/// order as a column of row, column and value, so 5 at (2,1) comes before 3 at (1,2).
		/// mwroots drops the leading zero of [0, 1, -4] and returns the single root 4.
		/// </summary>
		[Theory]
		[InlineData("mwdet", "[1, 2; 3, 4]", "-2")]
		[InlineData("mwtrace", "[1, 2; 3, 4]", "5")]
		[InlineData("mwchol", "[4, 2; 2, 3]", "[2, 1; 0, 1.4142]")]
		[InlineData("mwchol", "[2, i; 7, 2]", "[1.4142, 0.70711*i; 0, 1.2247]")]
		[InlineData("mwbalance", "[1, 100, 10000; 0.01, 1, 100; 0.0001, 0.01, 1]", "[1, 1.5625, 1.2207; 0.64, 1, 0.78125; 0.8192, 1.28, 1]")]
		[InlineData("mwexpm", "[1, 2; 3, 4]", "[51.969, 74.737; 112.10, 164.07]")]
		[InlineData("mwlogm", "[1, 1; 0, 1]", "[0, 1; 0, 0]")]
		[InlineData("mwlogm", "[-1, 0; 0, 1]", "[3.1416*i, 0; 0, 0]")]
		[InlineData("mwlogm", "[0, 1; -1, 0]", "[0, 1.5708; -1.5708, 0]")]
		[InlineData("mwsqrtm", "[1, 1; 0, 1]", "[1, 0.5; 0, 1]")]
		[InlineData("mwsqrtm", "[1, 2; 3, 4]", "[0.55369+0.46439*i, 0.80696-0.21243*i; 1.2104-0.31864*i, 1.7641+0.14575*i]")]
		[InlineData("mwtril", "[1, 2, 3; 4, 5, 6]", "[1, 0, 0; 4, 5, 0]")]
		[InlineData("mwtriu", "[1, 2, 3; 4, 5, 6]", "[1, 2, 3; 0, 5, 6]")]
		[InlineData("mwrot90", "[1, 2, 3; 4, 5, 6]", "[3, 6; 2, 5; 1, 4]")]
		[InlineData("mwsize", "[1, 2, 3; 4, 5, 6]", "[2, 3]")]
		[InlineData("mwfind", "[0, 3; 5, 0]", "[2, 1, 5; 1, 2, 3]")]
		[InlineData("mwnnz", "[0, 3; 5, 0]", "2")]
		[InlineData("mwnonzeros", "[0, 3; 5, 0]", "[5; 3]")]
		[InlineData("mwroots", "[0, 1, -4]", "4")]
		[InlineData("mwroots", "[1, 0, 1]", "[i; -i]")]
		[InlineData("mwroots", "[1, -1, 0]", "[1; 0]")]
		public void OneArgument(string name, string x, string expected)
		{
			Host.Equal(expected, Host.Numeric(name, x));
		}

		/// <summary>
		/// mwconv of [1, 2] and [1, 3] gives 1, then 2*1 + 1*3 = 5, then 2*3 = 6. A column first
		/// argument yields a column result. A second argument of -1 makes mwrot90 turn clockwise.
		/// </summary>
		[Theory]
		[InlineData("mwtril", "[1, 2, 3; 4, 5, 6; 7, 8, 9]", "-1", "[0, 0, 0; 4, 0, 0; 7, 8, 0]")]
		[InlineData("mwtriu", "[1, 2, 3; 4, 5, 6; 7, 8, 9]", "1", "[0, 2, 3; 0, 0, 6; 0, 0, 0]")]
		[InlineData("mwrot90", "[1, 2; 3, 4]", "-1", "[3, 1; 4, 2]")]
		[InlineData("mwconv", "[1, 2]", "[1, 3]", "[1, 5, 6]")]
		[InlineData("mwconv", "[1; 2; 3]", "[1, 2]", "[1; 4; 7; 6]")]
		[InlineData("mwconv2", "[1, 2; 3, 4]", "[1, 1]", "[1, 3, 2; 3, 7, 4]")]
		public void TwoArguments(string name, string a, string b, string expected)
		{
			Host.Equal(expected, Host.Numeric(name, a, b));
		}

		[Fact]
		public void NoNonzeroElementsGiveAnEmptyMatrix()
		{
			Assert.Empty(Host.Elements(Host.Numeric("mwfind", "[0, 0]")));
		}

		[Theory]
		[InlineData("mwdet", "[1, 2, 3]", "Matrix must be square.")]
		[InlineData("mwchol", "[1, 2; 2, 1]", "Matrix must be positive definite.")]
		public void Errors(string name, string x, string message)
		{
			// The message text is compared exactly, so any change in wording fails these cases.
			Assert.Equal(message, Host.Error(name, x));
		}
	}
}
