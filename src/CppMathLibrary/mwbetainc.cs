/*
 * Provides the regularized incomplete beta function to the SMath host. Term and TermInfo declare
 * the arguments as (X, Z, W). Symbolic evaluation is forwarded to Evaluation.Expression. Numeric
 * evaluation combines corresponding elements of all three arguments and calls
 * SpecialFunctions.BetaRegularized on their real parts.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math.Numeric;
using SMath.Math;
using SMath.Math.Format;
using SMath.Controls.FunctionalBlocks;
using SMath.Manager;
using Extension;
using MathNet.Numerics;
namespace CppMathLibrary
{
	public class mwbetainc : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments;
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwbetainc(int childCount)
		{
			this.info = new Term("mwbetainc", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] array = new ArgumentInfo[3];
			array[0] = new ArgumentInfo(ArgumentSections.MustBeAnInteger);
			array[1] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			array[2] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			// This text is the same for every lang value.
			string text = "(X,Z,W) computes the incomplete beta function for corresponding elements of X, Z, and W.  The elements of X must be in the closed interval [0,1]. The arguments X, Z and W must all be the same size (or any of them can be scalar).";
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, array);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// Reorders the arguments: the term takes X first, but SpecialFunctions.BetaRegularized
			// takes (a, b, x), so z and w become a and b. Example: x = 0.5 with z = w = 1 gives
			// 0.5, since I_x(1,1) = x.
			result = Elementwise.Map(args[0], args[1], args[2], (x, z, w) => SpecialFunctions.BetaRegularized(z.Real, w.Real, x.Real));
			return true;
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		static mwbetainc()
		{
			// Three arguments, X, Z and W, in the order they are read from args.
			mwbetainc.Arguments = new int[] { 3 };
		}
	}
}
