using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
namespace CppMathLibrary
{
	/// <summary>
	/// Worksheet function mwlogm with one square matrix A. Unlike mwlog, it is not element by
	/// element: the matrix exponential of the result gives back A.
	/// </summary>
	public class mwlogm : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[]
		{
			1
		};
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwlogm(int childCount)
		{
			this.info = new Term("mwlogm", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			// Example: A = diag(1, e) gives diag(0, 1). A negative eigenvalue makes the result
			// complex.
			string description = "(A) is the matrix logarithm of A, the inverse of EXPM(A). Complex results are produced if A has negative eigenvalues.";
			return new TermInfo(this.info.Text, this.info.Type, description, FunctionSections.None, true, new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.Numeric)
			});
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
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
	}
}
