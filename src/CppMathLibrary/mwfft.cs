/*
 * mwfft registers a transform function in a one-argument form and a two-argument form, both built
 * from the same class. The child count given to the constructor decides which description and
 * argument list GetTermInfo reports. Numeric evaluation calls ArrayFunctions.Fft; the mwifft,
 * mwfft2 and mwifft2 classes make the same call with other flags.
 */
using System;
using System.Collections.Generic;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
{
	public class mwfft: IFunction, IDisposable // A function
	{
		public virtual Term Info
		{
			get
			{
				return info;
			}
		}

		public mwfft(int childCount)
		{
			info = new Term("mwfft", TermType.Function, childCount);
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
			List<ArgumentInfo> argInf = new List<ArgumentInfo>();
			string description;
			// ChildCount is fixed at construction, so each of the two instances Manager creates
			// always reports the same signature.
			if (info.ChildCount == 2)
			{
				description = "(X,N) is the N-point FFT, padded with zeros if X has less than N points and truncated if it has more.";
				argInf.Add(new ArgumentInfo(ArgumentSections.Matrix));
				argInf.Add(new ArgumentInfo(ArgumentSections.RealNumber));
			}
			else
			{
				description = "(X) is the discrete Fourier transform (DFT) of vector X.  For matrices, the FFT operation is applied to each column.";
				argInf.Add( new ArgumentInfo(ArgumentSections.Matrix));
			}

			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true,
				argInf.ToArray());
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
			// A second argument, if present, is converted with ToInt and passed as the point
			// count; the one-argument form passes 0 instead. Both flags are false here, while
			// mwifft passes true in the third position.
			result = ArrayFunctions.Fft(args[0], args.Length > 1 ? args[1].ToInt() : 0, false, false);
			return true;
		}

		/// <summary>
		/// Manager therefore creates two instances, with child counts 1 and 2.
		/// </summary>
		public static int[] Arguments = { 1, 2 };

		Term info;
	}
}
