/*
 * Offers an SMath function named mwones, with one or two Index arguments, that describes a matrix
 * of ones without computing it. The child count stored in the constructor's Term decides, inside
 * GetTermInfo, which help text and how many Index slots are reported; TryEvaluateExpression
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
    // (N) is an N-by-N matrix of ones.
    // (N,M) is an N-by-M matrix of ones.
    // ARGUMENT 1: Index
    // ARGUMENT 2: Index
    public class mwones : IFunction, IDisposable
    {
        /// <summary>
        /// Lists both counts, 1 and 2, that GetTermInfo distinguishes.
        /// </summary>
        static mwones()
        { Arguments = new int[] { 1, 2, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwones(int childCount)
        {
            this.info = new Term("mwones", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            // Only a child count of exactly 2 selects the two-argument form; for example mwones(2)
            // gets two Index slots, while mwones(1), mwones(0) or mwones(3) all get the
            // one-argument text and a single Index slot.
            if (info.ChildCount != 2)
            {
                text = "(N) is an N-by-N matrix of ones.";
                args.Add(new ArgumentInfo(ArgumentSections.Index));
            }
            else
            {
                text = "(N,M) is an N-by-M matrix of ones.";
                args.Add(new ArgumentInfo(ArgumentSections.Index));
                args.Add(new ArgumentInfo(ArgumentSections.Index));
            }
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
