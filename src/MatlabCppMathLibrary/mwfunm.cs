/*
 * Declares a two-argument user function to the SMath host, taking a matrix and a function. The
 * constructor records the count in a Term, and GetTermInfo describes a Matrix slot followed by a
 * Function slot. This class offers NumericEvaluation rather than TryEvaluateExpression.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwfunm : IFunction, IDisposable
    {
        private Term info;

        /// <summary>
        /// Lists only 2, and GetTermInfo always builds exactly two slots whatever childCount was.
        /// </summary>
        public static int[] Arguments = new int[] { 2 };

        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public mwfunm(int childCount)
        {
            info = new Term("mwfunm", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string description = "(A,FUN) for a matrix argument A, evaluates the matrix version of the function FUN.";
            var argumentInfoArray = new[]
                                        {
                                            new ArgumentInfo(ArgumentSections.Matrix), new ArgumentInfo(ArgumentSections.Function)
                                        };
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoArray);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Returns true without reading value or args and without assigning result, so the
            // caller keeps whatever TNumber it passed in.
            return true;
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
