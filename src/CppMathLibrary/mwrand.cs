/*
 * Fills a matrix of a given size with uniform random numbers. GetTermInfo describes the one- or
 * two-argument size form chosen by ChildCount. NumericEvaluation passes the sizes to
 * ArrayFunctions.Filled with a lambda that draws each cell from ArrayFunctions.Random, the
 * generator that the normal-sample function also uses.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
namespace CppMathLibrary
{
	/// <summary>
	/// Worksheet function mwrand. Its NumericEvaluation works on evaluated numbers rather than on
	/// term arrays.
	/// </summary>
	public class mwrand : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[]
		{
			1,
			2
		};
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwrand(int childCount)
		{
			this.info = new Term("mwrand", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			List<ArgumentInfo> list = new List<ArgumentInfo>();
			string description;
			// Two children give row and column counts, both marked MatrixOnly.
			if (this.info.ChildCount == 2)
			{
				description = "(N,M) are N-by-M matrices with random entries, chosen from a uniform distribution on the interval (0.0,1.0).";
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
			}
			else
			{
				description = "(N) is an N-by-N matrix with random entries, chosen from a uniform distribution on the interval (0.0,1.0).";
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
			}
			return new TermInfo(this.info.Text, this.info.Type, description, FunctionSections.None, true, list.ToArray());
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			result = ArrayFunctions.Filled(args, (r, c) =>
			{
				// NextDouble may give 0; the interval is open.
				double u;
				// NextDouble returns values in [0, 1), so 1 never appears and only 0 needs
				// rejecting; the loop draws again until the value is nonzero.
				do u = ArrayFunctions.Random.NextDouble(); while (u == 0);
				return u;
			});
			return true;
		}

		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			// Dispose(bool) has an empty body, so this call releases nothing and only suppresses
			// finalization.
			GC.SuppressFinalize(this);
		}
	}
}
