/*
 * Provides the modified Bessel function of the second kind to the SMath host. The function
 * identifies itself through Term and TermInfo with the arguments (NU, Z). Symbolic evaluation goes
 * to Evaluation.Expression. Numeric evaluation combines the two arguments element by element and
 * calls SpecialFunctions.BesselK on each pair.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math.Numeric;
using SMath.Math;
using SMath.Math.Format;
using SMath.Controls.FunctionalBlocks;
using SMath.Manager;
using Extension;
using MathNet.Numerics;
namespace CppMathLibrary
{
	public class mwbesselk : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments;
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwbesselk(int childCount)
		{
			this.info = new Term("mwbesselk", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] array = new ArgumentInfo[2];
			array[0] = new ArgumentInfo(ArgumentSections.MustBeAnInteger);
			array[1] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			// Returned for every lang value; no translation takes place.
			string text = "(NU,Z) is the modified Bessel function of the second kind, K_nu(Z).  The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive.";
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, array);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// The imaginary part of NU is discarded by nu.Real; Z is passed intact, and true is
			// returned unconditionally.
			result = Elementwise.Map(args[0], args[1], (nu, z) => SpecialFunctions.BesselK(nu.Real, z));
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
		static mwbesselk()
		{
			// Two entries, order first and then point, matching args[0] and args[1].
			mwbesselk.Arguments = new int[] { 2 };
		}
	}
}
