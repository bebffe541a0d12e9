/*
 * Registers the one-argument worksheet function mwnextpow2. A vector input gives the exponent for
 * its length. A scalar or other matrix gives the exponent for the magnitude of each element.
 * NextPow2 computes the exponent on both paths.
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
	/// <summary>
	/// Worksheet function mwnextpow2 with one argument.
	/// </summary>
	public class mwnextpow2 : IFunction, IDisposable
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
		public mwnextpow2(int childCount)
		{
			this.info = new Term("mwnextpow2", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			// Example: N = 100 gives 7, since 2^6 = 64 < 100 <= 128 = 2^7. N = 64 gives 6, and N =
			// -100 gives 7 because abs is taken first. A vector of length 100 also gives 7.
			string description = "(N) returns the first P such that 2^P >= abs(N). It is often useful for finding the nearest power of two sequence length for FFT operations. NEXTPOW2(X), if X is a vector, is the same as NEXTPOW2(LENGTH(X)).";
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
			Complex[,] n = args[0].ToComplexArray();
			// A 1-by-1 input fails the length test and takes the element path, so a scalar 100
			// gives 7 rather than NextPow2 of its length 1, which is 0. A 2-by-3 matrix also maps
			// element by element.
			if (n.Length > 1 && (n.GetLength(0) == 1 || n.GetLength(1) == 1))
				result = NextPow2(n.Length).ToTNumber();
			else
				result = Elementwise.Map(args[0], z => NextPow2(Complex.Abs(z)));
			return true;
		}

		// The first P with 2^P >= a; 0 for 0, Inf for Inf.
		static double NextPow2(double a)
		{
			// NaN also comes back unchanged, and none of these values reaches Math.Log.
			if (a == 0 || double.IsInfinity(a) || double.IsNaN(a)) return a;
			// If Math.Log(a, 2) lands just above or below an exact power, the ceiling can be one
			// off. The two checks then move p to the smallest value with 2^p >= a. For a = 8, a
			// quotient of 3.0000000000000004 would ceil to 4, and 2^3 >= 8 brings it back to 3.
			// For a = 0.3 the result is -1.
			double p = Math.Ceiling(Math.Log(a, 2));
			if (Math.Pow(2, p - 1) >= a) p--;
			else if (Math.Pow(2, p) < a) p++;
			return p;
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
