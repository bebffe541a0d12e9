/*
 * Defines an SMath function named mwimag with one Entry argument that describes itself but
 * computes nothing. The constructor stores the name and child count in a Term, GetTermInfo reads
 * that Term back to build the help entry, and TryEvaluateExpression returns false without
 * assigning result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (X) is the imaginary part of X.
    // ARGUMENT 1: Entry
    public class mwimag : IFunction, IDisposable
    {
        static mwimag()
        { Arguments = new int[] { 1, }; }
        /// <summary>
        /// Holds the name, the Function term type and the child count given to the constructor;
        /// Info exposes it and GetTermInfo reads its Text and Type.
        /// </summary>
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwimag(int childCount)
        {
            this.info = new Term("mwimag", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            text = "(X) is the imaginary part of X.";
            args.Add(new ArgumentInfo(ArgumentSections.Entry));
            return new TermInfo(info.Text, info.Type, text, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // False is returned for every input, so result keeps whatever value the caller passed
            // in.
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
