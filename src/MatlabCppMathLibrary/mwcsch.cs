/*
 * Declares a one-argument user function to the SMath host. Info exposes the Term built in the
 * constructor, and GetTermInfo reuses that Term's text and type alongside a fixed description and
 * one Matrix slot. Evaluation always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwcsch : IFunction, IDisposable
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

        public mwcsch(int childCount)
        {
            info = new Term("mwcsch", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description = "hyperbolic cosecant.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Returns false and does not assign result.
            return false;
        }

        /// <summary>
        /// Has no body, so disposing releases nothing.
        /// </summary>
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
