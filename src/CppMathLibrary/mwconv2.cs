/*
 * Provides a two-argument worksheet function for the 2-D convolution of two matrices. GetTermInfo
 * advertises two scalar slots, and symbolic evaluation goes through Evaluation.Expression.
 * NumericEvaluation converts both arguments to matrices and returns the result of
 * MatrixFunctions.Convolve.
 */
using System;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
/*
 * mwconv2 is a matlab compatibility function.
 * matlab count is two arguments.
 */
{
	public class mwconv2 : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[] { 2 };

		public mwconv2(int childCount) 
		{
			info = new Term("mwconv2", TermType.Function, childCount);
		}

		public virtual Term Info
		{
			get { return info; }
		}

		public virtual TermInfo GetTermInfo(string lang)
		{
			string helpText =
			"(A, B) performs the 2-D convolution of matrices A and B.   If [ma,na] = size(A) and [mb,nb] = size(B), then size(C) = [ma+mb-1,na+nb-1].";
			ArgumentInfo[] args = new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.Scalar),
				new ArgumentInfo(ArgumentSections.Scalar)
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
            // The matrices are passed with their shapes kept, whereas mwconv flattens its
            // arguments to single rows before the same call.
            result = MatrixFunctions.Convolve(args[0].ToMatrix(), args[1].ToMatrix()).ToTNumber();
            return true;
        }
        
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// No resources are held; this only suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
