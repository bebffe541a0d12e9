/*
 * Describes a four-argument function to the SMath engine: three strings followed by a matrix. The
 * constructor stores the Term that Info and GetTermInfo read. NumericEvaluation reports success
 * without doing any work.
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
    public class mwfprintf : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// The static constructor sets this to the single count 4, matching the four entries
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
        public mwfprintf(int childCount)
        {
            this.info = new Term("mwfprintf", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            // Argument order is String, String, String, Matrix, which follows the bracketed list
            // at the start of the description text.
            return new TermInfo(this.info.Text, this.info.Type, "[file, permission, format, data] - write formatted data to file.", FunctionSections.Unknown, true, new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.String),
				new ArgumentInfo(ArgumentSections.String),
				new ArgumentInfo(ArgumentSections.String),
				new ArgumentInfo(ArgumentSections.Matrix)
			});
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Returns true without reading value or args and without assigning result, so result
            // keeps whatever the caller passed in.
            return true;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        static mwfprintf()
        {
			mwfprintf.Arguments = new int[] { 4 };
        }
    }
}
