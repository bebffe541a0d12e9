/*
 * Provides an inverse hyperbolic secant function to the SMath host. Term and TermInfo describe the
 * function. Symbolic evaluation goes through Evaluation.Expression. Numeric evaluation applies the
 * hyperbolic arccosine of the reciprocal to each element of its one argument. Dispose releases
 * nothing, because the class holds no resources.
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
namespace CppMathLibrary
{
	public class mwasech : IFunction, IDisposable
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
		public mwasech(int childCount)
		{
			this.info = new Term("mwasech", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			ArgumentInfo[] array = new ArgumentInfo[1];
			array[0] = new ArgumentInfo(ArgumentSections.CanBeAnyTerm);
			// The text is fixed English whatever lang is passed.
			string text = "inverse hyperbolic secant.";
			return new TermInfo(this.info.Text, this.info.Type, text, FunctionSections.None, true, array);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// Uses asech(z) = acosh(1/z): for z = 0.5, the reciprocal is 2 and acosh(2) ≈ 1.3170.
			result = Elementwise.Map(args[0], z => ElementFunctions.Acosh(ElementFunctions.Reciprocal(z)));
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
		static mwasech()
		{
			// Set once per type before first use; the single entry matches the one ArgumentInfo
			// that GetTermInfo declares.
			mwasech.Arguments = new int[] { 1 };
		}
	}
}
