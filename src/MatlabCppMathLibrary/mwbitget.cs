/*
 * Describes the worksheet function mwbitget to the host. The constructor wraps the name and the
 * caller's child count in a Term, which Info hands out. GetTermInfo pairs that Term's text and
 * type with fixed help text and two argument slots.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbitget : IFunction, IDisposable
    {
        private Term info;

        /// <summary>
        /// Only a count of two is listed: A and BIT.
        /// </summary>
        public static int[] Arguments = new int[] { 2 };


        public virtual Term Info
        {
            get { return info; }
        }

        public mwbitget(int childCount)
        {
            // GetTermInfo never reads this count, so every instance lists the same two slots.
            info = new Term("mwbitget", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            string str = "(A,BIT) returns the value of the bit at position BIT in A.  A must contain non-negative integers and BIT must be a number between 1 and the number of bits in a floating point integer (52 for IEEE machines).";
            // Both slots are ArgumentSections.Any, so A and BIT get no kind restriction here. The
            // lang parameter is unused, so every language sees this English text.
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            // Returns false for every input and never assigns result.
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
