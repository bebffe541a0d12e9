/*
 * Describes a one-matrix function to the SMath engine but computes nothing in this class.
 * GetTermInfo reports the Term's text and type with a single Matrix argument, the static Arguments
 * lists 1, and TryEvaluateExpression always declines.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwabs : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// The static constructor sets this to the single count 1, matching the one Matrix argument
        /// GetTermInfo lists.
        /// </summary>
        public static int[] Arguments;
        public virtual Term Info
        {
            get
            {
                return this.info;
            }
        }
        public mwabs(int childCount)
        {
            this.info = new Term("mwabs", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            return new TermInfo(this.info.Text, this.info.Type, "the absolute value of the elements of X.", FunctionSections.Unknown, true, new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.Matrix)
			});
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            // Returns false without assigning result and without reading value or context, so this
            // method never supplies a value.
            return false;
        }
        /// <summary>
        /// Holds nothing to release, so the body is empty. A subclass may override it; Dispose()
        /// passes true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        static mwabs()
        {
			mwabs.Arguments = new int[] { 1 };
        }
    }
}
