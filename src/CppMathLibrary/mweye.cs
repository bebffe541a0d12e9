using System;
using System.Collections.Generic;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;

namespace CppMathLibrary {
	
	/// <summary>
	/// Registers the worksheet function "mweye". Its help text and argument list depend on the
	/// child count given to the constructor.
	/// </summary>
	public class mweye : IFunction, IDisposable {
		
		public mweye(int childCount) {
			info = new Term("mweye", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Offers both a one-argument form and a two-argument form. GetTermInfo has a branch for
		/// each.
		/// </summary>
		public static int[] Arguments = new int[] { 1, 2 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mweye function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mweye function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			List<ArgumentInfo> args = new List<ArgumentInfo>();
			string description;
			// Every count except 2 falls into the one-argument help, including counts not listed
			// in Arguments. For example, mweye(3) is described as 3-by-3 and mweye(2,3) as 2-by-3.
			if (info.ChildCount != 2)
			{
			description = "(N) is the N-by-N identity matrix.";
			args.Add(new ArgumentInfo(ArgumentSections.RealNumber));
			}else//Two arguments
			{
			description = "(N,M) is an N-by-M matrix with 1's on the diagonal and zeros elsewhere.";
			args.Add(new ArgumentInfo(ArgumentSections.RealNumber));
			args.Add(new ArgumentInfo(ArgumentSections.RealNumber));
			}//if else
			// The argument kinds are collected in a list because their number depends on the
			// branch taken.
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, args.ToArray());
		}
		 
	/// <summary>
	/// The expression evaluation of the mweye function.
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
			result = ArrayFunctions.Filled(args, (r, c) => r == c ? 1 : 0);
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

	} //mweye
	
} //CppMathLibrary
