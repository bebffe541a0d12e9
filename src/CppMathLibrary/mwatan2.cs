/*
 * Provides a two-argument, four-quadrant inverse tangent to the SMath host. Term and TermInfo
 * describe it. Symbolic evaluation goes to Evaluation.Expression. Numeric evaluation pairs up
 * elements of Y and X and calls Math.Atan2 on each pair.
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
namespace CppMathLibrary
{
	public class mwatan2 : IFunction, IDisposable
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
		public mwatan2(int childCount)
		{
			this.info = new Term("mwatan2", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			// There are two slots, Y first and then X, in the same order that NumericEvaluation
			// reads them from args.
			ArgumentInfo[] array = new ArgumentInfo[2];
			array[0] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			array[1] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			string text = "( Y, X ) four-quadrant inverse tangent.";
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, array);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// Only the real parts reach Math.Atan2, so imaginary parts are dropped. The signs of
			// both values decide the quadrant: y = 1, x = -1 gives 3π/4 ≈ 2.356, whereas
			// atan(1/-1) would give -π/4.
			result = Elementwise.Map(args[0], args[1], (y, x) => Math.Atan2(y.Real, x.Real));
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
		static mwatan2()
		{
			// Stores 2, matching the two ArgumentInfo entries and the two args that are read.
			mwatan2.Arguments = new int[] { 2 };
		}
	}
}
