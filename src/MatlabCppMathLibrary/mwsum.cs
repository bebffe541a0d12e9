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
	/// This class provides the implementation for the MATLAB function sum, targeting the line:
	/// sum	SUM    Sum of elements.
	/// </summary>
	public class mwsum : IFunction, IDisposable
	{
		/// <summary>
		/// Constructs the term for the function, given the number of children.
		/// </summary>
		/// <param name="childCount">The number of the arguments.</param>
		public mwsum(int childCount)
		{
			// The child count is fixed here, and GetTermInfo chooses its signature from it.
			this.info = new Term("mwsum", TermType.Function, childCount);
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
		
			// Any count other than 2 gets the single-matrix form and its help text, including
			// counts not in Arguments.
			if (info.ChildCount != 2)
			{
				// Example: for [1 2; 3 4] the column sums are [4 6]. For a vector, the result is a
				// single total.
				description = "For vectors, SUM(X) is the sum of the elements of X. For matrices, SUM(X) is a row vector with the sum over each column.";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
			}
			else
			{
				// Example: for [1 2; 3 4], DIM = 1 gives [4 6] and DIM = 2 gives the column [3;
				// 7].
				description = "(X,DIM) sums along the dimension DIM.";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
				// DIM is declared as a real number, so checking that it is a valid dimension falls
				// to the host.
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
		/// There is one entry per supported argument count, matching the two branches above.
		/// </summary>
		public static int[] Arguments = new int[] { 1, 2 };
		Term info;
	}
}
