/*
 * Exposes an SMath function named mwnonzeros that takes one Entry argument and only describes
 * returning a column of nonzero elements. Its state is one Term set in the constructor;
 * GetTermInfo builds the help entry from that Term and a single Entry slot, and
 * TryEvaluateExpression gives false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (S) is a full column vector of the nonzero elements of S.
    // ARGUMENT 1: Entry
    public class mwnonzeros : IFunction, IDisposable
    {
        /// <summary>
        /// Sets Arguments to one count, 1, once before first use of the type; being static, the
        /// array is shared by all instances.
        /// </summary>
        static mwnonzeros()
        { Arguments = new int[] { 1, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwnonzeros(int childCount)
        {
            this.info = new Term("mwnonzeros", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            // Fixed text; lang has no effect on it.
            text = "(S) is a full column vector of the nonzero elements of S.";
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
            GC.SuppressFinalize(this);
        }
    }
}
