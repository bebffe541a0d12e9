/*
 * mwifftshift registers a shift function with an optional second argument, and one class backs
 * both forms. GetTermInfo chooses the description and argument list from the child count fixed at
 * construction. Numeric evaluation calls ArrayFunctions.Shift with the last flag true, and
 * mwfftshift makes the same call with it false.
 */
using System;
using System.Collections.Generic;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
{
	public class mwifftshift: IFunction, IDisposable // A function
	{
		public virtual SMath.Manager.Term Info
		{
			get
			{
				return info;
			}
		}

		public mwifftshift(int childCount)
		{
			info = new SMath.Manager.Term("mwifftshift", SMath.Manager.TermType.Function, childCount);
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
			// The test is written as "not 2", so every count except 2, which here can only be 1,
			// gets the single-matrix signature.
			if (info.ChildCount != 2)
			{
				description = "For vectors, IFFTSHIFT(X) swaps the left and right halves of X.  For matrices, IFFTSHIFT(X) swaps the first and third quadrants and the second and fourth quadrants.";
				argInf.Add(new ArgumentInfo(ArgumentSections.Matrix));
			}
			else
			{
				description = "(X,DIM) applies the IFFTSHIFT operation along the dimension DIM.";
				argInf.Add(new ArgumentInfo(ArgumentSections.Matrix));
				argInf.Add(new ArgumentInfo(ArgumentSections.RealNumber));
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
			// With one argument, 0 is passed as the dimension. A second argument is converted with
			// ToInt before it is passed.
			result = ArrayFunctions.Shift(args[0], args.Length > 1 ? args[1].ToInt() : 0, true);
			return true;
		}

		/// <summary>
		/// Two instances are created, one per listed argument count.
		/// </summary>
		public static int[] Arguments = { 1, 2 };

		SMath.Manager.Term info;
	}
}
