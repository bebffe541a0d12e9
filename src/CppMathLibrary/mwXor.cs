/*
 * Implements a two-argument logical exclusive-or function. Numeric evaluation combines the first
 * two arguments with a lambda that returns 1 when exactly one of them is nonzero. Symbolic
 * evaluation is handed to Evaluation.Expression. The term built in the constructor supplies the
 * name and child count that GetTermInfo reports, along with two any-term arguments.
 */
using System;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using Extension;

namespace CppMathLibrary
{
	public partial class mwxor : IFunction, IDisposable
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
			// Example: a=3, b=0 gives true != false, so 1; a=2, b=5 gives true != true, so 0. Only
			// args[0] and args[1] are read.
			result = Elementwise.Map(args[0], args[1], (a, b) => (a != 0) != (b != 0) ? 1 : 0);
			return true;
		}

		
		public static int[] Arguments;

		
		public virtual TermInfo GetTermInfo(string lang)
		{
			return new TermInfo(this.info.Text, this.info.Type, "(S,T) is the logical symmetric difference of elements S and T. The result is one where either S or T, but not both, is nonzero. The result is zero where S and T are both zero or nonzero.  S and T must have the same dimensions (or one can be a scalar).", FunctionSections.None, true, new ArgumentInfo[]
            {
                new ArgumentInfo(ArgumentSections.CanBeAnyTerm),
                new ArgumentInfo(ArgumentSections.CanBeAnyTerm)
            });
		}

		
		private Term info;


		public mwxor(int childCount)
		{

			this.info = new Term("mwxor", TermType.Function, childCount);

		}

		static mwxor()
		{

			mwxor.Arguments = new int[]
            {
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
	}
}
