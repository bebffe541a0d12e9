/*
 * Natural logarithm applied element by element to a numeric worksheet value. Arguments allows one
 * argument, and the constructor stores the child count in the Term that Info returns. GetTermInfo
 * describes that single numeric argument, and NumericEvaluation maps each element to a real or
 * complex logarithm.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
using System.Numerics;
namespace CppMathLibrary
{
	public class mwlog : IFunction, IDisposable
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
		public mwlog(int childCount)
		{
			this.info = new Term("mwlog", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			string description = "(X) is the natural logarithm of the elements of X. Complex results are produced if X is not positive.";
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
			// Each element goes to ElementFunctions.Real together with the test x >= 0, Math.Log
			// and Complex.Log; if the real branch is taken for zero, Math.Log gives negative
			// infinity.
			result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, x => x >= 0, Math.Log, Complex.Log));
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
