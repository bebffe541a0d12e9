/*
 * Builds a matrix filled with ones from one or two size arguments. Arguments allows either count,
 * and GetTermInfo marks every size argument MatrixOnly and picks the N-by-N or N-by-M description
 * from ChildCount. NumericEvaluation hands the sizes to ArrayFunctions.Filled.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Extension;
namespace CppMathLibrary
{
	public class mwones : IFunction, IDisposable
	{
		private Term info;
		public static int[] Arguments = new int[]
		{
			1,
			2
		};
		public virtual Term Info
		{
			get
			{
				return this.info;
			}
		}
		public mwones(int childCount)
		{
			this.info = new Term("mwones", TermType.Function, childCount);
		}
		public virtual TermInfo GetTermInfo(string lang)
		{
			List<ArgumentInfo> list = new List<ArgumentInfo>();
			string description;
			// Two children give separate row and column counts; any other count describes the
			// square form.
			if (this.info.ChildCount == 2)
			{
				description = "(N,M) is an N-by-M matrix of ones.";
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
			}
			else
			{
				description = "(N) is an N-by-N matrix of ones.";
				list.Add(new ArgumentInfo(ArgumentSections.MatrixOnly));
			}
			return new TermInfo(this.info.Text, this.info.Type, description, FunctionSections.None, true, list.ToArray());
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			// The lambda ignores the row and column it receives and returns 1 for every cell, so
			// the result depends only on the sizes in args.
			result = ArrayFunctions.Filled(args, (r, c) => 1);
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
