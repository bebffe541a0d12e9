/*
 * Collects the nonzero elements of a numeric value into a single column. NumericEvaluation
 * converts the argument to a matrix, filters its enumerated elements and rebuilds a matrix with
 * one single-element row per kept value. The other members register one argument and expose the
 * Term made in the constructor.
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
	public class mwnonzeros : IFunction, IDisposable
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
		public mwnonzeros(int childCount)
		{
			this.info = new Term("mwnonzeros", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			string description = "(S) is a full column vector of the nonzero elements of S.";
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
			// Enumerate goes in column order.
			result = MatrixFunctions.FromRows(args[0].ToMatrix().Enumerate().Where(z => z != 0).Select(z => new Complex[] { z }).ToList());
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
