using System;
using System.Numerics;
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
	}
}
