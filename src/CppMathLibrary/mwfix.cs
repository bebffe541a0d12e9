using System;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;

namespace CppMathLibrary {
	/// <summary>
	/// Registers the worksheet function "mwfix". Each instance builds its Term once, from the
	/// argument count the host passes in.
	/// </summary>
	public class mwfix : IFunction, IDisposable {
		
		public mwfix(int childCount) {
			info = new Term("mwfix", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Lists the argument counts mwfix is offered with. Only the one-argument form is listed.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mwfix function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mwfix function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			// Rounding is toward zero, so -2.7 becomes -2, while mwfloor gives -3. The lang
			// parameter is never read.
			string description = "(X) rounds the elements of X to the nearest integers towards zero.";
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Matrix) });
		}
		 
	/// <summary>
	/// The expression evaluation of the mwfix function.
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
			result = Elementwise.Map(args[0], z => ElementFunctions.Parts(z, Math.Truncate));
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

	} //mwfix
	
} //CppMathLibrary
