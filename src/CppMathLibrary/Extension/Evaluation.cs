using System;
using System.Numerics;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using CppMathLibrary;

namespace Extension
{
	/// <summary>
	/// The expression path shared by the function classes: the host evaluates the arguments, the
	/// class computes, and the result goes back as terms.
	/// </summary>
	internal static class Evaluation
	{
		public static bool Expression(IFunction function, Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			TNumber[] values = new TNumber[args.Length];
			for (int i = 0; i < args.Length; i++)
				values[i] = Evaluator.NumericCalculation(args[i], context);

			TNumber value = null;
			if (!function.NumericEvaluation(root, values, ref value))
				return false;
			result = value.ToTerms();
			return true;
		}
	}
}
