using System;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;
using System.Numerics;
using MathNet.Numerics;

namespace CppMathLibrary {
	/// <summary>
	/// Registers the worksheet function "mwexpint". Each instance builds its Term once, from the
	/// argument count the host passes in.
	/// </summary>
	public class mwexpint : IFunction, IDisposable {
		
		public mwexpint(int childCount) {
			info = new Term("mwexpint", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Lists the argument counts mwexpint is offered with. Only the one-argument form is
		/// listed.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mwexpint function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mwexpint function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			// The help text covers the element-wise exponential integral, including the branch cut
			// along the negative real axis. The lang parameter is never read.
			string description = "(X) is the exponential integral function for each element of X.  The exponential integral is defined as: EXPINT(x) = integral from X to Inf of (exp(-t)/t) dt, for x > 0. By analytic continuation, EXPINT is a single-valued function in the complex plane cut along the negative real axis.";
			// Declares a single matrix argument, which matches the one count in Arguments.
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Matrix) });
		}
		 
	/// <summary>
	/// The expression evaluation of the mwexpint function.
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
			result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, x => x >= 0, x => SpecialFunctions.ExponentialIntegral(x, 1), E1));
			return true;
		}

		// E1(z) with the principal logarithm, so that E1(-x) = -Ei(x) - i*pi: the power series near
		// the origin and the negative real axis, where it loses few digits, the continued fraction
		// elsewhere.
		static Complex E1(Complex z)
		{
			if (Complex.Abs(z) + z.Real < 5)
			{
				Complex sum = 0, term = 1;
				for (int k = 1; k < 5000; k++)
				{
					term *= -z / k;
					sum += term / k;
					if (Complex.Abs(term / k) <= 1e-17 * Complex.Abs(sum)) break;
				}
				return -Constants.EulerMascheroni - Complex.Log(z) - sum;
			}
			Complex b = z + 1, c = 1e300, d = 1 / b, h = d;
			for (int k = 1; k < 5000; k++)
			{
				double a = -(double)k * k;
				b += 2;
				d = 1 / (a * d + b);
				c = b + a / c;
				h *= c * d;
				if (Complex.Abs(c * d - 1) < 1e-16) break;
			}
			return h * Complex.Exp(-z);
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

	} //mwexpint
	
} //CppMathLibrary
