/*
 * Announces a one-argument user function to the SMath host. The Term stored by the constructor
 * feeds both Info and GetTermInfo, which attaches fixed help text and a single Matrix argument.
 * The evaluation hook always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwdet : IFunction, IDisposable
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

        public mwdet(int childCount)
        {
            info = new Term("mwdet", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description = "(X) is the determinant of the square matrix X.";
            // The slot is declared as Matrix. No code in this class checks that the matrix is
            // square.
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Returns false regardless of input and leaves result as passed.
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
