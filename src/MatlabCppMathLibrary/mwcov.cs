/*
 * Describes a one- or two-argument user function to the SMath host. The argument count given to
 * the constructor is kept in info and decides in GetTermInfo whether two Vector slots or one
 * Matrix slot are announced. The evaluation hook always returns false.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwcov : IFunction, IDisposable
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

        public mwcov(int childCount)
        {
            info = new Term("mwcov", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            var argumentInfoList = new System.Collections.Generic.List<ArgumentInfo>();
            string description;
            // Only ChildCount 2 selects this branch. A count of 0, 1 or 3 falls to the
            // single-Matrix form, so 3 would still be described with one argument.
            if (info.ChildCount == 2)
            {
                description = "(X,Y), where X and Y are vectors of equal length, is equivalent to COV([X(:) Y(:)]).";
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Vector));
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Vector));
            }
            else
            {
                description = "(X), if X is a vector, returns the variance.  For matrices, where each row is an observation, and each column a variable, COV(X) is the covariance matrix.";
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoList.ToArray());
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Reads neither value nor context and never sets result.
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
