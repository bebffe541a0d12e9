/*
 * Checks the plug-in's array functions by value. Each case evaluates worksheet-expression
 * arguments through Host.Numeric and compares the result with Host.Equal at a relative tolerance
 * of 1e-4, so expected values written to about five digits, such as 1.2910, pass. Other tests
 * check that transforms keep their symmetry exactly, check the sample statistics of mwrand and
 * mwrandn, and check the error mwfactor gives.
 */
using System.Linq;
using System.Numerics;
using SMath.Math.Numeric;
using Xunit;

namespace MatlabCppMathLibrary.Tests
{
	public class ArrayFunctionTests
	{
		/// <summary>
		/// The expected value comes first, then the name, then the arguments. Traced cases: mwstd
		/// of [1, 2, 3, 4] has mean 2.5 and squared deviations summing to 5, so 5/3 gives 1.2910
		/// and, with a second argument of 1, 5/4 gives 1.1180. mwfft of [1, 2, 3] with 4 pads the
		/// input to [1, 2, 3, 0], whose second coefficient is 1 - 2i - 3 = -2-2i. mwsum with 2 sums
		/// rows instead of columns.
		/// </summary>
		[Theory]
		[InlineData("1", "mwcov", "[1, i]")]
		[InlineData("[1, 1.5; 1.5, 2.3333]", "mwcov", "[1, 2, 3]", "[1, 2, 4]")]
		[InlineData("[1, 0.9934; 0.9934, 1]", "mwcorrcoef", "[1, 2; 3, 4; 5, 7]")]
		[InlineData("[4, 6]", "mwsum", "[1, 2; 3, 4]")]
		[InlineData("[3; 7]", "mwsum", "[1, 2; 3, 4]", "2")]
		[InlineData("2.5+i", "mwmean", "[1, 2, 3, 4+4*i]")]
		[InlineData("2.5", "mwmedian", "[3, 1, 2, 10]")]
		[InlineData("1.2910", "mwstd", "[1, 2, 3, 4]")]
		[InlineData("1.1180", "mwstd", "[1, 2, 3, 4]", "1")]
		[InlineData("1", "mwstd", "[1, 2, 3]", "[1, 0, 1]")]
		[InlineData("[0.7071; 1.4142]", "mwstd", "[1, 2; 3, 5]", "0", "2")]
		[InlineData("[0; 1]", "mwall", "[1, 0; 1, 1]", "2")]
		[InlineData("[0, 1]", "mwany", "[0, 0; 0, 1]")]
		[InlineData("[6, -2-2*i, 2, -2+2*i]", "mwfft", "[1, 2, 3]", "4")]
		[InlineData("[4, 6; -2, -2]", "mwfft", "[1, 2; 3, 4]")]
		[InlineData("[1.5, -0.5]", "mwifft", "[1, 2, 3]", "2")]
		[InlineData("[10, -2; -4, 0]", "mwfft2", "[1, 2; 3, 4]")]
		[InlineData("[4, 5, 1, 2, 3]", "mwfftshift", "[1, 2, 3, 4, 5]")]
		[InlineData("[6, 4, 5; 3, 1, 2]", "mwfftshift", "[1, 2, 3; 4, 5, 6]")]
		[InlineData("[2, 1; 4, 3]", "mwfftshift", "[1, 2; 3, 4]", "2")]
		[InlineData("[3, 4, 5, 1, 2]", "mwifftshift", "[1, 2, 3, 4, 5]")]
		[InlineData("[1, 0, 0; 0, 1, 0]", "mweye", "2", "3")]
		[InlineData("[1, 1; 1, 1]", "mwones", "2")]
		[InlineData("[0, 0, 0]", "mwzeros", "1", "3")]
		[InlineData("[2, 3, 5, 7, 11, 13, 17, 19]", "mwprimes", "20")]
		[InlineData("[2, 2, 3, 11]", "mwfactor", "132")]
		public void Computes(string expected, string name, params string[] args)
		{
			Host.Equal(expected, Host.Numeric(name, args));
		}

		/// <summary>Real data has a conjugate-symmetric transform and conjugate-symmetric data a real one, exactly.</summary>
		[Theory]
		[InlineData("mwfft", "[1, 2, 3]", "[6, -1.5+0.86603*i, -1.5-0.86603*i]")]
		[InlineData("mwifft", "[6, -1.5+0.86603*i, -1.5-0.86603*i]", "[1, 2, 3]")]
		[InlineData("mwifft2", "[21, -3+1.7321*i, -3-1.7321*i; -9, 0, 0]", "[1, 2, 3; 4, 5, 6]")]
		public void TransformKeepsSymmetryExact(string name, string x, string expected)
		{
			// The value is first checked against the five-digit expected value, and then its
			// symmetry is checked exactly.
			TNumber value = Host.Numeric(name, x);
			Host.Equal(expected, value);
			Complex[,] y = Host.Elements(value);
			int rows = y.GetLength(0), cols = y.GetLength(1);
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < cols; c++)
					Assert.Equal(Complex.Zero, name == "mwfft" ? y[r, c] - Complex.Conjugate(y[(rows - r) % rows, (cols - c) % cols]) : new Complex(0, y[r, c].Imaginary));
		}

		[Fact]
		public void RandIsUniformOnZeroOne()
		{
			// There are 20000 samples, so the mean has a standard deviation of sqrt(1/12/20000),
			// about 0.002. The ±0.01 window is therefore about five standard deviations.
			Complex[,] m = Host.Elements(Host.Numeric("mwrand", "100", "200"));
			Assert.Equal(new[] { 100, 200 }, new[] { m.GetLength(0), m.GetLength(1) });
			Complex[] x = m.Cast<Complex>().ToArray();
			// Every value must lie strictly between 0 and 1 and be exactly real.
			Assert.All(x, z => Assert.True(z.Real > 0 && z.Real < 1 && z.Imaginary == 0));
			Assert.InRange(x.Average(z => z.Real), 0.49, 0.51);
		}

		[Fact]
		public void RandnIsStandardNormal()
		{
			Complex[,] m = Host.Elements(Host.Numeric("mwrandn", "100"));
			Assert.Equal(new[] { 100, 100 }, new[] { m.GetLength(0), m.GetLength(1) });
			double[] x = m.Cast<Complex>().Select(z => z.Real).ToArray();
			double mean = x.Average();
			// With 10000 samples the mean has a standard deviation of 0.01, so ±0.05 is five of
			// them. The sample deviation varies by about 0.007, well inside ±0.05.
			Assert.InRange(mean, -0.05, 0.05);
			Assert.InRange(System.Math.Sqrt(x.Sum(v => (v - mean) * (v - mean)) / x.Length), 0.95, 1.05);
		}

		[Fact]
		public void FactorRefusesMoreThanTwoToThe32()
		{
			// The worksheet evaluates 2^33 to 8589934592, which is above 2^32 = 4294967296.
			Assert.Equal("The maximum value of n allowed is 2^32.", Host.Error("mwfactor", "2^33"));
		}
	}
}
