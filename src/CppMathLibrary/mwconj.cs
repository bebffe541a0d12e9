/*
 * Provides a one-argument worksheet function returning the complex conjugate of the elements of
 * its argument. GetTermInfo advertises one scalar slot, and symbolic evaluation goes through
 * Evaluation.Expression. NumericEvaluation hands Complex.Conjugate to Elementwise.Map.
 */
using System;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;
using System.Numerics;

namespace CppMathLibrary
/*
 * mwconj is a matlab compatibility function.
 * matlab count is one arguments.
 */
{
    public class mwconj : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

		public mwconj(int childCount) 
		{
			info = new Term("mwconj", TermType.Function, childCount);
		}

        public virtual Term Info
        {
            get { return info; }
        }

		public virtual TermInfo GetTermInfo(string lang)
        {
            string helpText =
            "(X) is the complex conjugate of X. For a complex X, CONJ(X) = REAL(X) - i*IMAG(X).";
            ArgumentInfo[] args = new ArgumentInfo[]
            {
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
            // Conjugation flips the sign of the imaginary part: 3 + 4i becomes 3 - 4i, and a real
            // value such as 5 is returned as 5.
            result = Elementwise.Map(args[0], Complex.Conjugate);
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
