/*
 * Defines what each function implementation exposes: its term, a description for a given language,
 * and hooks for numeric and symbolic evaluation.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace CppMathLibrary
{
	internal interface IFunction
	{
		Term Info
		{
			get;
		}

		TermInfo GetTermInfo(string lang);

		bool NumericEvaluation(Term root, TNumber[] args, ref TNumber result);

		bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result);
	}
}
