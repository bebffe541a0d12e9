/*
 * mwsign registers a one-argument function that replaces each element with its sign.
 * Elementwise.Map applies the rule to every element. ElementFunctions.Real receives two rules, one
 * written for real values and one for complex values.
 */
using System;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;
using System.Numerics;

namespace CppMathLibrary
{
	public class mwsign: IFunction, IDisposable // A function
	{
		public virtual Term Info
		{
			get
			{
				return info;
			}
		}

		public mwsign(int childCount)
		{
			info = new Term("mwsign", TermType.Function, childCount);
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
			description = "signum function.";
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
			// The real rule sends positive values to 1 and negative values to -1, and returns
			// zero, and NaN, unchanged. The complex rule divides by the magnitude, so 3+4i gives
			// 0.6+0.8i.
			result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, x => x > 0 ? 1 : x < 0 ? -1 : x, c => c / Complex.Abs(c)));
			return true;
		}

		/// <summary>
		/// Only the one-argument form is registered.
		/// </summary>
		public static int[] Arguments = { 1 };

		Term info;
	}
}
