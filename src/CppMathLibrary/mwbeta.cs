/*
 * Provides the beta function to the SMath host. Term and TermInfo describe two arguments (Z, W).
 * Symbolic evaluation is forwarded to Evaluation.Expression. Numeric evaluation pairs
 * corresponding elements of both arguments and calls SpecialFunctions.Beta on their real parts.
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
	public class mwbeta : IFunction, IDisposable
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
		public mwbeta(int childCount)
		{
			this.info = new Term("mwbeta", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] array = new ArgumentInfo[2];
			array[0] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			array[1] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			// Returned in English whatever lang holds.
			string text = "(Z,W) computes the beta function for corresponding elements of Z and W.  The beta function is defined as beta(z,w) = integral from 0 to 1 of t.^(z-1) .* (1-t).^(w-1) dt. The arrays Z and W must be the same size (or either can be scalar).";
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, array);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// Both inputs are cut to their real parts before SpecialFunctions.Beta. Example: z =
			// 2, w = 3 gives Γ(2)Γ(3)/Γ(5) = 2/24 = 1/12 ≈ 0.0833.
			result = Elementwise.Map(args[0], args[1], (z, w) => SpecialFunctions.Beta(z.Real, w.Real));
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
		static mwbeta()
		{
			// Two entries, matching Z and W.
			mwbeta.Arguments = new int[] { 2 };
		}
	}
}
