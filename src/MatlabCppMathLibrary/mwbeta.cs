/*
 * Declares a two-argument worksheet function term named mwbeta. The constructor builds the Term
 * from the caller's child count, and GetTermInfo pairs English help text with two unrestricted
 * argument kinds. The static Arguments table records 2 as the accepted count. Evaluation requests
 * return false, and disposal has nothing to release.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbeta : IFunction, IDisposable
    {
        private Term info;

        /// <summary>
        /// Accepted argument counts, assigned once by the static constructor before the class is
        /// first used.
        /// </summary>
        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwbeta(int childCount)
        {
            info = new Term("mwbeta", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // The lang parameter is never read, so every language receives this English text.
            string str = "(Z,W) computes the beta function for corresponding elements of Z and W.  The beta function is defined as beta(z,w) = integral from 0 to 1 of t.^(z-1) .* (1-t).^(w-1) dt. The arrays Z and W must be the same size (or either can be scalar).";
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
        }

        /// <summary>
        /// The bool result is marshalled as a one-byte value when the call crosses into unmanaged
        /// code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        /// <summary>
        /// In .NET 4 this attribute lets a method catch corrupted-state exceptions such as access
        /// violations. The body is empty, so nothing is caught.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            // Dispose(true) runs first so that an override can release its state before
            // finalization is suppressed.
            Dispose(true);
            // The class declares no finalizer, so this call matters only to a derived type that
            // adds one.
            GC.SuppressFinalize(this);
        }

        static mwbeta()
        {
            Arguments = new int[] {
                2
            };
        }
    }
}
