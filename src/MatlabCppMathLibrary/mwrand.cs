/*
 * Builds an SMath function named mwrand with one or two Index arguments whose help describes
 * uniform random matrices. The constructor's Term holds the child count that GetTermInfo uses to
 * pick between the N and N,M descriptions. It has NumericEvaluation rather than
 * TryEvaluateExpression, and that method returns true without setting result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (N) is an N-by-N matrix with random entries, chosen from a
    // uniform distribution on the interval (0.0,1.0).
    // (N,M) are N-by-M matrices with random entries, chosen
    // from a uniform distribution on the interval (0.0,1.0).
    // ARGUMENT 1: Index
    // ARGUMENT 2: Index
    public class mwrand : IFunction, IDisposable
    {
        /// <summary>
        /// Arguments holds 1 and 2, matching the two forms GetTermInfo can describe.
        /// </summary>
        static mwrand()
        { Arguments = new int[] { 1, 2, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwrand(int childCount)
        {
            this.info = new Term("mwrand", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            // A count of exactly 2 picks the N,M text with two Index slots; any other count, such
            // as 1 or 3, gets the N text with one slot.
            if (info.ChildCount != 2)
            {
                text = "(N) is an N-by-N matrix with random entries, chosen from a uniform distribution on the interval (0.0,1.0).";
                args.Add(new ArgumentInfo(ArgumentSections.Index));
            }
            else
            {
                text = "(N,M) are N-by-M matrices with random entries, chosen from a uniform distribution on the interval (0.0,1.0).";
                args.Add(new ArgumentInfo(ArgumentSections.Index));
                args.Add(new ArgumentInfo(ArgumentSections.Index));
            }
            return new TermInfo(info.Text, info.Type, text, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool NumericEvaluation(Term value, SMath.Math.Numeric.TNumber[] args, ref SMath.Math.Numeric.TNumber result)
        {
            // result is passed by ref and left as the caller supplied it; value and args are not
            // read.
            return true;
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
