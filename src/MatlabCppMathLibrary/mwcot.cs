/*
 * Gives the SMath host the name, help text and argument kind for a one-argument user function. The
 * constructor stores the requested argument count in a Term, which GetTermInfo reads back.
 * Evaluation always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwcot : IFunction, IDisposable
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

        public mwcot(int childCount)
        {
            info = new Term("mwcot", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description = "cotangent.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Returns false on every call, whatever value is passed.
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
