/*
 * Registers the one-argument worksheet function mwprimes. The bound N is read as a double and
 * truncated to a long. ArrayFunctions.Primes takes that bound, and ArrayFunctions.Row lays the
 * primes it returns out as a row.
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
	/// Worksheet function mwprimes with a single bound N.
	/// </summary>
	public class mwprimes : IFunction, IDisposable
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
		public mwprimes(int childCount)
		{
			this.info = new Term("mwprimes", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			// Example: N = 10 gives [2 3 5 7]. The bound is inclusive, so N = 7 still lists 7.
			// Since 1 is not prime, N = 1 yields an empty row.
			string description = "(N) is a row vector of the prime numbers less than or equal to N.  A prime number is one that has no factors other than 1 and itself.";
			// The single bound is declared in the MatrixOnly argument section, unlike the Numeric
			// arguments of mwreal and mwnnz.
			return new TermInfo(this.info.Text, this.info.Type, description, FunctionSections.None, true, new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.MatrixOnly)
			});
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// The cast to long truncates toward zero, so N = 10.9 acts as 10 and gives [2 3 5 7].
			// N = -3.5 becomes -3 before Primes sees it.
			result = ArrayFunctions.Row(ArrayFunctions.Primes((long)args[0].ToDouble()));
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
