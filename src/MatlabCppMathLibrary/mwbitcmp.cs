using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbitcmp : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwbitcmp(int childCount)
        {
            info = new Term("mwbitcmp", TermType.Function, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            // The N in the help text is the second argument, which is also declared as Any.
            string str = "(A,N) returns the bit-wise complement of A as an N-bit non-negative integer.";
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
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
            // This call runs after Dispose(true), so an overriding Dispose(bool) always finishes
            // before finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        static mwbitcmp()
        {
            Arguments = new int[] {
                2
            };
        }
    }
}
