using System;
using System.Collections.Generic;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;

namespace CppMathLibrary {
	/// <summary>
	/// Registers the worksheet function "mwfactor". Each instance builds its Term once, from the
	/// argument count the host passes in.
	/// </summary>
	public class mwfactor : IFunction, IDisposable {
		
		public mwfactor(int childCount) {
			info = new Term("mwfactor", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Lists the argument counts mwfactor is offered with. Only the one-argument form is
		/// listed.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mwfactor function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mwfactor function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			// The help text states an upper input bound of 2^32, which is 4294967296, because the
			// sieve's memory grows with N.
			string description = "(N) returns a vector containing the prime factors of N. This function uses the simple sieve approach. It may require large memory allocation if the number given is too big. Technically it is possible to improve this algorithm, allocating less memory for most cases and resulting in a faster execution time. However, it will still have problems in the worst case, so we choose to impose an upper bound on the input number and error out for n > 2^32.";
			// Unlike most functions here, the single argument is declared as a real number rather
			// than a matrix.
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.RealNumber) });
		}
		 
	/// <summary>
	/// The expression evaluation of the mwfactor function.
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
			double n = args[0].ToDouble();
			if (n > 4294967296.0) throw new Exception("The maximum value of n allowed is 2^32.");
			long m = (long)n;
			List<long> factors = new List<long>();
			foreach (long p in ArrayFunctions.Primes((long)Math.Sqrt(m)))
				for (; m % p == 0; m /= p)
					factors.Add(p);
			// What is left is a prime, or n itself where n < 4.
			if (m > 1 || factors.Count == 0) factors.Add(m);
			result = ArrayFunctions.Row(factors);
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

	} //mwfactor
	
} //CppMathLibrary
