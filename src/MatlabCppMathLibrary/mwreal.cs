/*
 * Presents an SMath function named mwreal over one Entry argument; it describes taking the real
 * part but produces no value. The constructor fills a Term with name and child count, GetTermInfo
 * builds the TermInfo from it, and TryEvaluateExpression returns false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (X) is the real part of X.
    // ARGUMENT 1: Entry
    public class mwreal : IFunction, IDisposable
    {
        static mwreal()
        { Arguments = new int[] { 1, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwreal(int childCount)
        {
            // TermType.Function is fixed; only childCount varies between instances.
            this.info = new Term("mwreal", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            text = "(X) is the real part of X.";
            args.Add(new ArgumentInfo(ArgumentSections.Entry));
            return new TermInfo(info.Text, info.Type, text, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // result is left unassigned, so any value from the caller stays as it was.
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
