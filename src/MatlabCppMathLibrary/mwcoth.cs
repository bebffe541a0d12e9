/*
 * Declares a one-argument user function to the SMath host. The Term created in the constructor
 * holds the name, TermType.UserFunction and the argument count, and GetTermInfo copies the first
 * two into the returned TermInfo. Evaluation always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwcoth : IFunction, IDisposable
    {
        private Term info;

        /// <summary>
        /// Holds a single count of 1. No branch in GetTermInfo depends on it.
        /// </summary>
        public static int[] Arguments = new[] {1};

        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public mwcoth(int childCount)
        {
            info = new Term("mwcoth", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description = "hyperbolic cotangent.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Leaves result unchanged and reports false.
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
