/*
 * mwifft registers a transform function in a one-argument form and a two-argument form, both built
 * from the same class. The child count set at construction chooses the description and argument
 * list that GetTermInfo reports. Numeric evaluation makes the same ArrayFunctions.Fft call as
 * mwfft, except that the third flag is true.
 */
using System;
using System.Collections.Generic;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
{
	public class mwifft: IFunction, IDisposable // A function
	{
		public virtual Term Info
		{
			get
			{
				return info;
			}
		}

		public mwifft(int childCount)
		{
			info = new Term("mwifft", TermType.Function, childCount);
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
			// Decided by the child count fixed in the constructor, so each instance always reports
			// one signature.
			if (info.ChildCount == 2)
			{
				description = "(X,N) is the N-point inverse transform.";
				argInf.Add(new ArgumentInfo(ArgumentSections.Matrix));
				argInf.Add(new ArgumentInfo(ArgumentSections.RealNumber));
			}
			else
			{
				description = "(X) is the inverse discrete Fourier transform of X.";
				argInf.Add(new ArgumentInfo(ArgumentSections.Matrix));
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
			// The second argument, converted with ToInt, is the point count; 0 is passed when it
			// is absent. The fourth flag stays false, unlike in mwifft2.
			result = ArrayFunctions.Fft(args[0], args.Length > 1 ? args[1].ToInt() : 0, true, false);
			return true;
		}

		/// <summary>
		/// Manager creates two instances, with child counts 1 and 2.
		/// </summary>
		public static int[] Arguments = { 1, 2 };

		Term info;
	}
}
