/*
 * Registers a one-argument user function with the SMath host. The Term made in the constructor
 * supplies the name, type and argument count that GetTermInfo passes on. The help text is the same
 * for every lang value.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwcos : IFunction, IDisposable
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

        public mwcos(int childCount)
        {
            // childCount is stored as given, yet GetTermInfo always describes exactly one Matrix
            // argument.
            info = new Term("mwcos", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description = "cosine.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Always declines, leaving result as passed in.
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
