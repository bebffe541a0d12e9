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
	/// This class provides the implementation for the MATLAB function std, targeting the line:
	/// std	STD   Standard deviation.
	/// </summary>
	public class mwstd : IFunction, IDisposable
	{
		/// <summary>
		/// Constructs the term for the function, given the number of children.
		/// </summary>
		/// <param name="childCount">The number of the arguments.</param>
		public mwstd(int childCount)
		{
			// The child count is fixed here, and the switch in GetTermInfo depends on it alone.
			this.info = new Term("mwstd", TermType.Function, childCount);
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
		
			// The argument list and the help text are chosen only by the child count fixed in the
			// constructor. The lang value is ignored.
			switch (info.ChildCount)
			{
			case 3:
				description = "(X,W) computes the weighted variance, where the vector W must have the same length as the dimension of X being operated on.";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
				infolist.Add(new ArgumentInfo(ArgumentSections.RealNumber));
				infolist.Add(new ArgumentInfo(ArgumentSections.RealNumber));
				break;

			// The second argument is the normalization flag. For X = [2 4] the mean is 3 and the
			// squared deviations sum to 2. Flag 1 divides by N = 2 and gives 1. Flag 0 divides by
			// N - 1 = 1 and gives sqrt(2), about 1.414.
			case 2:
				description = "(X,1) normalizes by N and produces the square root of the second moment of the sample about its mean.  STD(X,0) is the same as STD(X).";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
				infolist.Add(new ArgumentInfo(ArgumentSections.RealNumber));
				break;

			// This branch is reached for one argument and for any count not handled above.
			default:
				description = "For vectors, STD(X) returns the standard deviation. For matrices, STD(X) is a row vector containing the standard deviation of each column. STD(X) normalizes by (N-1) where N is the sequence length.";
				infolist.Add(new ArgumentInfo(ArgumentSections.Matrix));
				break;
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
			// This always returns false, so the host does the evaluation for every form.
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
		/// There is one entry per argument count handled by the switch.
		/// </summary>
		public static int[] Arguments = new int[] { 1, 2, 3 };
		Term info;
	}
}
