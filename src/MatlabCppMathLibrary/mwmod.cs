using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (x,y) is x - n.*y where n = floor(x./y) if y ~= 0.  If y is
    // not an integer and the quotient x./y is within roundoff error of
    // an integer, then n is that integer.  By convention, MOD(x,0) is
    // x.  The input x and y must be real arrays of the same size, or
    // real scalars.
    // ARGUMENT 1: Entry
    // ARGUMENT 2: Entry
    public class mwmod : IFunction, IDisposable
    {
        /// <summary>
        /// Exactly two arguments, x and y.
        /// </summary>
        static mwmod()
        { Arguments = new int[] { 2, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwmod(int childCount)
        {
            this.info = new Term("mwmod", TermType.Function, childCount);
        }
        /// <summary>
        /// The lang argument is ignored, and both arguments are listed as Entry. Per the text,
        /// mod(-7,3) is -7 - floor(-7/3)*3 = -7 - (-3)*3 = 2, and mod(5,0) is 5.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            text = "(x,y) is x - n.*y where n = floor(x./y) if y ~= 0.  If y is not an integer and the quotient x./y is within roundoff error of an integer, then n is that integer.  By convention, MOD(x,0) is x.  The input x and y must be real arrays of the same size, or real scalars.";
            args.Add(new ArgumentInfo(ArgumentSections.Entry));
            args.Add(new ArgumentInfo(ArgumentSections.Entry));
            return new TermInfo(info.Text, info.Type, text, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Always false. Result stays unassigned.
            return false;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            // Stops a derived-class finalizer from running after Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
