using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbetainc : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;

        public virtual Term Info
        {
            get { return info; }
        }

        public mwbetainc(int childCount)
        {
            info = new Term("mwbetainc", TermType.Function, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string  str = "(X,Z,W) computes the incomplete beta function for corresponding elements of X, Z, and W.  The elements of X must be in the closed interval [0,1]. The arguments X, Z and W must all be the same size (or any of them can be scalar).";
            // The Real0_1 section on the first argument mirrors the help text's rule that X lies
            // in the closed interval 0 to 1. Z and W use Any and stay unrestricted.
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Real0_1), new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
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

        static mwbetainc()
        {
            // The single entry 3 matches the three ArgumentInfo objects passed in GetTermInfo.
            Arguments = new int[] {
                3
            };
        }
    }
}
