/*
 * Checks element-wise functions of one argument against expected values given to four decimals,
 * with a default tolerance of 1e-4 that one case tightens to 1e-6. Cases include the complex
 * branches reached from real inputs outside a function's real domain. A second theory checks the
 * relative accuracy of results for tiny inputs.
 */
using System;
using System.Numerics;
using Xunit;

namespace MatlabCppMathLibrary.Tests
{
	/// <summary>The element-wise functions of one argument.</summary>
	public class UnaryFunctionTests
	{
		/// <summary>
		/// Worked cases: mwasin(2) is pi/2 - 1.3170i, and mwasin(-2) is its negation. mwround takes
		/// halves away from zero. mwsign of 3+4i is (3+4i)/5. mwnextpow2(100) is 7 since 64 &lt;
		/// 100 &lt;= 128. A row vector gives one value, the exponent for its 3 elements, while a 2
		/// by 2 matrix is taken element by element, with 0 giving 0.
		/// </summary>
		[Theory]
		[InlineData("mwangle", "-1", "3.1416")]
		[InlineData("mwreal", "3-4*i", "3")]
		[InlineData("mwimag", "3-4*i", "-4")]
		[InlineData("mwconj", "3+4*i", "3-4*i")]
		[InlineData("mwsin", "1", "0.8415")]
		[InlineData("mwcos", "1", "0.5403")]
		[InlineData("mwtan", "1", "1.5574")]
		[InlineData("mwsec", "1", "1.8508")]
		[InlineData("mwcsc", "1", "1.1884")]
		[InlineData("mwcot", "1", "0.6421")]
		[InlineData("mwsinh", "1", "1.1752")]
		[InlineData("mwcosh", "1", "1.5431")]
		[InlineData("mwtanh", "1", "0.7616")]
		[InlineData("mwsech", "1", "0.6481")]
		[InlineData("mwcsch", "1", "0.8509")]
		[InlineData("mwcoth", "1", "1.3130")]
		[InlineData("mwasin", "2", "1.5708-1.3170*i")]
		[InlineData("mwasin", "-2", "-1.5708+1.3170*i")]
		[InlineData("mwasin", "0.5+2*i", "0.2210+1.4657*i")]
		[InlineData("mwacos", "2", "1.3170*i")]
		[InlineData("mwatan", "1", "0.7854")]
		[InlineData("mwasec", "2", "1.0472")]
		[InlineData("mwasec", "-0.5", "3.1416-1.3170*i")]
		[InlineData("mwacsc", "2", "0.5236")]
		[InlineData("mwacot", "1", "0.7854")]
		[InlineData("mwasinh", "1", "0.8814")]
		[InlineData("mwacosh", "0.5", "1.0472*i")]
		[InlineData("mwacosh", "-2", "1.3170+3.1416*i")]
		[InlineData("mwatanh", "2", "0.5493+1.5708*i")]
		[InlineData("mwatanh", "-2", "-0.5493+1.5708*i")]
		[InlineData("mwasech", "0.5", "1.3170")]
		[InlineData("mwacsch", "1", "0.8814")]
		[InlineData("mwacoth", "2", "0.5493")]
		[InlineData("mwacoth", "0.5", "0.5493+1.5708*i")]
		[InlineData("mwexp", "1", "2.7183")]
		[InlineData("mwlog", "-1", "3.1416*i")]
		[InlineData("mwsqrt", "[4, -4]", "[2, 2*i]")]
		[InlineData("mwround", "[2.5, -2.5, 1.4]", "[3, -3, 1]")]
		[InlineData("mwfix", "[2.7, -2.7]", "[2, -2]")]
		[InlineData("mwfloor", "[2.7, -2.7]", "[2, -3]")]
		[InlineData("mwceil", "[2.2, -2.7]", "[3, -2]")]
		[InlineData("mwsign", "[-2, 0, 3]", "[-1, 0, 1]")]
		[InlineData("mwsign", "3+4*i", "0.6+0.8*i")]
		[InlineData("mwnot", "[0, 2; -1, 0]", "[1, 0; 0, 1]")]
		[InlineData("mwisprime", "[1, 2, 9, 13]", "[0, 1, 0, 1]")]
		[InlineData("mwexpint", "1", "0.2194")]
		[InlineData("mwexpint", "-1", "-1.8951-3.1416*i")]
		[InlineData("mwexpint", "2+3*i", "-0.024826+0.020317*i", 1e-6)]
		[InlineData("mwnextpow2", "100", "7")]
		[InlineData("mwnextpow2", "[5, 6, 7]", "2")]
		[InlineData("mwnextpow2", "[64, 0.5; 1, 0]", "[6, -1; 0, 0]")]
		public void Computes(string name, string x, string expected, double tolerance = 1e-4)
		{
			Host.Equal(expected, Host.Numeric(name, x), tolerance);
		}

		[Theory]
		[InlineData("mwasinh", "1e-10", 1e-10)]
		[InlineData("mwatanh", "-1e-12", -1e-12)]
		public void AccurateNearZero(string name, string x, double value)
		{
			Complex y = Host.Elements(Host.Numeric(name, x))[0, 0];
			// The real part must match within a relative error of 1e-12, which an absolute
			// tolerance of 1e-4 could not test for values this small.
			Assert.True(Math.Abs(y.Real / value - 1) < 1e-12, y.ToString());
		}
	}
}
