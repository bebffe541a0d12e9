using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwchol : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwchol(int childCount)
        {
            info = new Term("mwchol", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // The help text states that only the diagonal and upper triangle of X are used and
            // that R'*R equals X for positive definite input.
            string str = "(X) uses only the diagonal and upper triangle of X. The lower triangular is assumed to be the (complex conjugate) transpose of the upper.  If X is positive definite, then R = CHOL(X) produces an upper triangular R so that R'*R = X. If X is not positive definite, an error message is printed.";
            // The argument kind is Any, so the square, positive definite requirement is stated
            // only in the help text.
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

        static mwchol()
        {
            Arguments = new int[] {
                1
            };
        }
    }
}
