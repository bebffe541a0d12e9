/*
 * Provides a two-argument worksheet function that flips the lowest N bits of A. GetTermInfo
 * advertises two scalar slots, and symbolic evaluation goes through Evaluation.Expression.
 * NumericEvaluation passes A and N to Elementwise.Map with a lambda that builds the mask from N
 * and applies it to A.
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
 * mwbitcmp is a matlab compatibility function.
 * matlab count is two arguments.
 */
{
    public class mwbitcmp : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 2 };

		public mwbitcmp(int childCount) 
		{
			info = new Term("mwbitcmp", TermType.Function, childCount);
		}

        public virtual Term Info
        {
            get { return info; }
        }

		public virtual TermInfo GetTermInfo(string lang)
        {
            string helpText =
            "(A,N) returns the bit-wise complement of A as an N-bit non-negative integer.";
            ArgumentInfo[] args = new ArgumentInfo[]
            {
                new ArgumentInfo(ArgumentSections.Scalar),
                new ArgumentInfo(ArgumentSections.Scalar)
            };

            return new TermInfo(this.info.Text, this.info.Type, helpText, FunctionSections.None, true, args);
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref SMath.Math.Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// A is truncated to ulong and N to int before the mask is formed, and bits of A above
        /// position N pass through unchanged: A = 21 (10101) with N = 3 gives 21 xor 7 = 18
        /// (10010).
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The low N bits of A flipped: A xor (2^N - 1).
            result = Elementwise.Map(args[0], args[1], (a, n) => (ulong)a.Real ^ ((1UL << (int)n.Real) - 1));
            return true;
        }

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// No resources are held; this only suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
    }
}
