namespace MatlabCppMathLibrary
{
	using System;
	using SMath;
	using SMath.Manager;
	using SMath.Math;
	using SMath.Math.Numeric;
	using SMath.Math.Symbolic;

	/// <summary>
	/// This class provides the implementation for the MATLAB function tan, targeting the line:
	/// tan	TAN    Tangent of argument in radians.
	/// </summary>
	public class mwtan : IFunction, IDisposable
	{
		/// <summary>
		/// Constructs the term for the function, given the number of children.
		/// </summary>
		/// <param name="childCount">The number of the arguments.</param>
		public mwtan(int childCount)
		{
			// The name and child count are fixed here, and GetTermInfo reads them back unchanged.
			this.info = new Term("mwtan", TermType.Function, childCount);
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
			// The text is the same for every lang value. The input is in radians: tan(pi/4) = 1,
			// and the value grows without bound as X approaches pi/2.
			var description = "(X) is the tangent of the elements of X.";
			// The argument is declared as a matrix, so the function applies to each element.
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
			// This always returns false, so the host does the evaluation.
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
			GC.SuppressFinalize(this);
		}

		#endregion

		/// <summary>
		/// Only the one-argument form is offered.
		/// </summary>
		public static int[] Arguments = new int[] { 1 };
		Term info;
	}
}
