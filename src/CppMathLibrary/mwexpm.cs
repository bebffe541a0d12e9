using System;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;

namespace CppMathLibrary {
	/// <summary>
	/// Registers the worksheet function "mwexpm". Each instance builds its Term once, from the
	/// argument count the host passes in.
	/// </summary>
	public class mwexpm : IFunction, IDisposable {
		
		public mwexpm(int childCount) {
			info = new Term("mwexpm", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Lists the argument counts mwexpm is offered with. Only the one-argument form is listed.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mwexpm function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mwexpm function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			// The help text separates the matrix exponential from the element-by-element EXP, so
			// keep the two functions' texts consistent. The lang parameter is never read.
			string description = "(X) is the matrix exponential of X.  EXPM is computed using a scaling and squaring algorithm with a Pade approximation. EXP(X) computes the exponential of X element-by-element.";
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Matrix) });
		}
		 
	/// <summary>
	/// The expression evaluation of the mwexpm function.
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
			// Scaling and squaring: the [6/6] Pade approximant of exp at X/2^s, with norm at most 1/2,
			// squared s times.
			Matrix<Complex> a = args[0].ToMatrix(), id = Matrix<Complex>.Build.DenseIdentity(a.RowCount);
			int s = (int)Math.Max(0, Math.Ceiling(Math.Log(a.InfinityNorm(), 2)) + 1), q = 6;
			Matrix<Complex> x = a / Math.Pow(2, s), p = x, n = id + 0.5 * x, d = id - 0.5 * x;
			double c = 0.5;
			for (int k = 2; k <= q; k++)
			{
				c = c * (q - k + 1) / (k * (2 * q - k + 1));
				p = x * p;
				n = n + c * p;
				d = k % 2 == 0 ? d + c * p : d - c * p;
			}
			Matrix<Complex> e = d.Solve(n);
			for (int k = 0; k < s; k++)
				e = e * e;
			result = e.RealIf(a.IsReal()).ToTNumber();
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

	} //mwexpm
	
} //CppMathLibrary
