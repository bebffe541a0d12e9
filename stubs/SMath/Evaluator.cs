// Stand-in for SMath Studio's numeric evaluation (namespace SMath.Math.Symbolic): evaluates terms in
// reverse Polish notation in a Store, handing calls of the registered plug-ins' terms to them as the
// host does: first ExpressionEvaluation with the unevaluated arguments, then NumericEvaluation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using SMath.Manager;
using SMath.Math.Numeric;

namespace SMath.Math.Symbolic
{
	public static class Evaluator
	{
		static List<KeyValuePair<IPluginHandleEvaluation, TermInfo[]>> plugins = new List<KeyValuePair<IPluginHandleEvaluation, TermInfo[]>>();

		/// <summary>Hands the calls of the given terms to the plug-in.</summary>
		public static void Register(IPluginHandleEvaluation plugin, TermInfo[] terms)
		{
			plugins.Add(new KeyValuePair<IPluginHandleEvaluation, TermInfo[]>(plugin, terms));
		}

		public static TNumber NumericCalculation(Term[] terms, Store store)
		{
			int pos = terms.Length - 1;
			TNumber value = Evaluate(terms, ref pos, store);
			if (pos != -1) throw new ArgumentException("Incomplete expression.");
			return value;
		}

		/// <summary>Splits the arguments of the term ending at pos; on return pos is just before its first term.</summary>
		static Term[][] Arguments(Term[] terms, ref int pos)
		{
			Term root = terms[pos--];
			int count = root.Type == TermType.Operand ? 0 : root.ChildCount;
			Term[][] args = new Term[count][];
			for (int i = count - 1; i >= 0; i--)
			{
				int end = pos;
				Skip(terms, ref pos);
				args[i] = new Term[end - pos];
				Array.Copy(terms, pos + 1, args[i], 0, end - pos);
			}
			return args;
		}

		static void Skip(Term[] terms, ref int pos)
		{
			if (pos < 0) throw new ArgumentException("Incomplete expression.");
			Arguments(terms, ref pos);
		}

		static TNumber Evaluate(Term[] terms, ref int pos, Store store)
		{
			if (pos < 0) throw new ArgumentException("Incomplete expression.");
			Term root = terms[pos];
			Term[][] args = Arguments(terms, ref pos);
			if (root.Type == TermType.Operand) return Operand(root.Text, store);

			foreach (KeyValuePair<IPluginHandleEvaluation, TermInfo[]> plugin in plugins)
				foreach (TermInfo info in plugin.Value)
					if (root.Type == TermType.Function && info.Text == root.Text && info.ArgsCount == args.Length)
						return Call(plugin.Key, root, args, store);

			TNumber[] values = new TNumber[args.Length];
			for (int i = 0; i < args.Length; i++)
				values[i] = NumericCalculation(args[i], store);

			string[] parameters;
			Term[] body;
			if (root.Type == TermType.Function && store.TryGetFunction(root.Text, args.Length, out parameters, out body))
			{
				Store local = store.Clone();
				for (int i = 0; i < parameters.Length; i++)
					local.AddVariable(parameters[i], values[i]);
				return NumericCalculation(body, local);
			}
			return Builtin(root, values);
		}

		static TNumber Call(IPluginHandleEvaluation plugin, Term root, Term[][] args, Store store)
		{
			Term[] result = null;
			IPluginLowLevelEvaluation low = plugin as IPluginLowLevelEvaluation;
			if (low != null && low.ExpressionEvaluation(root, args, ref store, ref result))
				return NumericCalculation(result, store);

			TNumber[] values = new TNumber[args.Length];
			for (int i = 0; i < args.Length; i++)
				values[i] = NumericCalculation(args[i], store);
			TNumber value = null;
			IPluginMathNumericEvaluation numeric = plugin as IPluginMathNumericEvaluation;
			if (numeric != null && numeric.NumericEvaluation(root, values, ref value))
				return value;
			throw new InvalidOperationException(root.Text + " could not be evaluated.");
		}

		static TNumber Operand(string text, Store store)
		{
			TNumber value;
			if (text.StartsWith("\"")) return new TNumber(text.Substring(1, text.Length - 2));
			if (store.TryGetVariable(text, out value)) return value;
			if (text == "i") return new TNumber(Complex.ImaginaryOne);
			bool imaginary = text.EndsWith("i") && !text.EndsWith("Infinity");
			double number;
			if (!double.TryParse(imaginary ? text.Substring(0, text.Length - 1) : text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				throw new ArgumentException(text + " is not defined.");
			return new TNumber(imaginary ? new Complex(0, number) : new Complex(number, 0));
		}

		/// <summary>
		/// Only mat, el, unary minus and the binary operators + - / ^ * are built into this stub,
		/// and any other name, such as sin or sqrt, throws "is not defined", unlike SMath Studio,
		/// which evaluates its own built-in functions. Of these, only * on two matrices is a matrix
		/// product; / and ^ go element by element.
		/// </summary>
		static TNumber Builtin(Term root, TNumber[] values)
		{
			if (root.Type == TermType.Function && root.Text == "mat")
			{
				int rows = (int)Scalar(values[values.Length - 2]).Real, cols = (int)Scalar(values[values.Length - 1]).Real;
				TNumber[,] unit = new TNumber[rows, cols];
				for (int k = 0; k < rows * cols; k++)
					unit[k / cols, k % cols] = new TNumber(Scalar(values[k]));
				return new TMatrix(unit);
			}
			if (root.Type == TermType.Function && root.Text == "el")
			{
				Complex[,] a = Elements(values[0]);
				int r = (int)Scalar(values[1]).Real - 1;
				int c = values.Length == 3 ? (int)Scalar(values[2]).Real - 1 : 0;
				if (values.Length == 2 && a.GetLength(0) == 1) { c = r; r = 0; }
				if (r < 0 || c < 0 || r >= a.GetLength(0) || c >= a.GetLength(1))
					throw new IndexOutOfRangeException("Index exceeds matrix dimensions.");
				return new TNumber(a[r, c]);
			}
			if (root.Type == TermType.Operator && root.Text == "-" && values.Length == 1)
				return Map(values[0], values[0], (x, y) => -x);
			if (root.Type == TermType.Operator && values.Length == 2)
				switch (root.Text)
				{
					case "+": return Map(values[0], values[1], (x, y) => x + y);
					case "-": return Map(values[0], values[1], (x, y) => x - y);
					case "/": return Map(values[0], values[1], (x, y) => x / y);
					case "^": return Map(values[0], values[1], Power);
					case "*": return Product(values[0], values[1]);
				}
			throw new ArgumentException(root.Text + " is not defined.");
		}

		static Complex Power(Complex x, Complex y)
		{
			if (x.Imaginary == 0 && y.Imaginary == 0 && (x.Real >= 0 || System.Math.Floor(y.Real) == y.Real))
				return new Complex(System.Math.Pow(x.Real, y.Real), 0);
			return Complex.Pow(x, y);
		}

		static Complex Scalar(TNumber value)
		{
			Complex[,] a = Elements(value);
			if (a.Length != 1) throw new ArgumentException("A number is expected.");
			return a[0, 0];
		}

		static Complex[,] Elements(TNumber value)
		{
			TMatrix m = value.obj as TMatrix;
			if (value.obj is string) throw new ArgumentException("A number is expected.");
			if (m == null) return new Complex[,] { { (Complex)value.obj } };
			Complex[,] a = new Complex[m.unit.GetLength(0), m.unit.GetLength(1)];
			for (int r = 0; r < a.GetLength(0); r++)
				for (int c = 0; c < a.GetLength(1); c++)
					a[r, c] = Scalar(m.unit[r, c]);
			return a;
		}

		static TNumber Result(Complex[,] a)
		{
			if (a.Length == 1) return new TNumber(a[0, 0]);
			TNumber[,] unit = new TNumber[a.GetLength(0), a.GetLength(1)];
			for (int r = 0; r < a.GetLength(0); r++)
				for (int c = 0; c < a.GetLength(1); c++)
					unit[r, c] = new TNumber(a[r, c]);
			return new TMatrix(unit);
		}

		/// <summary>Element by element, a number standing for every element of the other side.</summary>
		static TNumber Map(TNumber left, TNumber right, Func<Complex, Complex, Complex> f)
		{
			Complex[,] a = Elements(left), b = Elements(right);
			if (a.Length == 1 && b.Length != 1) a = Fill(a[0, 0], b);
			if (b.Length == 1 && a.Length != 1) b = Fill(b[0, 0], a);
			if (a.GetLength(0) != b.GetLength(0) || a.GetLength(1) != b.GetLength(1))
				throw new ArgumentException("Matrix dimensions must agree.");
			Complex[,] c = new Complex[a.GetLength(0), a.GetLength(1)];
			for (int i = 0; i < a.GetLength(0); i++)
				for (int j = 0; j < a.GetLength(1); j++)
					c[i, j] = f(a[i, j], b[i, j]);
			return Result(c);
		}

		static Complex[,] Fill(Complex value, Complex[,] shape)
		{
			Complex[,] a = new Complex[shape.GetLength(0), shape.GetLength(1)];
			for (int i = 0; i < a.GetLength(0); i++)
				for (int j = 0; j < a.GetLength(1); j++)
					a[i, j] = value;
			return a;
		}

		static TNumber Product(TNumber left, TNumber right)
		{
			Complex[,] a = Elements(left), b = Elements(right);
			if (a.Length == 1 || b.Length == 1) return Map(left, right, (x, y) => x * y);
			if (a.GetLength(1) != b.GetLength(0)) throw new ArgumentException("Inner matrix dimensions must agree.");
			Complex[,] c = new Complex[a.GetLength(0), b.GetLength(1)];
			for (int i = 0; i < a.GetLength(0); i++)
				for (int j = 0; j < b.GetLength(1); j++)
					for (int k = 0; k < a.GetLength(1); k++)
						c[i, j] += a[i, k] * b[k, j];
			return Result(c);
		}
	}
}
