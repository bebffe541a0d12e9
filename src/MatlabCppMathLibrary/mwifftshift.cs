/*
 * Describes a function with one or two arguments to the SMath engine, with no evaluation of its
 * own. The constructor records the child count in the Term. GetTermInfo reads that count back to
 * choose a one-Matrix form or a Matrix-plus-RealNumber form. Arguments lists both counts, and
 * TryEvaluateExpression always returns false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabCppMathLibrary
{
    public class mwifftshift : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// The static constructor sets this to {1, 2}, one entry for each form GetTermInfo can
        /// return.
        /// </summary>
        public static int[] Arguments;
        public virtual Term Info
        {
            get
            {
                return this.info;
            }
        }
        public mwifftshift(int childCount)
        {
            this.info = new Term("mwifftshift", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
		    List<ArgumentInfo> list = new List<ArgumentInfo>();
			string text;
			// Every count except exactly 2 lands here, so an instance built with 0 or 3 children
			// is still described as taking one Matrix.
			if (this.info.ChildCount != 2)
			{
				text = "For vectors, IFFTSHIFT(X) swaps the left and right halves of X.  For matrices, IFFTSHIFT(X) swaps the first and third quadrants and the second and fourth quadrants.";
				list.Add(new ArgumentInfo(ArgumentSections.Matrix));
			}
			else
			{
				text = "(X,DIM) applies the IFFTSHIFT operation along the dimension DIM.";
				list.Add(new ArgumentInfo(ArgumentSections.Matrix));
				// In the two-argument form, the RealNumber is listed second, after the Matrix.
				list.Add(new ArgumentInfo(ArgumentSections.RealNumber));
			}
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.Unknown, true, list.ToArray());
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            // Declines unconditionally: the method returns false and leaves result as given.
            return false;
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
        static mwifftshift()
        {
			mwifftshift.Arguments = new int[] { 1, 2 };
        }
    }
}
