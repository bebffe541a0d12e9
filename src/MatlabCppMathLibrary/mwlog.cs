/*
 * Provides an SMath function named mwlog over one Entry argument; it supplies a description of the
 * natural logarithm but produces no value itself. Construction stores the name and child count in
 * a Term, GetTermInfo turns that Term plus one Entry slot into a TermInfo, and
 * TryEvaluateExpression returns false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (X) is the natural logarithm of the elements of X. Complex results are produced if X is not positive.
    // ARGUMENT 1: Entry
    public class mwlog : IFunction, IDisposable
    {
        static mwlog()
        { Arguments = new int[] { 1, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwlog(int childCount)
        {
            this.info = new Term("mwlog", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            text = "(X) is the natural logarithm of the elements of X. Complex results are produced if X is not positive.";
            // One ArgumentInfo per argument, in argument order, turned into an array for the
            // TermInfo below.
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
            // Calls the overridable Dispose(bool) with true so a subclass can release resources
            // there; in this class that overload is empty.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
