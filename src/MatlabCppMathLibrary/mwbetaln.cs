using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbetaln : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwbetaln(int childCount)
        {
            // childCount is stored as given. Nothing here checks that it equals the 2 listed in
            // Arguments.
            info = new Term("mwbetaln", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // lang is ignored, so this English text is used for every language.
            string str = "(Z,W) computes the natural logarithm of the beta function for corresponding elements of Z and W. The arrays Z and W must be the same size (or either can be scalar). BETALN is defined as: BETALN = LOG(BETA(Z,W)) and is obtained without computing BETA(Z,W). Since the beta function can range over very large or very small values, its logarithm is sometimes more useful";
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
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

        static mwbetaln()
        {
            // Runs once per type, before the first instance is created or a static member is used.
            Arguments = new int[] {
                2
            };
        }
    }
}
