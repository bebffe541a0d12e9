/*
 * Declares a one-argument user function to the SMath host. The constructor stores the argument
 * count in a Term, and GetTermInfo builds a TermInfo from it with a long fixed description and one
 * Scalar argument, the same for every lang. The evaluation hook always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwfactor : IFunction, IDisposable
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

        public mwfactor(int childCount)
        {
            info = new Term("mwfactor", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description =
                "(N) returns a vector containing the prime factors of N. This function uses the simple sieve approach. It may require large memory allocation if the number given is too big. Technically it is possible to improve this algorithm, allocating less memory for most cases and resulting in a faster execution time. However, it will still have problems in the worst case, so we choose to impose an upper bound on the input number and error out for n > 2^32.";
            // The single slot is declared Scalar, not Matrix as in the element-wise functions.
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Scalar)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Returns false and never assigns result. No range check of any kind is done in this
            // class.
            return false;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calls the empty Dispose(bool) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
