/*
 * Provides a two-argument worksheet function that reads one bit of A, returning 0 or 1.
 * GetTermInfo advertises two scalar slots, and symbolic evaluation goes through
 * Evaluation.Expression. NumericEvaluation passes A and the bit position to Elementwise.Map with a
 * lambda that shifts and masks the integer value of A.
 */
using System;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
/*
 * mwbitget is a matlab compatibility function.
 * matlab count is two arguments.
 */
{
	public class mwbitget: IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[] { 2 };

		public mwbitget(int childCount)
		{
			info = new Term("mwbitget", TermType.Function, childCount);
		}

		public virtual Term Info
		{
			get { return info; }
		}

		public virtual TermInfo GetTermInfo(string lang)
		{
			string helpText =
			"(A,BIT) returns the value of the bit at position BIT in A.  A must contain non-negative integers and BIT must be a number between 1 and the number of bits in a floating point integer (52 for IEEE machines).";
			ArgumentInfo[] args = new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.Scalar),
				new ArgumentInfo(ArgumentSections.Scalar)
			};

			return new TermInfo(this.info.Text, this.info.Type, helpText, FunctionSections.None, true, args);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref SMath.Math.Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// A is truncated to ulong and BIT to int, then A is shifted right by BIT - 1 and masked
        /// with 1: A = 6 (110) with BIT = 2 gives 6 &gt;&gt; 1 = 3 and 3 &amp; 1 = 1, while BIT = 1
        /// gives 0.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Bit BIT of A, counted from 1 at the least significant bit.
            result = Elementwise.Map(args[0], args[1], (a, bit) => ((ulong)a.Real >> ((int)bit.Real - 1)) & 1);
            return true;
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Nothing is held, so disposing only suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
