using System;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;
using MathNet.Numerics;

namespace CppMathLibrary {
	/// <summary>
	/// Registers the worksheet function "mwcot". Each instance builds its Term once, from the
	/// argument count the host passes in.
	/// </summary>
	public class mwcot : IFunction, IDisposable {
		
		public mwcot(int childCount) {
			info = new Term("mwcot", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Lists the argument counts mwcot is offered with. Only the one-argument form is listed.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mwcot function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mwcot function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			// The lang parameter is never read, so the help text is English in every language.
			string description = "cotangent.";
			// Declares a single matrix argument, which matches the one count in Arguments.
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Matrix) });
		}
		 
	/// <summary>
	/// The expression evaluation of the mwcot function.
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
			result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, Trig.Cot, Trig.Cot));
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

	} //mwcot
	
} //CppMathLibrary
