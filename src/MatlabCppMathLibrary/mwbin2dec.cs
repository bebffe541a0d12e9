using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwbin2dec : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwbin2dec(int childCount)
        {
            info = new Term("mwbin2dec", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            string str = "convert binary string to decimal integer.";
            // The only argument uses ArgumentSections.Variable, whereas the numeric terms in this
            // library use Any.
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Variable));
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

        static mwbin2dec()
        {
            Arguments = new int[] {
                1
            };
        }
    }
}
