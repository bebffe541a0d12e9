/*
 * mwifft2 registers a one-argument function that forwards its matrix to ArrayFunctions.Fft with
 * both flags true. This is mwfft2's call with the third flag switched on, or mwifft's with the
 * fourth. Symbolic evaluation goes through Evaluation.Expression, as it does in the sibling
 * classes.
 */
using System;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
{
	public class mwifft2: IFunction, IDisposable // A function
	{
		public virtual Term Info
		{
			get
			{
				return info;
			}
		}

		public mwifft2(int childCount)
		{
			info = new Term("mwifft2", TermType.Function, childCount);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] argInfo;
			string description;
			description = "two-dimensional inverse discrete Fourier transform.";
			argInfo = new ArgumentInfo[1];
			argInfo[0] = new ArgumentInfo(ArgumentSections.Matrix);

			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, argInfo);
		}

		public virtual bool ExpressionEvaluation(Term root,
												 Term[][] args,
												 ref SMath.Math.Store context, 
												 ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// The point count is always 0 because there is no second argument; only the two flags
			// set the mode.
			result = ArrayFunctions.Fft(args[0], 0, true, true);
			return true;
		}

		/// <summary>
		/// A single entry, so only the one-argument form exists.
		/// </summary>
		public static int[] Arguments = { 1 };

		Term info;
	}
}
