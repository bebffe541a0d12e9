/*
 * mwabs registers a one-argument function that replaces each element of its argument with its
 * complex magnitude. Manager creates a single instance, because Arguments lists only 1. Symbolic
 * evaluation is passed to Evaluation.Expression together with this instance, and numeric
 * evaluation maps the elements directly.
 */
using System;
using System.Numerics;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
{
	public class mwabs: IFunction, IDisposable // A function
	{
		public virtual SMath.Manager.Term Info
		{
			get
			{
				return info;
			}
		}

		public mwabs(int childCount)
		{
			info = new Term("mwabs", TermType.Function, childCount);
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
			description = "the absolute value of the elements of X.";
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
			// Complex.Abs gives sqrt(re² + im²), so 3+4i becomes 5 and -2 becomes 2; every result
			// is real and non-negative.
			result = Elementwise.Map(args[0], x => Complex.Abs(x));
			return true;
		}

		/// <summary>
		/// Read by Manager through reflection; each entry becomes one constructor call with that
		/// child count.
		/// </summary>
		public static int[] Arguments = { 1 };

		Term info;
	}
}
