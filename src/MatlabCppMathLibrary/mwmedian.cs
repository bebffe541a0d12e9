using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // For vectors, MEDIAN(X) is the median value of the elements in X.
    // For matrices, MEDIAN(X) is a row vector containing the median
    // value of each column.
    // (X,DIM) takes the median along the dimension DIM of X.
    // ARGUMENT 1: Entry
    // ARGUMENT 2: Index
    public class mwmedian : IFunction, IDisposable
    {
        /// <summary>
        /// One or two arguments are accepted. The child count chosen decides which help GetTermInfo
        /// returns.
        /// </summary>
        static mwmedian()
        { Arguments = new int[] { 1, 2, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwmedian(int childCount)
        {
            this.info = new Term("mwmedian", TermType.Function, childCount);
        }
        /// <summary>
        /// Any child count other than 2 gets the one-argument help, even a count the Arguments list
        /// does not allow. The lang argument is ignored.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            if (info.ChildCount != 2)
            {
                // Per this text, the vector [1 5 2] gives 2.
                text = "For vectors, MEDIAN(X) is the median value of the elements in X. For matrices, MEDIAN(X) is a row vector containing the median value of each column.";
                args.Add(new ArgumentInfo(ArgumentSections.Entry));
            }
            else
            {
                text = "(X,DIM) takes the median along the dimension DIM of X.";
                // The second argument is of Index kind, to match DIM.
                args.Add(new ArgumentInfo(ArgumentSections.Entry));
                args.Add(new ArgumentInfo(ArgumentSections.Index));
            }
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
            // Stops a derived-class finalizer from running after Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
