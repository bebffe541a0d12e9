namespace MatlabCppMathLibrary
{
	using System;
	using System.Collections.Generic;
	using SMath;
	using SMath.Manager;
	using SMath.Math;
	using SMath.Math.Numeric;
	using SMath.Math.Symbolic;

	/// <summary>
	/// This class provides the implementation for the MATLAB function tril, targeting the line:
	/// tril	TRIL    Extract lower triangular part.
	/// </summary>
	public class mwtril : IFunction, IDisposable
	{
		/// <summary>
		/// Constructs the term for the function, given the number of children.
		/// </summary>
		/// <param name="childCount">The number of the arguments.</param>
		public mwtril(int childCount)
		{
			// The child count is fixed here, and GetTermInfo chooses the one- or two-argument
			// signature from it.
			this.info = new Term("mwtril", TermType.Function, childCount);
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
			var infolist = new List<ArgumentInfo>();
			string description;
		
			// Any count other than 2 gets the single-matrix form, which keeps the main diagonal
			// and everything below it.
			if (info.ChildCount != 2)
			{
				description = "(X) is the lower triangular part of X.";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
			}
			else
			{
				// Example for a 3-by-3 X: K = -1 also zeroes the main diagonal, leaving three
				// entries. K = 1 keeps the first diagonal above the main one as well, leaving
				// eight entries.
				description = "(X,K) is the elements on and below the K-th diagonal of X .  K = 0 is the main diagonal, K > 0 is above the main diagonal and K < 0 is below the main diagonal.";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
				// K is declared as a real number, so checking that it is a whole number falls to
				// the host.
				infolist.Add(new ArgumentInfo(ArgumentSections.RealNumber));
			}

			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, infolist.ToArray());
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
			// This always returns false, so the host evaluates both arguments.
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
		/// There is one entry per supported argument count, matching the two branches of
		/// GetTermInfo.
		/// </summary>
		public static int[] Arguments = new int[] { 1, 2 };
		Term info;
	}
}
