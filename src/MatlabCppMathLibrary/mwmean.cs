using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // For vectors, MEAN(X) is the mean value of the elements in X.
    // For matrices, MEAN(X) is a row vector containing the mean
    // value of each column.
    // (X,DIM) takes the mean along the dimension DIM of X.
    // ARGUMENT 1: Entry
    // ARGUMENT 2: Index
    public class mwmean : IFunction, IDisposable
    {
        /// <summary>
        /// One or two arguments are accepted. The child count chosen drives which help GetTermInfo
        /// returns.
        /// </summary>
        static mwmean()
        { Arguments = new int[] { 1, 2, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwmean(int childCount)
        {
            this.info = new Term("mwmean", TermType.Function, childCount);
        }
        /// <summary>
        /// Any child count other than 2 falls to the one-argument help, even a count the Arguments
        /// list does not allow. The lang argument is ignored.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            if (info.ChildCount != 2)
            {
                // Per this text, [1 2; 3 4] gives the row [2 3].
                text = "For vectors, MEAN(X) is the mean value of the elements in X. For matrices, MEAN(X) is a row vector containing the mean value of each column.";
                args.Add(new ArgumentInfo(ArgumentSections.Entry));
            }
            else
            {
                text = "(X,DIM) takes the mean along the dimension DIM of X.";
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
