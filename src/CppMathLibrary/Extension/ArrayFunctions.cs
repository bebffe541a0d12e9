using System;
using System.Collections.Generic;
using System.Numerics;
using MathNet.Numerics.IntegralTransforms;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.Random;
using SMath.Math.Numeric;

namespace Extension
{
	/// <summary>
	/// What the matrix and array functions share: reduction along a dimension, covariance, Fourier
	/// transforms and their shifts, filled matrices with one random generator, primes.
	/// </summary>
	public static class ArrayFunctions
	{
		/// <summary>The one generator of mwrand and mwrandn.</summary>
		public static readonly System.Random Random = new MersenneTwister();

		/// <summary>
		/// Reduces args[0] column by column to a row (DIM 1) or row by row to a column (DIM 2); DIM is
		/// args[dimIndex] where given, else the first dimension that is not 1, so a vector gives one value.
		/// </summary>
		public static TNumber Reduce(TNumber[] args, int dimIndex, Func<Complex[], Complex> f)
		{
			Complex[,] a = args[0].ToComplexArray();
			int rows = a.GetLength(0), cols = a.GetLength(1);
			int dim = args.Length > dimIndex ? args[dimIndex].ToInt() : rows == 1 ? 2 : 1;
			Complex[,] result = dim == 1 ? new Complex[1, cols] : new Complex[rows, 1];
			for (int k = 0; k < result.Length; k++)
			{
				Complex[] v = new Complex[dim == 1 ? rows : cols];
				for (int j = 0; j < v.Length; j++)
					v[j] = dim == 1 ? a[j, k] : a[k, j];
				result[dim == 1 ? 0 : k, dim == 1 ? k : 0] = f(v);
			}
			return result.ToTNumber();
		}

		/// <summary>
		/// The covariance matrix (normalized by N-1) of the columns of X, a vector being one column, or
		/// of X(:) and Y(:).
		/// </summary>
		public static Matrix<Complex> Covariance(TNumber[] args)
		{
			Matrix<Complex> x = args[0].ToMatrix();
			if (args.Length == 2)
				x = Matrix<Complex>.Build.DenseOfColumns(new[] { x.ToColumnMajorArray(), args[1].ToMatrix().ToColumnMajorArray() });
			else if (x.RowCount == 1)
				x = x.Transpose();
			Vector<Complex> mean = x.ColumnSums() / x.RowCount;
			Matrix<Complex> d = x.MapIndexed((r, c, z) => z - mean[c]);
			return d.ConjugateTransposeThisAndMultiply(d) / Math.Max(x.RowCount - 1, 1);
		}

		/// <summary>
		/// MATLAB's fft and ifft (forward unscaled, inverse by 1/N) of the columns of X, or along a row
		/// vector, padded or truncated to n points where n > 0; in two dimensions along the rows too.
		/// Real data gives an exactly conjugate-symmetric result, conjugate-symmetric data a real one.
		/// </summary>
		public static TNumber Fft(TNumber x, int n, bool inverse, bool twoDimensional)
		{
			Matrix<Complex> a = x.ToMatrix();
			bool row = a.RowCount == 1 && !twoDimensional;
			if (row) a = a.Transpose();
			if (n > 0)
			{
				Matrix<Complex> source = a;
				a = Matrix<Complex>.Build.Dense(n, source.ColumnCount, (r, c) => r < source.RowCount ? source[r, c] : Complex.Zero);
			}
			Matrix<Complex> y = Columns(a, inverse);
			if (twoDimensional) y = Columns(y.Transpose(), inverse).Transpose();

			int rows = a.RowCount, cols = a.ColumnCount;
			Func<Matrix<Complex>, int, int, Complex> mirror = (m, r, c) =>
				Complex.Conjugate(m[(rows - r) % rows, twoDimensional ? (cols - c) % cols : c]);
			bool real = true, symmetric = true;
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < cols; c++)
				{
					real &= a[r, c].Imaginary == 0;
					symmetric &= a[r, c] == mirror(a, r, c);
				}
			Matrix<Complex> transform = y;
			y = Matrix<Complex>.Build.Dense(rows, cols, (r, c) =>
			{
				Complex z = real ? (transform[r, c] + mirror(transform, r, c)) / 2 : transform[r, c];
				return symmetric ? z.Real : z;
			});
			return (row ? y.Transpose() : y).ToTNumber();
		}

		static Matrix<Complex> Columns(Matrix<Complex> a, bool inverse)
		{
			Matrix<Complex> y = a.Clone();
			for (int c = 0; c < a.ColumnCount; c++)
			{
				Complex[] v = a.Column(c).ToArray();
				if (inverse) Fourier.Inverse(v, FourierOptions.Matlab);
				else Fourier.Forward(v, FourierOptions.Matlab);
				y.SetColumn(c, v);
			}
			return y;
		}

		/// <summary>
		/// fftshift (or ifftshift): circular shift by half the length, rounded down (or up), along DIM
		/// 1 or 2, or along both where dim is 0.
		/// </summary>
		public static TNumber Shift(TNumber x, int dim, bool inverse)
		{
			Complex[,] a = x.ToComplexArray();
			int rows = a.GetLength(0), cols = a.GetLength(1);
			int down = dim == 2 ? 0 : inverse ? rows - rows / 2 : rows / 2;
			int right = dim == 1 ? 0 : inverse ? cols - cols / 2 : cols / 2;
			Complex[,] result = new Complex[rows, cols];
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < cols; c++)
					result[(r + down) % rows, (c + right) % cols] = a[r, c];
			return result.ToTNumber();
		}

		/// <summary>An N-by-N matrix for (N), N-by-M for (N, M), of the given elements.</summary>
		public static TNumber Filled(TNumber[] args, Func<int, int, double> element)
		{
			int rows = Math.Max(args[0].ToInt(), 0), cols = args.Length > 1 ? Math.Max(args[1].ToInt(), 0) : rows;
			if (rows * cols == 0) rows = cols = 0;
			Complex[,] a = new Complex[rows, cols];
			for (int r = 0; r < rows; r++)
				for (int c = 0; c < cols; c++)
					a[r, c] = element(r, c);
			return a.ToTNumber();
		}

		/// <summary>The primes up to n, by the sieve of Eratosthenes.</summary>
		public static List<long> Primes(long n)
		{
			List<long> primes = new List<long>();
			bool[] composite = new bool[Math.Max(n + 1, 0)];
			for (long p = 2; p <= n; p++)
				if (!composite[p])
				{
					primes.Add(p);
					for (long q = p * p; q <= n; q += p)
						composite[q] = true;
				}
			return primes;
		}

		/// <summary>A row of the values; none gives the empty matrix.</summary>
		public static TNumber Row(List<long> values)
		{
			Complex[,] a = new Complex[values.Count == 0 ? 0 : 1, values.Count];
			for (int k = 0; k < values.Count; k++)
				a[0, k] = values[k];
			return a.ToTNumber();
		}
	}
}
