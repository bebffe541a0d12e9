using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwconj : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwconj(int childCount)
        {
            info = new Term("mwconj", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // Example from the text: for X = 3 + 4i the conjugate is 3 - 4i.
            string str = "(X) is the complex conjugate of X. For a complex X, CONJ(X) = REAL(X) - i*IMAG(X).";
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            // Returns false for every input and never assigns result.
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

        static mwconj()
        {
            Arguments = new int[] {
                1
            };
        }
    }
}
