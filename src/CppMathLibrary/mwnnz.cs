/*
 * Registers the one-argument worksheet function mwnnz. It turns its argument into a matrix, counts
 * the entries that are unequal to complex zero, and returns that count as a number.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Linq;
using System.Numerics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
namespace CppMathLibrary
{
	/// <summary>
	/// Worksheet function mwnnz with one argument. It counts the entries that are not zero.
	/// </summary>
	public class mwnnz : IFunction, IDisposable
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
		public mwnnz(int childCount)
		{
			this.info = new Term("mwnnz", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			// Example: [0 3; 4 0] gives 2, and an all-zero matrix gives 0.
			string description = "(S) is the number of nonzero elements in S.";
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
			// An entry counts when either its real or its imaginary part is nonzero, so 0 + 2i
			// counts once. An entry with a NaN part also counts, since it never equals zero. The
			// integer count is cast to double before ToTNumber.
			result = ((double)args[0].ToMatrix().Enumerate().Count(z => z != 0)).ToTNumber();
			return true;
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			// Dispose(bool) does nothing here, and the class has no finalizer, so this call only
			// completes the standard dispose pattern.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
