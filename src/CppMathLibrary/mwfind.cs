/*
 * mwfind registers a one-argument function that lists the nonzero elements of a matrix as rows of
 * the form [row, column, value]. The matrix is scanned column by column, so the rows come out in
 * column-major order. Indices are one-based, and the result is assembled by
 * MatrixFunctions.FromRows.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
{
	public class mwfind: IFunction, IDisposable // A function
	{
		public virtual SMath.Manager.Term Info
		{
			get
			{
				return info;
			}
		}

		public mwfind(int childCount)
		{
			info = new SMath.Manager.Term("mwfind", SMath.Manager.TermType.Function, childCount);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] argInfo;
			string description;
			description = "find indices and values of nonzero elements.";
			argInfo = new ArgumentInfo[1];
			argInfo[0] = new ArgumentInfo(ArgumentSections.Matrix);

			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, argInfo);
		}

		public virtual bool ExpressionEvaluation(Term root,
												 Term[][] args,
												 ref SMath.Math.Store context, 
												 ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			Complex[,] a = args[0].ToComplexArray();
			List<Complex[]> rows = new List<Complex[]>();
			// The outer loop runs over columns and the inner one over rows. For [[0, 5], [7, 0]]
			// the result rows are [2, 1, 7] and then [1, 2, 5].
			for (int c = 0; c < a.GetLength(1); c++)
				for (int r = 0; r < a.GetLength(0); r++)
					if (a[r, c] != 0) rows.Add(new Complex[] { r + 1, c + 1, a[r, c] });
			// When no element is nonzero, rows is empty, and what FromRows returns in that case
			// decides the result.
			result = MatrixFunctions.FromRows(rows);
			return true;
		}

		public static int[] Arguments = { 1 };

		Term info;
	}
}
