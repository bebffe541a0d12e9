/*
 * Provides a two-argument worksheet function that convolves two vectors, which is the same as
 * multiplying polynomials given by their coefficients. NumericEvaluation flattens both arguments
 * into one-row matrices and convolves them with MatrixFunctions.Convolve. It then orients the
 * single-row result as a row or a column to match the longer input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;


namespace CppMathLibrary
/*	
 * mwconv is a matlab compatibility function.
 * It has exactly two arguments.
 */
{
	public class mwconv : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[] { 2 };

		public mwconv(int childCount) 
		{
			info = new Term("mwconv", TermType.Function, childCount);
		}

		public virtual Term Info
		{
			get { return info; }
		}

		public virtual TermInfo GetTermInfo(string lang)
		{
			string helpText =
			"(A, B) convolves vectors A and B.  The resulting vector is length LENGTH(A)+LENGTH(B)-1. If A and B are vectors of polynomial coefficients, convolving them is equivalent to multiplying the two polynomials.";
			ArgumentInfo[] args = new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.List),
				new ArgumentInfo(ArgumentSections.List)
			};

			return new TermInfo(this.info.Text, this.info.Type, helpText, FunctionSections.None, true, args);
		}

		[return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref SMath.Math.Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // As vectors: a row, or a column where the longer of A and B (B if as long) is one.
            Matrix<Complex> a = args[0].ToMatrix(), b = args[1].ToMatrix();
            // Flattening makes the convolution one-dimensional whatever shape each argument has:
            // [1 2] with [1 3] gives [1 5 6], the coefficients of (1 + 2x)(1 + 3x).
            Matrix<Complex> c = MatrixFunctions.Convolve(Matrix<Complex>.Build.DenseOfRowArrays(a.Enumerate().ToArray()),
                Matrix<Complex>.Build.DenseOfRowArrays(b.Enumerate().ToArray()));
            // For a 3-by-1 column A and a 1-by-2 row B, A has more elements, so the four-element
            // result comes back as a column.
            Matrix<Complex> longer = a.RowCount * a.ColumnCount > b.RowCount * b.ColumnCount ? a : b;
            result = (longer.RowCount == 1 ? c : c.Transpose()).ToTNumber();
            return true;
        }
        
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Nothing is held, so disposing only suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
