using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwconv2 : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwconv2(int childCount)
        {
            info = new Term("mwconv2", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // Size example: a 3x4 A and a 2x2 B give a C of size [3+2-1, 4+2-1] = [4, 5].
            string str = "(A, B) performs the 2-D convolution of matrices A and B.   If [ma,na] = size(A) and [mb,nb] = size(B), then size(C) = [ma+mb-1,na+nb-1].";
            // Unlike mwconv, both arguments use Any, so matrices are accepted.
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

        static mwconv2()
        {
            Arguments = new int[] {
                2
            };
        }
    }
}
