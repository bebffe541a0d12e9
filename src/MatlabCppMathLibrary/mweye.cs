/*
 * Describes a one- or two-argument user function to the SMath host. The argument count given to
 * the constructor lives in info, and GetTermInfo chooses from it between one Scalar slot and two.
 * Unlike the matrix functions in this library, every slot here is Scalar. Evaluation always
 * declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mweye : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments = new[] {1, 2};

        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public mweye(int childCount)
        {
            info = new Term("mweye", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            var argumentInfoList = new System.Collections.Generic.List<ArgumentInfo>();
            string description;
            // Example: childCount 2 gives two Scalar slots. Any other count, including 0 or 3,
            // gives exactly one.
            if (info.ChildCount == 2)
            {
                description = "(N,M) is an N-by-M matrix with 1's on the diagonal and zeros elsewhere.";
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Scalar));
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Scalar));
            }
            else
            {
                description = "(N) is the N-by-N identity matrix.";
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Scalar));
            }
            // The list is converted to an array so it fits the same TermInfo constructor the
            // single-form classes call.
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoList.ToArray());
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Returns false without reading its arguments.
            return false;
        }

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
