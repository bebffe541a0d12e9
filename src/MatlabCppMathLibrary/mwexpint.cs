/*
 * Gives the SMath host the metadata for a one-argument user function. The constructor records the
 * argument count in a Term. GetTermInfo reads that Term's text and type and pairs them with a long
 * fixed description and one Matrix slot, ignoring lang. Evaluation always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwexpint : IFunction, IDisposable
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

        public mwexpint(int childCount)
        {
            info = new Term("mwexpint", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description =
                "(X) is the exponential integral function for each element of X.  The exponential integral is defined as: EXPINT(x) = integral from X to Inf of (exp(-t)/t) dt, for x > 0. By analytic continuation, EXPINT is a single-valued function in the complex plane cut along the negative real axis.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            // FunctionSections.None and the true flag are passed the same way as in the other
            // function classes here.
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Always returns false, so no value is produced here.
            return false;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            // Dispose(bool) is empty, so this call only tells the runtime to skip finalization for
            // this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
