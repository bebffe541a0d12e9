/*
 * Arithmetic mean of a numeric value, optionally along a chosen dimension. Arguments allows one or
 * two arguments. GetTermInfo reads ChildCount from the Term built in the constructor to describe
 * either form, and NumericEvaluation passes all arguments to ArrayFunctions.Reduce with a lambda
 * that averages one slice.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
namespace CppMathLibrary
{
	public class mwmean : IFunction, IDisposable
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
		public mwmean(int childCount)
		{
			this.info = new Term("mwmean", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			List<ArgumentInfo> list = new List<ArgumentInfo>();
			string description;
			// Two children mean the DIM form, whose second argument is marked MatrixOnly; any
			// other count falls to the one-argument description.
			if (this.info.ChildCount == 2)
			{
				description = "(X,DIM) takes the mean along the dimension DIM of X.";
				list.Add(new ArgumentInfo(ArgumentSections.Numeric));
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
			}
			else
			{
				description = "For vectors, MEAN(X) is the mean value of the elements in X. For matrices, MEAN(X) is a row vector containing the mean value of each column.";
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
			// The slice is summed as complex numbers starting from Complex.Zero and divided by its
			// length, so [1, 2, 6] gives 9 / 3 = 3; imaginary parts are averaged the same way.
			result = ArrayFunctions.Reduce(args, 1, v => v.Aggregate(Complex.Zero, Complex.Add) / v.Length);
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
