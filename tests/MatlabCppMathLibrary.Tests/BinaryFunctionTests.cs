/*
 * Checks the element-wise functions of two or three arguments through Host.Numeric, including
 * scalars paired with matrices. It also checks the messages for mismatched sizes and for binary
 * strings with other characters.
 */
using Xunit;

namespace MatlabCppMathLibrary.Tests
{
	/// <summary>The element-wise functions of two or three arguments.</summary>
	public class BinaryFunctionTests
	{
		/// <summary>
		/// Here the name comes before the expected value. Traced cases: mod of [-7, 5, 7] by [3, 0,
		/// -3] gives [2, 5, -2], taking the divisor's sign, while rem gives [-1, NaN, 1], taking
		/// the dividend's sign. Host.Equal accepts the NaN from 0/0. bitand of 8, 12 and 10 over
		/// 2^40 gives 8, so the bits above 32 must be kept. cart2pol returns one row per point in
		/// column-major order: (1,0), (3,1), (0,2), (4,1).
		/// </summary>
		[Theory]
		[InlineData("mwand", "[1, 0, 0]", "[1, 0, 2]", "[1, 1, 0]")]
		[InlineData("mwor", "[1, 0, 1]", "[1, 0, 0]", "[0, 0, 3]")]
		[InlineData("mwxor", "[0, 1, 1]", "[1, 0, 2]", "[1, 1, 0]")]
		[InlineData("mweq", "[1, 0, 0]", "[1+i, 1, 2]", "1+i")]
		[InlineData("mwneq", "[1, 0, 1]", "[1, 2, 3]", "2")]
		[InlineData("mwge", "[0, 1, 1]", "[1, 2, 3]", "2")]
		[InlineData("mwgt", "[0, 0, 1]", "[1, 2, 3]", "2")]
		[InlineData("mwle", "[1, 1, 0]", "[1, 2, 3]", "2")]
		[InlineData("mwlt", "[1, 0, 0]", "[1+5*i, 2, 3]", "2")]
		[InlineData("mwatan2", "2.3562", "1", "-1")]
		[InlineData("mwmod", "[2, 5, -2]", "[-7, 5, 7]", "[3, 0, -3]")]
		[InlineData("mwrem", "[-1, 0/0, 1]", "[-7, 5, 7]", "[3, 0, -3]")]
		[InlineData("mwbitand", "2^40+8", "2^40+12", "2^40+10")]
		[InlineData("mwbitor", "14", "12", "10")]
		[InlineData("mwbitxor", "6", "12", "10")]
		[InlineData("mwbitcmp", "10", "5", "4")]
		[InlineData("mwbeta", "0.08333", "2", "3")]
		[InlineData("mwbetaln", "-2.4849", "2", "3")]
		[InlineData("mwbetainc", "0.6875", "0.5", "2", "3")]
		[InlineData("mwbesselj", "[0.4401, 0.5767]", "1", "[1, 2]")]
		[InlineData("mwbesselj", "0.6714*i", "0.5", "-1")]
		[InlineData("mwbessely", "0.08826", "0", "1")]
		[InlineData("mwbesseli", "1.2661", "0", "1")]
		[InlineData("mwbesselk", "0.4210", "0", "1")]
		[InlineData("mwbesselh", "0.7652+0.08826*i", "0", "1", "1")]
		[InlineData("mwbesselh", "0.7652-0.08826*i", "0", "2", "1")]
		[InlineData("mwcart2pol", "[0, 1; 0.32175, 3.1623; 1.5708, 2; 0.24498, 4.1231]", "[1, 0; 3, 4]", "[0, 2; 1, 1]")]
		[InlineData("mwcart2pol", "[0, 1, 5; 1.5708, 2, 5]", "[1, 0]", "[0, 2]", "5")]
		[InlineData("mwcart2sph", "[0.7854, 0.6155, 1.7321]", "1", "1", "1")]
		[InlineData("mwbin2dec", "11", "\"10 11\"")]
		public void Computes(string name, string expected, params string[] args)
		{
			Host.Equal(expected, Host.Numeric(name, args));
		}

		[Fact]
		public void OtherSizesFail()
		{
			Assert.Equal("Matrix dimensions must agree.", Host.Error("mwand", "[1, 2]", "[1, 2, 3]"));
		}

		[Fact]
		public void Bin2decFailsOnOtherCharacters()
		{
			Assert.Equal("Binary string may consist only of characters 0 and 1", Host.Error("mwbin2dec", "\"102\""));
		}
	}
}
