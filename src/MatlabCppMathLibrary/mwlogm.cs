/*
 * Registers an SMath function named mwlogm with one Entry argument, giving help text for the
 * matrix logarithm while computing nothing. The Term built by the constructor carries the name and
 * child count, GetTermInfo wraps it with the text and one Entry slot, and TryEvaluateExpression
 * returns false on every call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (A) is the matrix logarithm of A, the inverse of EXPM(A). Complex results are produced if A has negative eigenvalues.
    public class mwlogm : IFunction, IDisposable
    {
        static mwlogm()
        { Arguments = new int[] { 1, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        /// <summary>
        /// childCount goes into the Term as given; it is not compared with Arguments here.
        /// </summary>
        public mwlogm(int childCount)
        {
            this.info = new Term("mwlogm", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            text = "(A) is the matrix logarithm of A, the inverse of EXPM(A). Complex results are produced if A has negative eigenvalues.";
            args.Add(new ArgumentInfo(ArgumentSections.Entry));
            return new TermInfo(info.Text, info.Type, text, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            return false;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object; this class declares none.
            GC.SuppressFinalize(this);
        }
    }
}
