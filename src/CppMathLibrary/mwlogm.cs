/*
 * Matrix logarithm of a numeric value by inverse scaling and squaring. NumericEvaluation hands the
 * argument to MatrixFunctions.Principal with a lambda that takes a triangular matrix t and returns
 * its logarithm. The other members register one numeric argument and expose the Term built in the
 * constructor.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Numerics;
using MathNet.Numerics.Integration;
using MathNet.Numerics.LinearAlgebra;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
namespace CppMathLibrary
{
	public class mwlogm : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[]
		{
			1
		};
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwlogm(int childCount)
		{
			this.info = new Term("mwlogm", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			string description = "(A) is the matrix logarithm of A, the inverse of EXPM(A). Complex results are produced if A has negative eigenvalues.";
			return new TermInfo(this.info.Text, this.info.Type, description, FunctionSections.None, true, new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.Numeric)
			});
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// Inverse scaling and squaring on the Schur factor T: square roots until T is near I,
			// the [8/8] Pade approximant of log(I + X) as its Gauss-Legendre sum of w X (I + x X)^-1,
			// times 2^s; the diagonal is the principal log of the eigenvalues.
			result = MatrixFunctions.Principal(args[0], t =>
			{
				Matrix<Complex> id = Matrix<Complex>.Build.DenseIdentity(t.RowCount), r = t;
				int s = 0;
				for (; s < 64 && (r - id).L1Norm() > 0.25; s++)
					r = MatrixFunctions.SqrtTriangular(r);
				Matrix<Complex> x = r - id, l = Matrix<Complex>.Build.Dense(t.RowCount, t.RowCount);
				GaussLegendreRule rule = new GaussLegendreRule(0, 1, 8);
				for (int k = 0; k < rule.Order; k++)
					l += rule.Weights[k] * (id + rule.Abscissas[k] * x).Solve(x);
				// This undoes the s halvings: 0.1733 times 16 is about 2.773, the logarithm of 16.
				l *= Math.Pow(2, s);
				for (int j = 0; j < t.RowCount; j++)
					l[j, j] = Complex.Log(t[j, j]);
				return l;
			});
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
	}
}
