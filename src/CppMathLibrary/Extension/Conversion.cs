using System;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;
using SMath.Math.Numeric;

namespace Extension
{
	/// <summary>
	/// TNumber and TMatrix to and from arrays of complex numbers. A result is always a TMatrix
	/// wrapped in a TNumber, 1x1 for a number.
	/// </summary>
	public static class Conversion
	{
		/// <summary>The elements of a number (1x1) or a matrix.</summary>
		public static Complex[,] ToComplexArray(this TNumber value)
		{
			TMatrix m = value.obj as TMatrix;
			if (value.obj is string) throw new ArgumentException("A number or a matrix is expected.");
			if (m == null) return new Complex[,] { { (Complex)value.obj } };
			Complex[,] a = new Complex[m.unit.GetLength(0), m.unit.GetLength(1)];
			for (int r = 0; r < a.GetLength(0); r++)
				for (int c = 0; c < a.GetLength(1); c++)
				{
					Complex[,] e = m.unit[r, c].ToComplexArray();
					if (e.Length != 1) throw new ArgumentException("A matrix of numbers is expected.");
					a[r, c] = e[0, 0];
				}
			return a;
		}

		public static TNumber ToTNumber(this Complex[,] a)
		{
			TNumber[,] unit = new TNumber[a.GetLength(0), a.GetLength(1)];
			for (int r = 0; r < a.GetLength(0); r++)
				for (int c = 0; c < a.GetLength(1); c++)
					unit[r, c] = new TNumber(a[r, c]);
			return new TNumber(new TMatrix(unit));
		}
	
		public static Matrix<Complex> ToMatrix(this TNumber value)
		{
			return Matrix<Complex>.Build.DenseOfArray(value.ToComplexArray());
		}

		public static TNumber ToTNumber(this Matrix<Complex> m)
		{
			return m.ToArray().ToTNumber();
		}

		public static TNumber ToTNumber(this Matrix<double> m)
		{
			return m.Map(x => new Complex(x, 0)).ToTNumber();
		}

		/// <summary>A real matrix: the real parts of the elements.</summary>
		public static Matrix<double> ToRealMatrix(this TNumber value)
		{
			return value.ToMatrix().Map(z => z.Real);
		}

		public static TNumber ToTNumber(this double x)
		{
			return new Complex[,] { { x } }.ToTNumber();
		}

		/// <summary>A number, or the one element of a 1x1 matrix.</summary>
		public static Complex ToComplex(this TNumber value)
		{
			Complex[,] a = value.ToComplexArray();
			if (a.Length != 1) throw new ArgumentException("A number is expected.");
			return a[0, 0];
		}

		public static double ToDouble(this TNumber value)
		{
			return value.ToComplex().Real;
		}

		public static int ToInt(this TNumber value)
		{
			return (int)value.ToDouble();
		}

		public static string ToStr(this TNumber value)
		{
			string text = value.obj as string;
			if (text == null) throw new ArgumentException("A string is expected.");
			return text;
		}
	}
}
