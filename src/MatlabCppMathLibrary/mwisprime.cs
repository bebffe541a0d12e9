/*
 * Sets up an SMath function named mwisprime taking one Entry argument, with help text but no
 * evaluation. Its single Term, built in the constructor, supplies the name and type that
 * GetTermInfo reports, and TryEvaluateExpression answers false on every call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
namespace MatlabCppMathLibrary
{
    // (X) is 1 for the elements of X that are prime, 0 otherwise.
    public class mwisprime : IFunction, IDisposable
    {
        /// <summary>
        /// Runs once, before the type is first used, and fixes Arguments at a single count of 1.
        /// </summary>
        static mwisprime()
        { Arguments = new int[] { 1, }; }
        Term info;
        public static int[] Arguments;
        void _InitPostControls()
        { }

        public virtual Term Info
        { get { return info; } }
        void _InitDictionary()
        { }
        public mwisprime(int childCount)
        {
            this.info = new Term("mwisprime", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args;
            String text;
            args = new List<ArgumentInfo>();
            // The lang parameter is not read, so every language receives this same English text.
            text = "(X) is 1 for the elements of X that are prime, 0 otherwise.";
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
