/*
 * Registers the one-argument worksheet function mwreal. It maps each element of its argument to
 * the real part of that complex value.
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
	/// <summary>
	/// Worksheet function mwreal with one argument.
	/// </summary>
	public class mwreal : IFunction, IDisposable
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
		/// <summary>
		/// The term carries the name mwreal and the given childCount, and Info returns this same
		/// Term object on every call.
		/// </summary>
		public mwreal(int childCount)
		{
			this.info = new Term("mwreal", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			// Example: 3 - 4i gives 3. A real input comes back unchanged, and a purely imaginary
			// one gives 0.
			string description = "(X) is the real part of X.";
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
			// The imaginary part is dropped without rounding or checks. NaN or infinite real parts
			// pass through as they are, and each matrix entry is mapped on its own.
			result = Elementwise.Map(args[0], z => z.Real);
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
