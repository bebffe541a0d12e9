/*
 * Balances a square matrix before eigenvalue work by applying a diagonal similarity scaling. The
 * argument is converted to a complex MathNet matrix, rescaled in place over repeated sweeps, and
 * returned. Dividing row i by the same factor that multiplies column i keeps the eigenvalues
 * unchanged and leaves a[i,i] fixed. Because the factors are powers of two, the scaling introduces
 * no rounding except at overflow or underflow.
 */
using System;
using System.Numerics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math.Numeric;
using MathNet.Numerics.LinearAlgebra;
using SMath.Math;
using SMath.Math.Format;
using SMath.Controls.FunctionalBlocks;
using SMath.Manager;
using Extension;
namespace CppMathLibrary
{
	public class mwbalance : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments;
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwbalance(int childCount)
		{
			this.info = new Term("mwbalance", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] array = new ArgumentInfo[1];
			array[0] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			string text = "diagonal scaling to improve eigenvalue accuracy.";
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, array);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// Radix-2 scaling: row i and column i by a power of two until their norms (without the
			// diagonal) are within a factor of two, repeated while a scaling shrinks their sum by 5%.
			Matrix<Complex> a = args[0].ToMatrix();
			// Each pass sweeps every row; a pass that rescales nothing ends the loop.
			for (bool done = false; !done; )
			{
				done = true;
				for (int i = 0; i < a.RowCount; i++)
				{
					double c = 0, r = 0;
					// RowCount bounds both indices, so the matrix is treated as square.
					for (int j = 0; j < a.RowCount; j++)
						if (j != i)
						{
							c += Complex.Abs(a[j, i]);
							r += Complex.Abs(a[i, j]);
						}
					// A row or column with zero off-diagonal weight cannot be evened out, so it is
					// skipped.
					if (c == 0 || r == 0) continue;
					double f = 1, s = c + r;
					for (; c < r / 2; c *= 4) f *= 2;
					for (; c > r * 2; c /= 4) f /= 2;
					// After the loops, c holds the old column norm times f², so (c + r) / f is the
					// new sum. Example: c = 1, r = 16 gives f = 4 and a new sum of 8 against s =
					// 17, so the row and column are scaled.
					if ((c + r) / f >= 0.95 * s) continue;
					done = false;
					a.SetRow(i, a.Row(i) / f);
					a.SetColumn(i, a.Column(i) * f);
				}
			}
			result = a.ToTNumber();
			return true;
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		static mwbalance()
		{
			mwbalance.Arguments = new int[] { 1 };
		}
	}
}
