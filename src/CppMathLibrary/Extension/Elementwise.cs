using System;
using System.Numerics;
using SMath.Math.Numeric;

namespace Extension
{
	/// <summary>
	/// Element-wise functions: the result keeps the shape of the argument; of several arguments one
	/// of the same size, or a number that stands for every element (scalar expansion).
	/// </summary>
	public static class Elementwise
	{
		public static TNumber Map(TNumber x, Func<Complex, Complex> f)
		{
			return Map(new TNumber[] { x }, v => f(v[0]));
		}

		public static TNumber Map(TNumber a, TNumber b, Func<Complex, Complex, Complex> f)
		{
			return Map(new TNumber[] { a, b }, v => f(v[0], v[1]));
		}

		public static TNumber Map(TNumber a, TNumber b, TNumber c, Func<Complex, Complex, Complex, Complex> f)
		{
			return Map(new TNumber[] { a, b, c }, v => f(v[0], v[1], v[2]));
		}

		public static TNumber Map(TNumber[] args, Func<Complex[], Complex> f)
		{
			Complex[][,] a = new Complex[args.Length][,];
			int rows = 1, cols = 1;
			for (int k = 0; k < args.Length; k++)
			{
				a[k] = args[k].ToComplexArray();
				if (a[k].Length == 1) continue;
				if (rows * cols != 1 && (a[k].GetLength(0) != rows || a[k].GetLength(1) != cols))
					throw new ArgumentException("Matrix dimensions must agree.");
				rows = a[k].GetLength(0);
				cols = a[k].GetLength(1);
			}
			Complex[,] result = new Complex[rows, cols];
			Complex[] v = new Complex[args.Length];
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < cols; c++)
				{
					for (int k = 0; k < args.Length; k++)
						v[k] = a[k].Length == 1 ? a[k][0, 0] : a[k][r, c];
					result[r, c] = f(v);
				}
			return result.ToTNumber();
		}
	}
}
