using System;
using SMath.Math.Numeric;
using SMath.Manager;
using Extension;
using SMath.Math;

namespace CppMathLibrary
{
	/// <summary>
	/// Wraps the "mwfprintf" term; unlike most functions here it exposes NumericEvaluation, taking
	/// four arguments: three strings and a matrix.
	/// </summary>
	public class mwfprintf: IFunction, IDisposable // A function
	{
		public virtual SMath.Manager.Term Info
		{
			get
			{
				return info;
			}
		}

		public mwfprintf(int childCount)
		{
			info = new SMath.Manager.Term("mwfprintf", SMath.Manager.TermType.Function, childCount);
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
			ArgumentInfo[] argInfo;
			string description;
			description = "[file, permission, format, data] - write formatted data to file.";
			// The array length and order must match the child count of 4 listed in Arguments.
			argInfo = new ArgumentInfo[4];
			argInfo[0] = new ArgumentInfo(ArgumentSections.String);
			argInfo[1] = new ArgumentInfo(ArgumentSections.String);
			argInfo[2] = new ArgumentInfo(ArgumentSections.String);
			argInfo[3] = new ArgumentInfo(ArgumentSections.Matrix);

			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, argInfo);
		}

		/// <summary>
		/// Manager reads this by reflection and builds a single four-argument instance.
		/// </summary>
		public static int[] Arguments = { 4 };

		public virtual bool NumericEvaluation(Term value,
											 TNumber[] args,
											 ref TNumber result)
		{
			return false;
		}

		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		SMath.Manager.Term info;
	}
}
