using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwconv : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwconv(int childCount)
        {
            info = new Term("mwconv", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // Length rule example: vectors of length 3 and 2 give a result of length 3+2-1 = 4, as
            // when multiplying a quadratic by a linear polynomial.
            string str = "(A, B) convolves vectors A and B.  The resulting vector is length LENGTH(A)+LENGTH(B)-1. If A and B are vectors of polynomial coefficients, convolving them is equivalent to multiplying the two polynomials.";
            // Both positions use ArgumentSections.Vector rather than Any, which restricts the
            // inputs to vectors.
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Vector), new ArgumentInfo(ArgumentSections.Vector));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        static mwconv()
        {
            Arguments = new int[] {
                2
            };
        }
    }
}
