/*
 * Implements a zeros function taking one or two scalar arguments. Numeric evaluation passes all
 * arguments to ArrayFunctions.Filled with a lambda that yields 0 for every row and column.
 * Symbolic evaluation goes to Evaluation.Expression. The child count fixed in the constructor
 * decides which description and argument list GetTermInfo returns.
 */
using System;
using System.Collections.Generic;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using Extension;

namespace CppMathLibrary
{
	public partial class mwzeros : IFunction, IDisposable
	{
		
		protected virtual void Dispose(bool disposing)
		{
		}

		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{

			return Evaluation.Expression(this, root, args, ref context, ref result);


		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			result = ArrayFunctions.Filled(args, (r, c) => 0);
			return true;
		}

		
		public static int[] Arguments;

		
		public virtual TermInfo GetTermInfo(string lang)
		{
			List<ArgumentInfo> list = new List<ArgumentInfo>();
			string text;
			// Any child count other than 2, such as 1 or 3, gets the N-by-N description with a
			// single scalar argument.
			if (this.info.ChildCount != 2)
			{
				text = "(N) is an N-by-N matrix of zeros.";
				list.Add(new ArgumentInfo(ArgumentSections.Scalar));
			}
			else
			{
				text = "(N,M) is an N-by-M matrix of zeros.";
				list.Add(new ArgumentInfo(ArgumentSections.Scalar));
				list.Add(new ArgumentInfo(ArgumentSections.Scalar));
			}
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, list.ToArray());
		}

		
		private Term info;


		static mwzeros()
		{

			// Holds 1 and 2, matching the two argument layouts that GetTermInfo describes.
			mwzeros.Arguments = new int[]
			{
				1,
				2
			};
		}

		
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}

		public mwzeros(int childCount)
		{

			this.info = new Term("mwzeros", TermType.Function, childCount);

		}
	}
}
