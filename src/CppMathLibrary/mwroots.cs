/*
 * Finds the roots of a polynomial from its coefficient vector, highest power first.
 * NumericEvaluation flattens the argument and trims zero coefficients at both ends. It builds a
 * companion matrix for the span left between them and returns that matrix's eigenvalues plus one
 * zero root per trailing zero, as a single column.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
namespace CppMathLibrary
{
	public class mwroots : IFunction, IDisposable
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
		public mwroots(int childCount)
		{
			this.info = new Term("mwroots", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			string description = "(C) computes the roots of the polynomial whose coefficients are the elements of the vector C. If C has N+1 components, the polynomial is C(1)*X^N + ... + C(N)*X + C(N+1).";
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
			// Leading zeros are dropped, trailing zeros are zero roots; the others are the eigenvalues
			// of the companion matrix (of a real one where C is real, so real roots come out real).
			Complex[] c = args[0].ToMatrix().Enumerate().ToArray();
			// Both indexes are -1 when every coefficient is zero, and the result is then empty.
			int first = Array.FindIndex(c, z => z != 0), last = Array.FindLastIndex(c, z => z != 0);
			List<Complex[]> roots = new List<Complex[]>();
			// A span with one nonzero coefficient is a constant and needs no companion matrix, so
			// [5, 0, 0] yields only the two zero roots from its trailing zeros.
			if (last > first)
			{
				Matrix<Complex> a = Matrix<Complex>.Build.Dense(last - first, last - first);
				for (int j = 0; j < a.ColumnCount; j++)
				{
					// The first row holds the negated coefficients divided by the leading one, and
					// the subdiagonal holds ones. For [0, 1, -3, 2, 0], first is 1, last is 3 and
					// a is [3, -2; 1, 0], with eigenvalues 1 and 2.
					a[0, j] = -c[first + 1 + j] / c[first];
					if (j > 0) a[j, j - 1] = 1;
				}
				Vector<Complex> e = a.IsReal() ? a.Map(z => z.Real).Evd().EigenValues : a.Evd().EigenValues;
				roots.AddRange(e.Select(z => new Complex[] { z }));
			}
			// One zero root is added for each coefficient after last, so that example also gets
			// the root 0.
			for (int k = last + 1; first >= 0 && k < c.Length; k++)
				roots.Add(new Complex[] { 0 });
			result = MatrixFunctions.FromRows(roots);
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
