using System;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;
using System.Numerics;

namespace CppMathLibrary {
	/// <summary>
	/// Registers the worksheet function "mwisprime". Each instance builds its Term once, from the
	/// argument count the host passes in.
	/// </summary>
	public class mwisprime : IFunction, IDisposable {
		
		public mwisprime(int childCount) {
			info = new Term("mwisprime", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Lists the argument counts mwisprime is offered with. Only the one-argument form is
		/// listed.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mwisprime function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mwisprime function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			// The help text promises an element-wise 1 or 0 result of the same shape as X. The
			// lang parameter is never read.
			string description = "(X) is 1 for the elements of X that are prime, 0 otherwise.";
			// Declares a single matrix argument, which matches the one count in Arguments.
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Matrix) });
		}
		 
	/// <summary>
	/// The expression evaluation of the mwisprime function.
	/// Returns true if a new expression was evaluated and the result is stored in result[0].
	/// Returns false, the evaluation is passed to the next expression evaluator.
	/// </summary>		
	/// <param name="root">The Function.</param>
	/// <param name="args">The arguments.</param>
	/// <param name="context">The evaluation store.</param>
	/// <param name="result">The result of evaluation.</param>	
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result) {
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			result = Elementwise.Map(args[0], z => IsPrime(z) ? 1 : 0);
			return true;
		}

		static bool IsPrime(Complex z)
		{
			double n = z.Real;
			if (z.Imaginary != 0 || n < 2 || n != Math.Floor(n) || double.IsInfinity(n)) return false;
			if (n < 4) return true;
			if (n % 2 == 0 || n % 3 == 0) return false;
			for (double d = 5; d * d <= n; d += 6)
				if (n % d == 0 || n % (d + 2) == 0) return false;
			return true;
		}
	/// <summary>
	/// This method performs the dispose.
	/// </summary>		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing) {
		}
		
	/// <summary>
	/// This method invoke Dispose(true).
	/// </summary>
	  public void Dispose() {
		  // Dispose(true) runs before SuppressFinalize, so an override of Dispose(bool) can
		  // release its resources first.
		  Dispose(true);
		  GC.SuppressFinalize(this);
	  } //Dispose

	} //mwisprime
	
} //CppMathLibrary
