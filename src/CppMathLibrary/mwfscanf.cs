/*
 * mwfscanf reads a text file with a scanf-style format and returns the values read as a
 * column-major matrix, shaped by an optional size argument. NumericEvaluation reads the whole
 * file, works out the row count and the value limit from the size argument, calls Scan and fills
 * the matrix. Scan repeats the format over the text. For each conversion, Number picks the regular
 * expression that matches the text, and Value turns the matched text into a double.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text.RegularExpressions;
using SMath.Manager;
using Extension;
using SMath.Math;

namespace CppMathLibrary
{
	/// <summary>
	/// Wraps the "mwfscanf" term for three or four arguments.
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
			string text;
			using (FileStream stream = FormattedFiles.Open(args[0].ToStr(), args[1].ToStr()))
				text = stream.CanRead ? new StreamReader(stream).ReadToEnd() : "";
			// size: N reads at most N values into a column, [M, N] fills M rows (N may be Inf).
			int rows = 0;
			double columns = double.PositiveInfinity, limit = double.PositiveInfinity;
			if (args.Length == 4)
			{
				Complex[,] size = args[3].ToComplexArray();
				// A scalar N only limits the count, and rows stays 0, so the result is a single
				// column.
				if (size.Length == 1)
					limit = size[0, 0].Real;
				else
				{
					rows = (int)size[0, 0].Real;
					// The second element is taken in column-major order, so [M, N] works whether
					// it is written as a row or as a column. An infinite N makes the limit
					// infinite as well.
					columns = size[1 % size.GetLength(0), 1 / size.GetLength(0)].Real;
					limit = rows * columns;
				}
			}
			List<double> values = Scan(FormattedFiles.Unescape(args[2].ToStr()), text, limit);
			// With nothing read the result is 0×0; otherwise there are M rows if a size was given,
			// or else one row per value in a single column.
			int m = values.Count == 0 ? 0 : rows > 0 ? rows : values.Count;
			// Without a fixed column count, the count is rounded up: size [2, Inf] with 5 values
			// gives 2×3, and the last cell stays 0.
			int n = m == 0 ? 0 : double.IsInfinity(columns) ? (values.Count + m - 1) / m : (int)columns;
			Complex[,] a = new Complex[m, n];
			for (int k = 0; k < values.Count; k++)
				a[k % m, k / m] = values[k];
			result = a.ToTNumber();
			return true;
		}

		/// <summary>
		/// The values read with the format, reused until the text is used up, a pass reads nothing,
		/// the limit is reached or the text does not match.
		/// </summary>
		static List<double> Scan(string format, string text, double limit)
		{
			List<double> values = new List<double>();
			int pos = 0, begin = -1;
			// begin marks where a pass started. A pass that does not advance pos ends the loop, so
			// a format that reads nothing cannot repeat forever.
			while (pos > begin && values.Count < limit)
			{
				begin = pos;
				for (int k = 0; k < format.Length; k++)
				{
					// Whitespace in the format skips any amount of whitespace in the text,
					// including none.
					if (char.IsWhiteSpace(format[k]))
					{
						while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
						continue;
					}
					if (format[k] != '%' || (k + 1 < format.Length && format[k + 1] == '%'))
					{
						if (format[k] == '%')
							k++;
						// A plain character, or '%' for "%%", must match exactly; a mismatch or
						// the end of the text returns the values read so far.
						if (pos == text.Length || text[pos] != format[k])
							return values;
						pos++;
						continue;
					}
					// %[width][l|h|L]conversion, after any whitespace of the text.
					int width = 0;
					k++;
					while (k < format.Length && char.IsDigit(format[k])) width = width * 10 + format[k++] - '0';
					while (k < format.Length && "lhL".IndexOf(format[k]) >= 0) k++;
					while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
					// A width limits the region the conversion may read; without one, it may read
					// to the end of the text.
					int end = width > 0 ? Math.Min(pos + width, text.Length) : text.Length;
					if (k < format.Length && format[k] == 's')
					{
						int start = pos;
						// %s stores each character code as a value, so "ab" gives 97 and 98. It
						// stops at whitespace, at the width or at the limit.
						while (pos < end && !char.IsWhiteSpace(text[pos]) && values.Count < limit)
							values.Add(text[pos++]);
						if (pos == start)
							return values;
					}
					else
					{
						Regex pattern = k < format.Length ? Number(format[k]) : null;
						// The regular expressions start with '^'. With this overload the anchor
						// matches at pos, so a number must begin right there. An unknown
						// conversion, or a format that ends after '%', yields no pattern and stops
						// the scan.
						Match number = pattern == null ? Match.Empty : pattern.Match(text, pos, end - pos);
						if (!number.Success)
							return values;
						pos += number.Length;
						// format[k] is valid here because a non-null pattern implies k <
						// format.Length.
						values.Add(Value(number.Value, format[k]));
					}
					// The limit is also checked after each conversion, so the scan stops mid-pass
					// as soon as the limit is met.
					if (values.Count >= limit)
						return values;
				}
			}
			return values;
		}

		/// <summary>What a numeric conversion reads at the start of the text: %d %u, %i (also 0x hexadecimal and 0 octal), %f %e %g.</summary>
		static Regex Number(char conversion)
		{
			switch (conversion)
			{
				case 'd': case 'u': return integer;
				// %i accepts "0x1F" as 31 and "017" as octal 15; other digits are read as decimal.
				case 'i': return based;
				case 'f': case 'e': case 'E': case 'g': case 'G': return real;
				default: return null;
			}
		}

		static readonly Regex integer = new Regex(@"^[+-]?\d+"), based = new Regex(@"^[+-]?(0[xX][0-9a-fA-F]+|0[0-7]*|\d+)"),
			real = new Regex(@"^[+-]?((\d+\.?\d*|\.\d+)([eE][+-]?\d+)?|[iI][nN][fF]|[nN][aA][nN])");

		static double Value(string number, char conversion)
		{
			// The sign is removed before conversion and applied again at the end, so "-inf" gives
			// negative infinity and "-0x10" gives -16.
			string digits = number.TrimStart('+', '-');
			double a;
			if (digits.ToLower() == "inf")
				a = double.PositiveInfinity;
			else if (digits.ToLower() == "nan")
				a = double.NaN;
			else if (conversion == 'i' && digits.Length > 1 && digits[0] == '0')
				a = digits[1] == 'x' || digits[1] == 'X' ? Convert.ToInt64(digits.Substring(2), 16) : Convert.ToInt64(digits, 8);
			else
				a = double.Parse(digits, CultureInfo.InvariantCulture);
			return number.StartsWith("-") ? -a : a;
		}

		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		public static int[] Arguments = { 3, 4 };

		Term info;
	}
}
