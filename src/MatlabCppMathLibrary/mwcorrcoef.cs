/*
 * Describes a one- or two-argument user function to the SMath host. The constructor fixes the
 * argument count inside a Term, and GetTermInfo branches on that count to pick the help text and
 * argument kinds. The evaluation hook always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwcorrcoef : IFunction, IDisposable
    {
        private Term info;

        /// <summary>
        /// Lists the accepted argument counts. Only a count of exactly 2 gets the two-vector form
        /// below; every other count gets the single-matrix form.
        /// </summary>
        public static int[] Arguments = new[] {1, 2};

        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public mwcorrcoef(int childCount)
        {
            info = new Term("mwcorrcoef", TermType.UserFunction, childCount);
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            var argumentInfoList = new System.Collections.Generic.List<ArgumentInfo>();
            string description;
            // Example: a Term built with childCount 2 yields two Vector slots, while childCount 1
            // yields one Matrix slot.
            if (info.ChildCount == 2)
            {
                description = "(X,Y), where X and Y are column vectors, is the same as R=CORRCOEF([X Y]).";
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Vector));
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Vector));
            }
            else
            {
                description = "(X) calculates a matrix R of correlation coefficients for an array X, in which each row is an observation and each column is a variable.";
                argumentInfoList.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }
            return new TermInfo(info.Text, info.Type, description, FunctionSections.None, true, argumentInfoList.ToArray());
        }

        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Returns false without reading value or context, and leaves result as the caller
            // passed it.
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
