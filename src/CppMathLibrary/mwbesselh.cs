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
	/// <summary>
	/// Provides Hankel functions of the first and second kind to the SMath host. Term and TermInfo
	/// describe a three-argument signature (NU, K, Z). Symbolic evaluation is delegated to
	/// Evaluation.Expression. Numeric evaluation maps over the three arguments together and picks
	/// SpecialFunctions.HankelH1 or HankelH2 for each element.
	/// </summary>
	public class mwbesselh : IFunction, IDisposable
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
		public mwbesselh(int childCount)
		{
			this.info = new Term("mwbesselh", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] array = new ArgumentInfo[3];
			array[0] = new ArgumentInfo(ArgumentSections.MustBeAnInteger);
			array[1] = new ArgumentInfo(ArgumentSections.MustBeAnInteger);
			array[2] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			// The lang parameter is ignored; this English text is returned for every language.
			string text = "(NU,K,Z), for K = 1 or 2, computes the Hankel function H1_nu(Z) or H2_nu(Z) for each element of the complex array Z.";
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, array);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		/// <summary>
		/// Any K other than exactly 2 selects H1, including 0, 1 and 3. Only the real part of NU is
		/// used, while Z is passed to MathNet whole, so complex Z is kept.
		/// </summary>
		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// H1 = J + iY for K = 1, H2 = J - iY for K = 2.
			result = Elementwise.Map(args[0], args[1], args[2], (nu, k, z) => k.Real == 2 ? SpecialFunctions.HankelH2(nu.Real, z) : SpecialFunctions.HankelH1(nu.Real, z));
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
		static mwbesselh()
		{
			// Three entries, matching NU, K and Z in the order they are read.
			mwbesselh.Arguments = new int[] { 3 };
		}
	}
}
