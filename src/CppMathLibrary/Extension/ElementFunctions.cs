using System;
using System.Numerics;
using MathNet.Numerics;

namespace Extension
{
	/// <summary>
	/// Elements of MATLAB's element-wise functions. A real argument where the function is real gives
	/// a real result by real math; any other argument goes to the complex function, a real one with
	/// imaginary part +0, on the side of the branch cuts that MATLAB takes for real arguments.
	/// </summary>
	public static class ElementFunctions
	{
		public static Complex Real(Complex z, Func<double, double> real, Func<Complex, Complex> complex)
		{
			return Real(z, x => true, real, complex);
		}

		public static Complex Real(Complex z, Func<double, bool> domain, Func<double, double> real, Func<Complex, Complex> complex)
		{
			if (z.Imaginary != 0) return complex(z);
			return domain(z.Real) ? real(z.Real) : complex(new Complex(z.Real, 0));
		}

		/// <summary>Real and imaginary part each through f, as MATLAB rounds.</summary>
		public static Complex Parts(Complex z, Func<double, double> f)
		{
			return new Complex(f(z.Real), f(z.Imaginary));
		}

		/// <summary>1/z; 1/0 is Inf as for a real number.</summary>
		public static Complex Reciprocal(Complex z)
		{
			return Real(z, x => 1 / x, c => 1 / c);
		}

		public static Complex Asin(Complex z)
		{
			return Real(z, x => Math.Abs(x) <= 1, Math.Asin, Trig.Asin);
		}

		public static Complex Acos(Complex z)
		{
			return Real(z, x => Math.Abs(x) <= 1, Math.Acos, Trig.Acos);
		}

		public static Complex Atan(Complex z)
		{
			return Real(z, Math.Atan, Trig.Atan);
		}

		public static Complex Asinh(Complex z)
		{
			return Real(z, Asinh, Trig.Asinh);
		}

		public static Complex Acosh(Complex z)
		{
			return Real(z, x => x >= 1, Trig.Acosh, Trig.Acosh);
		}

		/// <summary>atanh; a real z outside [-1, 1] gives imaginary part pi/2 on both sides, as in MATLAB.</summary>
		public static Complex Atanh(Complex z)
		{
			return Real(z, x => Math.Abs(x) <= 1, Atanh,
				c => c.Imaginary == 0 ? new Complex(Atanh(1 / c.Real), Math.PI / 2) : Trig.Atanh(c));
		}

		// asinh and atanh of a real number, accurate near 0 where MathNet's formulas lose digits.
		static double Asinh(double x)
		{
			if (x < 0) return -Asinh(-x);
			return x < 1 ? Log1p(x + x * x / (1 + Math.Sqrt(1 + x * x))) : Math.Log(x) + Math.Log(1 + Math.Sqrt(1 + 1 / (x * x)));
		}

		static double Atanh(double x)
		{
			return Math.Abs(x) < 0.5 ? 0.5 * Log1p(2 * x / (1 - x)) : Trig.Atanh(x);
		}

		static double Log1p(double x)
		{
			double u = 1 + x;
			return u == 1 ? x : Math.Log(u) * x / (u - 1);
		}
	}
}
