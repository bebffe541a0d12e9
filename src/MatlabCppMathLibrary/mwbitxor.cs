using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbitxor : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwbitxor(int childCount)
        {
            info = new Term("mwbitxor", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            string str = "(A,B) returns the bit-wise exclusive OR of the two arguments A and B. Both A and B must contain non-negative integers between 0 and BITMAX.";
            // Both A and B use ArgumentSections.Any, so the non-negative integer rule in the help
            // text is not enforced by the argument kinds.
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        /// <summary>
        /// In .NET 4 this attribute lets the method catch corrupted-state exceptions, but the empty
        /// body catches nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        static mwbitxor()
        {
            Arguments = new int[] {
                2
            };
        }
    }
}
