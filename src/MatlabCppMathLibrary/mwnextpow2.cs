using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (N) returns the first P such that 2^P >= abs(N). It is
    // often useful for finding the nearest power of two sequence length for
    // FFT operations. NEXTPOW2(X), if X is a vector, is the same as
    // NEXTPOW2(LENGTH(X)).
    // ARGUMENT 1: Entry
    public class mwnextpow2 : IFunction, IDisposable
    {
        /// <summary>
        /// One argument only.
        /// </summary>
        static mwnextpow2()
        { Arguments = new int[] { 1, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwnextpow2(int childCount)
        {
            this.info = new Term("mwnextpow2", TermType.Function, childCount);
        }
        /// <summary>
        /// The lang argument is ignored. Per the text, N = 100 gives P = 7, since 2^6 = 64 &lt; 100
        /// &lt;= 128 = 2^7. A vector of length 5 gives 3.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            text = "(N) returns the first P such that 2^P >= abs(N). It is often useful for finding the nearest power of two sequence length for FFT operations. NEXTPOW2(X), if X is a vector, is the same as NEXTPOW2(LENGTH(X)).";
            args.Add(new ArgumentInfo(ArgumentSections.Entry));
            return new TermInfo(info.Text, info.Type, text, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Always false. Result is not assigned.
            return false;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            // Keeps a derived-class finalizer from running after Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
