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
	/// This class provides the implementation for the MATLAB function rot90, targeting the line:
	/// rot90	ROT90 Rotate matrix 90 degrees
	/// </summary>
	public class mwrot90 : IFunction, IDisposable
	{
		/// <summary>
		/// Constructs the term for the function, given the number of children.
		/// </summary>
		/// <param name="childCount">The number of the arguments.</param>
		public mwrot90(int childCount)
		{
			// The child count is captured once, and GetTermInfo picks the one- or two-argument
			// signature from it. A given instance never switches form.
			this.info = new Term("mwrot90", TermType.Function, childCount);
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
		
			// Any count other than 2 gets the single-matrix form, including counts not listed in
			// Arguments.
			if (info.ChildCount != 2)
			{
				description = "(A) is the 90 degree counterclockwise rotation of matrix A.";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
			}
			else
			{
				// K counts quarter turns. K = 2 rotates by 180 degrees, and K = -1 turns 90
				// degrees clockwise, the opposite of the one-argument form.
				description = "(A,K) is the K*90 degree rotation of A, K = +-1,+-2,...";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
				// K is declared as a real number, so checking that it is a whole number falls to
				// the host's evaluation.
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
			// This always returns false, so the host evaluates both the matrix and K.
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
