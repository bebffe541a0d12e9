/*
 * mwneq registers a two-argument function that compares two matrices element by element. It gives
 * 1 where the elements differ and 0 where they are equal. How arguments of different sizes, or a
 * scalar with a matrix, are paired is left to Elementwise.Map.
 */
using System;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
{
	public class mwneq: IFunction, IDisposable // A function
	{
		public virtual SMath.Manager.Term Info
		{
			get
			{
				return info;
			}
		}

		public mwneq(int childCount)
		{
			info = new SMath.Manager.Term("mwneq", SMath.Manager.TermType.Function, childCount);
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
			description = "A ~= B.";
			argInfo = new ArgumentInfo[2];
			argInfo[0] = new ArgumentInfo(ArgumentSections.Matrix);
			argInfo[1] = new ArgumentInfo(ArgumentSections.Matrix);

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
			// The comparison is exact, with no tolerance, so values that differ only by rounding,
			// such as 0.1 + 0.2 and 0.3, give 1.
			result = Elementwise.Map(args[0], args[1], (a, b) => a != b ? 1 : 0);
			return true;
		}

		/// <summary>
		/// Only the two-argument form is registered.
		/// </summary>
		public static int[] Arguments = { 2 };

		Term info;
	}
}
