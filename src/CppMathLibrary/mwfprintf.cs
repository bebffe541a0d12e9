/*
 * mwfprintf writes the real parts of a matrix, taken column by column, through a printf-style
 * format into a file, and returns the number of bytes written. NumericEvaluation flattens the
 * data, unescapes the format, renders the text with Print, opens the file through
 * FormattedFiles.Open with the permission string, and writes UTF-8. Print walks the format,
 * reusing it until the values run out. Digits reads width and precision, Field renders one
 * conversion, and Exponential builds e-notation bodies for Field.
 */
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;
using SMath.Math.Numeric;
using SMath.Manager;
using Extension;
using SMath.Math;

namespace CppMathLibrary
{
	/// <summary>
	/// Wraps the "mwfprintf" term, taking four arguments: three strings and a matrix.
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
			argInfo = new ArgumentInfo[4];
			argInfo[0] = new ArgumentInfo(ArgumentSections.String);
			argInfo[1] = new ArgumentInfo(ArgumentSections.String);
			argInfo[2] = new ArgumentInfo(ArgumentSections.String);
			argInfo[3] = new ArgumentInfo(ArgumentSections.Matrix);

			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, argInfo);
		}

		public static int[] Arguments = { 4 };

		public virtual bool NumericEvaluation(Term value,
											 TNumber[] args,
											 ref TNumber result)
		{
			Complex[,] data = args[3].ToComplexArray();
			double[] values = new double[data.Length];
			for (int k = 0; k < values.Length; k++)
				values[k] = data[k % data.GetLength(0), k / data.GetLength(0)].Real;
			// UTF8Encoding(false) writes no byte order mark, so appending never puts one in the
			// middle of a file.
			byte[] bytes = new UTF8Encoding(false).GetBytes(Print(FormattedFiles.Unescape(args[2].ToStr()), values));
			using (FileStream stream = FormattedFiles.Open(args[0].ToStr(), args[1].ToStr()))
			{
				// A permission starting with "a" moves to the end before writing, so the text is
				// added after the existing content instead of overwriting from position 0.
				if (args[1].ToStr().StartsWith("a"))
					stream.Seek(0, SeekOrigin.End);
				stream.Write(bytes, 0, bytes.Length);
			}
			// The count is in bytes, not characters, so "é" counts as 2.
			result = ((double)bytes.Length).ToTNumber();
			return true;
		}

		/// <summary>
		/// The values (real parts, column order) through the format, reused until they are used up;
		/// the text stops at the first conversion left without a value.
		/// </summary>
		static string Print(string format, double[] values)
		{
			StringBuilder text = new StringBuilder();
			// next indexes the next value and carries over from one pass of the format to the
			// next.
			int next = 0;
			bool converted;
			// The whole format repeats while a pass used a value and values remain. A format with
			// no conversion is therefore written exactly once, and "%d," with values 1, 2, 3 gives
			// "1,2,3,".
			do
			{
				converted = false;
				for (int k = 0; k < format.Length; k++)
				{
					// Plain characters are copied as they are; for "%%" one '%' is written and k
					// skips the second.
					if (format[k] != '%' || (k + 1 < format.Length && format[k + 1] == '%'))
					{
						text.Append(format[k]);
						if (format[k] == '%')
							k++;
						continue;
					}
					// %[flags][width][.precision][l|h]conversion; anything else stays as written.
					int start = ++k, precision = -1;
					while (k < format.Length && "-+ 0#".IndexOf(format[k]) >= 0) k++;
					string flags = format.Substring(start, k - start);
					int width = Digits(format, ref k);
					if (k < format.Length && format[k] == '.')
					{
						k++;
						precision = Digits(format, ref k);
					}
					while (k < format.Length && (format[k] == 'l' || format[k] == 'h')) k++;
					// For an unknown conversion such as "%q", a '%' is written and k is set so
					// that the loop resumes right after it, which copies "q" as plain text.
					if (k >= format.Length || "diuoxXfeEgGcs".IndexOf(format[k]) < 0)
					{
						text.Append('%');
						k = start - 1;
						continue;
					}
					// Output stops at the first conversion that has no value left. "%d and %d\n"
					// with 1, 2, 3 gives "1 and 2\n3 and ", and with no values only the text
					// before the first conversion is written.
					if (next == values.Length)
						return text.ToString();
					text.Append(Field(flags, width, precision, format[k], values[next++]));
					converted = true;
				}
			} while (converted && next < values.Length);
			return text.ToString();
		}

		/// <summary>
		/// Reads consecutive decimal digits and advances k past them; it returns 0 when there are
		/// none, so a missing width means no padding.
		/// </summary>
		static int Digits(string format, ref int k)
		{
			int n = 0;
			while (k < format.Length && char.IsDigit(format[k])) n = n * 10 + format[k++] - '0';
			return n;
		}

		/// <summary>
		/// One conversion as C writes it, with MATLAB's changes: Inf and NaN as words, %e for a value
		/// that an integer or character conversion cannot show, two exponent digits at least.
		/// </summary>
		static string Field(string flags, int width, int precision, char conversion, double x)
		{
			CultureInfo invariant = CultureInfo.InvariantCulture;
			double a = Math.Abs(x);
			bool finite = !double.IsNaN(x) && !double.IsInfinity(x);
			// Integer and character conversions fall back to 'e' for non-integers, and o, x, X, c
			// and s also do so for negatives. For example, %d of 2.5 gives "2.500000e+00". NaN
			// fails the Floor test too, but then prints as "NaN".
			if ("diuoxXcs".IndexOf(conversion) >= 0 && (x != Math.Floor(x) || (x < 0 && "diu".IndexOf(conversion) < 0)))
				conversion = 'e';
			// Negatives get "-"; c and s never get a sign; otherwise a '+' flag takes precedence
			// over a ' ' flag.
			string sign = x < 0 ? "-" : "cs".IndexOf(conversion) >= 0 ? "" : flags.Contains("+") ? "+" : flags.Contains(" ") ? " " : "";
			string prefix = "", body;
			int p = precision < 0 ? 6 : precision;
			if (!finite)
				body = double.IsNaN(x) ? "NaN" : "Inf";
			else if (conversion == 'c' || conversion == 's')
				body = ((char)a).ToString();
			else if ("diuoxX".IndexOf(conversion) >= 0)
			{
				// The magnitude is formatted and the sign is added separately, so %d of -3 gives
				// "-" followed by "3".
				body = conversion == 'o' ? Convert.ToString((long)a, 8) : conversion == 'x' ? Convert.ToString((long)a, 16)
					: conversion == 'X' ? Convert.ToString((long)a, 16).ToUpper() : a.ToString("F0", invariant);
				// For integer conversions the precision is a minimum digit count, so %.3d of 7
				// gives "007".
				if (precision >= 0)
					body = body.PadLeft(precision, '0');
				// '#' adds "0" for octal and "0x" or "0X" for hexadecimal, but never for zero.
				if (flags.Contains("#") && a != 0 && "oxX".IndexOf(conversion) >= 0)
					prefix = conversion == 'o' ? "0" : "0" + conversion;
			}
			else if (conversion == 'f')
				body = a.ToString("F" + p, invariant);
			else if (conversion == 'e' || conversion == 'E')
				body = Exponential(a, p, conversion);
			else
			{
				// %g: %e below 1e-4 or from 10^precision on, %f between; trailing zeros dropped without '#'.
				p = Math.Max(p, 1);
				// The exponent is read from the rounded e-form. For %g of 1234.5 with p = 6, the
				// e-form is "1.23450e+03", the exponent 3 is below 6, so the fixed form "1234.50"
				// is used and trimmed to "1234.5".
				body = Exponential(a, p - 1, conversion == 'G' ? 'E' : 'e');
				int exponent = int.Parse(body.Substring(body.IndexOfAny(new char[] { 'e', 'E' }) + 1), invariant);
				if (exponent >= -4 && exponent < p)
					body = a.ToString("F" + (p - 1 - exponent), invariant);
				int end = body.IndexOfAny(new char[] { 'e', 'E' });
				if (end < 0)
					end = body.Length;
				// Only the part before any exponent is trimmed, so "1.00000e-05" becomes "1e-05".
				if (!flags.Contains("#") && body.Substring(0, end).Contains("."))
					body = body.Substring(0, end).TrimEnd('0').TrimEnd('.') + body.Substring(end);
			}
			string head = sign + prefix;
			// Zeros go between the sign or prefix and the digits, so %05d of -42 gives "-0042".
			// Inf, NaN and characters are padded with spaces instead.
			if (flags.Contains("0") && !flags.Contains("-") && finite && "cs".IndexOf(conversion) < 0 && width > head.Length)
				body = body.PadLeft(width - head.Length, '0');
			// The '-' flag pads on the right; otherwise spaces pad on the left up to the width.
			return flags.Contains("-") ? (head + body).PadRight(width) : (head + body).PadLeft(width);
		}

		/// <summary>a (not negative) as d.ddde+XX with the given digits after the point.</summary>
		static string Exponential(double a, int precision, char letter)
		{
			// The .NET custom format "0.00e+00" always shows the exponent sign and at least two
			// exponent digits, so 12345 with precision 2 gives "1.23e+04".
			string digits = precision > 0 ? "0." + new string('0', precision) : "0";
			return a.ToString(digits + letter + "+00", CultureInfo.InvariantCulture);
		}

		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}

		SMath.Manager.Term info;
	}
}
