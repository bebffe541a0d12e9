/*
 * Registers a one-argument user function with the SMath host. The Term made in the constructor is
 * exposed unchanged through Info and read by GetTermInfo, which supplies fixed help text and a
 * single Matrix argument. Evaluation always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwexpm : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments = new[] {1};

        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public mwexpm(int childCount)
        {
            // childCount is not checked against Arguments; any count is stored.
            info = new Term("mwexpm", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description =
                "(X) is the matrix exponential of X.  EXPM is computed using a scaling and squaring algorithm with a Pade approximation. EXP(X) computes the exponential of X element-by-element.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Reads nothing from value or context and returns false, leaving result unchanged.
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
