// Stand-in for SMath Studio's SDK (namespace SMath.Math.Numeric): a value of the worksheet, which is
// a number (complex allowed), a matrix of numbers or a string.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using SMath.Manager;

namespace SMath.Math.Numeric
{
	public class TNumber
	{
		/// <summary>A boxed Complex, a TMatrix or a string.</summary>
		public object obj;

		public TNumber(Complex value) { obj = value; }

		public TNumber(double value) { obj = new Complex(value, 0); }

		public TNumber(string text) { obj = text; }

		public TNumber(TMatrix matrix) { obj = matrix; }

		public static implicit operator TNumber(TMatrix matrix) { return new TNumber(matrix); }

		/// <summary>The value as terms in reverse Polish notation, as an expression evaluation returns it; a 1x1 matrix as its number.</summary>
		public Term[] ToTerms()
		{
			List<Term> terms = new List<Term>();
			AddTerms(terms);
			return terms.ToArray();
		}

		void AddTerms(List<Term> terms)
		{
			TMatrix m = obj as TMatrix;
			if (obj is string)
				terms.Add(new Term("\"" + obj + "\"", TermType.Operand, 0));
			else if (m != null && m.unit.Length == 1)
				m.unit[0, 0].AddTerms(terms);
			else if (m != null)
			{
				int rows = m.unit.GetLength(0), cols = m.unit.GetLength(1);
				for (int r = 0; r < rows; r++)
					for (int c = 0; c < cols; c++)
						m.unit[r, c].AddTerms(terms);
				terms.Add(new Term(rows.ToString(CultureInfo.InvariantCulture), TermType.Operand, 0));
				terms.Add(new Term(cols.ToString(CultureInfo.InvariantCulture), TermType.Operand, 0));
				terms.Add(new Term("mat", TermType.Function, rows * cols + 2));
			}
			else
			{
				Complex z = (Complex)obj;
				terms.Add(new Term(z.Real.ToString("R", CultureInfo.InvariantCulture), TermType.Operand, 0));
				if (z.Imaginary != 0)
				{
					terms.Add(new Term(z.Imaginary.ToString("R", CultureInfo.InvariantCulture) + "i", TermType.Operand, 0));
					terms.Add(new Term("+", TermType.Operator, 2));
				}
			}
		}
	}

	public class TMatrix
	{
		public TNumber[,] unit;

		public TMatrix(TNumber[,] unit) { this.unit = unit; }
	}
}
