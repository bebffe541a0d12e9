namespace MatlabCppMathLibrary
{
	using System;
	using SMath;
	using SMath.Manager;
	using SMath.Math;
	using SMath.Math.Numeric;
	using SMath.Math.Symbolic;

	/// <summary>
	/// This class provides the implementation for the MATLAB function roots, targeting the line:
	/// roots	ROOTS ROOTS(C)C      Find polynomial roots.
	/// </summary>
	public class mwroots : IFunction, IDisposable
	{
		/// <summary>
		/// Constructs the term for the function, given the number of children.
		/// </summary>
		/// <param name="childCount">The number of the arguments.</param>
		public mwroots(int childCount)
		{
			// The name and child count are fixed for the life of this instance, and GetTermInfo
			// reads both back from this term.
			this.info = new Term("mwroots", TermType.Function, childCount);
		}

		/// <summary>
		/// Retrieves essential information for the MATLAB function.
		/// </summary>
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}

		/// <summary>
		/// Retrieves the MATLAB help text (syntax and description) for the function.
		/// </summary>
		/// <param name="lang">The language.</param>
		/// <returns>The text for the syntax and the the description.</returns>
		public virtual TermInfo GetTermInfo(string lang)
		{
			// The lang argument is ignored, so every language gets this English text. Example: C =
			// [1 -3 2] has 3 components, so N = 2 and the polynomial is X^2 - 3X + 2, whose roots
			// are 1 and 2.
			var description = "(C) computes the roots of the polynomial whose coefficients are the elements of the vector C. If C has N+1 components, the polynomial is C(1)*X^N + ... + C(N)*X + C(N+1).";
			// The coefficient vector is declared as a single matrix argument.
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo(ArgumentSections.Matrix));
		}

		/// <summary>
		/// This method is unused, and leaves the task to the server to evaluate arguments. It is
		/// here to optimize solving for the function.
		/// </summary>
		/// <param name="value">The function to solve for.</param>
		/// <param name="context">Environment in which the solving takes place.</param>
		/// <param name="result">Receives the result of the solve.</param>
		/// <returns>True if the operation is successful, false otherwise.</returns>
		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
		{
			// This always returns false, so the host evaluates the arguments and the result.
			// Nothing in this class computes roots.
			return false;
		}

		#region IDisposable Members

		/// <summary>
		/// Dispose pattern implementation.
		/// </summary>
		/// <param name="disposing">True if user called this, false if from finalizer.</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Dispose implementation.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// This class declares no finalizer, so suppressing it only matters for a subclass that
			// adds one.
			GC.SuppressFinalize(this);
		}

		#endregion

		/// <summary>
		/// This lists the argument counts the function is offered with. Only the one-argument form
		/// exists.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		Term info;
	}
}
