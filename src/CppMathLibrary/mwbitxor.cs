/*
 * Provides a two-argument worksheet function that returns the bit-wise exclusive OR of its
 * arguments. GetTermInfo advertises two scalar slots, and symbolic evaluation goes through
 * Evaluation.Expression. NumericEvaluation hands both values to Elementwise.Map with a lambda that
 * combines their real parts as unsigned 64-bit integers.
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
 * mwbitxor is a matlab compatibility function.
 * matlab count is two arguments.
 */
{
    public class mwbitxor : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 2 };

		public mwbitxor(int childCount) 
		{
			info = new Term("mwbitxor", TermType.Function, childCount);
		}

        public virtual Term Info
        {
            get { return info; }
        }

		public virtual TermInfo GetTermInfo(string lang)
        {
            string helpText =
            "(A,B) returns the bit-wise exclusive OR of the two arguments A and B. Both A and B must contain non-negative integers between 0 and BITMAX.";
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

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Real parts are truncated to ulong before the XOR, dropping fractions and imaginary
            // parts: 6.7 and 3 become 110 ^ 011 = 101, which is 5, and equal inputs give 0.
            result = Elementwise.Map(args[0], args[1], (a, b) => (ulong)a.Real ^ (ulong)b.Real);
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
