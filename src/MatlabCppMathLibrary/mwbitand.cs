using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbitand : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwbitand(int childCount)
        {
            info = new Term("mwbitand", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            string str = "(A,B) returns the bit-wise AND of the two arguments A and B. Both A and B must contain non-negative integers between 0 and BITMAX.";
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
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

        static mwbitand()
        {
            Arguments = new int[] {
                2
            };
        }
    }
}
