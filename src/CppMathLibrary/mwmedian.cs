/*
 * Median of a numeric value, optionally along a chosen dimension. Arguments allows one or two
 * arguments, and GetTermInfo switches its description on ChildCount. NumericEvaluation passes all
 * arguments to ArrayFunctions.Reduce with a lambda that reduces one slice to its median.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
using MathNet.Numerics.Statistics;
namespace CppMathLibrary
{
	public class mwmedian : IFunction, IDisposable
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
		public mwmedian(int childCount)
		{
			this.info = new Term("mwmedian", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			List<ArgumentInfo> list = new List<ArgumentInfo>();
			string description;
			// With two children the second argument is the dimension and is marked MatrixOnly.
			if (this.info.ChildCount == 2)
			{
				description = "(X,DIM) takes the median along the dimension DIM of X.";
				list.Add(new ArgumentInfo(ArgumentSections.Numeric));
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
			}
			else
			{
				description = "For vectors, MEDIAN(X) is the median value of the elements in X. For matrices, MEDIAN(X) is a row vector containing the median value of each column.";
				list.Add(new ArgumentInfo(ArgumentSections.Numeric));
			}
			return new TermInfo(this.info.Text, this.info.Type, description, FunctionSections.None, true, list.ToArray());
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// Only the real part of each element reaches MathNet's Statistics.Median, so imaginary
			// parts are dropped. For an even count it averages the two middle values, so [4, 1, 3,
			// 2] gives 2.5.
			result = ArrayFunctions.Reduce(args, 1, v => Statistics.Median(v.Select(z => z.Real)));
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
