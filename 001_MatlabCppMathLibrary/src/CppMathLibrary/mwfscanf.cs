using System;
using System.Collections.Generic;
using SMath.Manager;
using Extension;
using SMath.Math;

namespace CppMathLibrary
{
	/// <summary>
	/// Wraps the "mwfscanf" term for three or four arguments; it exposes NumericEvaluation, not
	/// ExpressionEvaluation.
	/// </summary>
	public class mwfscanf: IFunction, IDisposable // A function
	{
		public virtual Term Info
		{
			get
			{
				return info;
			}
		}

		public mwfscanf(int childCount)
		{
			info = new Term("mwfscanf", TermType.Function, childCount);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public virtual TermInfo GetTermInfo(string lang)
		{
			List<ArgumentInfo> argInf = new List<ArgumentInfo>();
			string description;
			// A count of 4 adds a trailing matrix size argument after the three strings; any other
			// count gets the three-string form.
			if (info.ChildCount == 4)
			{
				description = "( file, permission, format, size ) - read formatted data from file.";
				argInf.Add(new ArgumentInfo(ArgumentSections.String));
				argInf.Add(new ArgumentInfo(ArgumentSections.String));
				argInf.Add(new ArgumentInfo(ArgumentSections.String));
				argInf.Add(new ArgumentInfo(ArgumentSections.Matrix));
			}
			else
			{
				description = "( file, permission, format ) - read formatted data from file.";
				argInf.Add(new ArgumentInfo(ArgumentSections.String));
				argInf.Add(new ArgumentInfo(ArgumentSections.String));
				argInf.Add(new ArgumentInfo(ArgumentSections.String));
			}

			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true,
				argInf.ToArray());
		}

		public virtual bool NumericEvaluation(Term value,
											 SMath.Math.Numeric.TNumber[] args,
											 ref SMath.Math.Numeric.TNumber result)
		{
			return false;
		}

		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		/// <summary>
		/// Manager reads this by reflection and builds one instance per count, so each count needs
		/// a GetTermInfo branch.
		/// </summary>
		public static int[] Arguments = { 3, 4 };

		Term info;
	}
}
