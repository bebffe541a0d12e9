/*
 * Truncated remainder of two numeric arguments, element by element. Arguments fixes the count at
 * two, and GetTermInfo marks both as numeric. NumericEvaluation passes both to Elementwise.Map
 * with a lambda over their real parts.
 */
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
	public class mwrem : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[]
		{
			2
		};
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwrem(int childCount)
		{
			this.info = new Term("mwrem", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			string description = "(x,y) is x - n.*y where n = fix(x./y) if y ~= 0.  If y is not an integer and the quotient x./y is within roundoff error of an integer, then n is that integer.  By convention, REM(x,0) is NaN.  The input x and y must be real arrays of the same size, or real scalars.";
			return new TermInfo(this.info.Text, this.info.Type, description, FunctionSections.None, true, new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.Numeric),
				new ArgumentInfo(ArgumentSections.Numeric)
			});
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			// Symbolic evaluation is handed to the shared Evaluation.Expression helper along with
			// this instance, so the class holds no term-level logic of its own.
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// The remainder takes the sign of x; rem(x, 0) is NaN.
			result = Elementwise.Map(args[0], args[1], (x, y) => x.Real % y.Real);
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
	}
}
