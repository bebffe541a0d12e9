/*
 * Names an SMath function mwprimes taking one Index argument, whose help describes listing primes
 * up to N; it evaluates nothing. The constructor puts the name and child count into a Term,
 * GetTermInfo reports that Term with the text and one Index slot, and TryEvaluateExpression
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (N) is a row vector of the prime numbers less than or equal to
    // N.  A prime number is one that has no factors other than 1 and
    // itself.
    // ARGUMENT 1: Index
    public class mwprimes : IFunction, IDisposable
    {
        static mwprimes()
        { Arguments = new int[] { 1, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwprimes(int childCount)
        {
            this.info = new Term("mwprimes", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            text = "(N) is a row vector of the prime numbers less than or equal to N.  A prime number is one that has no factors other than 1 and itself.";
            // Declared as an Index slot; the child count is not consulted, so one slot is reported
            // even if the Term was built with another count.
            args.Add(new ArgumentInfo(ArgumentSections.Index));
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
            GC.SuppressFinalize(this);
        }
    }
}
