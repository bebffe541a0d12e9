/*
 * Registers a one-argument user function with the SMath host. Info hands out the Term built in the
 * constructor, and GetTermInfo wraps its text and type with fixed help text and one Matrix slot.
 * Evaluation always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwfix : IFunction, IDisposable
    {
        private Term info;

        /// <summary>
        /// The one count listed matches the single Matrix slot GetTermInfo builds.
        /// </summary>
        public static int[] Arguments = new[] {1};

        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public mwfix(int childCount)
        {
            info = new Term("mwfix", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description = "(X) rounds the elements of X to the nearest integers towards zero.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Always false, whatever value holds.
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
