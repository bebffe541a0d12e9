using System;
using System.Collections.Generic;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;
using SMath.Math.Numeric;

namespace Extension
{
	/// <summary>
	/// What several matrix functions share: realness of an argument, principal matrix functions on
	/// the complex Schur form, parts of a matrix and the full 2-D convolution.
	/// </summary>
	public static class MatrixFunctions
	{
		/// <summary>True where every imaginary part is exactly zero.</summary>
		public static bool IsReal(this Matrix<Complex> a)
		{
			return a.ForAll(z => z.Imaginary == 0);
		}

		/// <summary>The real parts where real is true: a result MATLAB gives real loses its rounding noise.</summary>
		public static Matrix<Complex> RealIf(this Matrix<Complex> m, bool real)
		{
			return real ? m.Map(z => new Complex(z.Real, 0)) : m;
		}

		/// <summary>
		/// f of the matrix X through its complex Schur form X = Q T Q': Q f(T) Q', where f maps the
		/// upper triangular T. The result is real for a real X without negative real eigenvalues.
		/// </summary>
		public static TNumber Principal(TNumber x, Func<Matrix<Complex>, Matrix<Complex>> f)
		{
			Matrix<Complex> a = x.ToMatrix(), q;
			Matrix<Complex> t = Schur(a, out q);
			bool real = a.IsReal() && t.Diagonal().ForAll(z => z.Imaginary != 0 || z.Real >= 0);
			return (q * f(t) * q.ConjugateTranspose()).RealIf(real).ToTNumber();
		}

		/// <summary>
		/// The complex Schur form A = Q T Q' by QR steps with Wilkinson shifts on the leading m-by-m
		/// block, which shrinks once its last row is negligible. An eigenvalue of a real A that is
		/// real up to rounding is made real (imaginary part +0, for the principal branch).
		/// </summary>
		static Matrix<Complex> Schur(Matrix<Complex> a, out Matrix<Complex> q)
		{
			int n = a.RowCount;
			double norm = a.FrobeniusNorm(), tol = 2.2e-16 * norm, snap = a.IsReal() ? 1e-12 * norm : 0;
			Matrix<Complex> t = a.Clone();
			q = Matrix<Complex>.Build.DenseIdentity(n);
			for (int m = n; m > 1; m--)
				for (int it = 1; it <= 100 && t.Row(m - 1, 0, m - 1).L1Norm() > tol; it++)
				{
					Complex d = t[m - 1, m - 1], h = (t[m - 2, m - 2] - d) / 2;
					Complex r = Complex.Sqrt(h * h + t[m - 2, m - 1] * t[m - 1, m - 2]);
					Complex mu = d + h + (Complex.Abs(h - r) < Complex.Abs(h + r) ? -r : r);
					if (it % 10 == 0) mu = d + t.Row(m - 1, 0, m - 1).L1Norm();
					Matrix<Complex> z = Matrix<Complex>.Build.DenseIdentity(n);
					z.SetSubMatrix(0, 0, (t.SubMatrix(0, m, 0, m) - mu * Matrix<Complex>.Build.DenseIdentity(m)).QR().Q);
					t = z.ConjugateTranspose() * t * z;
					q = q * z;
				}
			t = t.UpperTriangle();
			for (int j = 0; j < n; j++)
				if (Math.Abs(t[j, j].Imaginary) <= snap) t[j, j] = new Complex(t[j, j].Real, 0);
			return t;
		}

		/// <summary>The principal square root of an upper triangular T, column by column (Bjorck-Hammarling).</summary>
		public static Matrix<Complex> SqrtTriangular(Matrix<Complex> t)
		{
			int n = t.RowCount;
			Matrix<Complex> r = Matrix<Complex>.Build.Dense(n, n);
			for (int j = 0; j < n; j++)
			{
				Complex d = t[j, j];
				r[j, j] = d.Imaginary != 0 ? Complex.Sqrt(d) : d.Real >= 0 ? Math.Sqrt(d.Real) : new Complex(0, Math.Sqrt(-d.Real));
				for (int i = j - 1; i >= 0; i--)
				{
					Complex s = t[i, j];
					for (int k = i + 1; k < j; k++)
						s -= r[i, k] * r[k, j];
					r[i, j] = s / (r[i, i] + r[j, j]);
				}
			}
			return r;
		}

		/// <summary>X with zeros where keep(row, column) fails.</summary>
		public static TNumber Triangle(TNumber x, Func<int, int, bool> keep)
		{
			Complex[,] a = x.ToComplexArray();
			for (int i = 0; i < a.GetLength(0); i++)
				for (int j = 0; j < a.GetLength(1); j++)
					if (!keep(i, j)) a[i, j] = 0;
			return a.ToTNumber();
		}

		/// <summary>The matrix of these rows (of one length); 0x0 when there is none.</summary>
		public static TNumber FromRows(List<Complex[]> rows)
		{
			Complex[,] a = new Complex[rows.Count, rows.Count == 0 ? 0 : rows[0].Length];
			for (int i = 0; i < a.GetLength(0); i++)
				for (int j = 0; j < a.GetLength(1); j++)
					a[i, j] = rows[i][j];
			return a.ToTNumber();
		}

		/// <summary>The full 2-D convolution: (ma+mb-1)-by-(na+nb-1).</summary>
		public static Matrix<Complex> Convolve(Matrix<Complex> a, Matrix<Complex> b)
		{
			Matrix<Complex> c = Matrix<Complex>.Build.Dense(a.RowCount + b.RowCount - 1, a.ColumnCount + b.ColumnCount - 1);
			for (int i = 0; i < a.RowCount; i++)
				for (int j = 0; j < a.ColumnCount; j++)
					c.SetSubMatrix(i, j, c.SubMatrix(i, b.RowCount, j, b.ColumnCount) + a[i, j] * b);
			return c;
		}
	}
}
