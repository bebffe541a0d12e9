/*
 * Calls the plug-in as the host does. One Plugin is created on first use, initialized, registered
 * with the Evaluator and then shared by every test. The assembly attribute runs tests one at a
 * time, so calls on that shared plug-in and its log never interleave. Arguments are worksheet
 * expressions, parsed by Worksheet.Parse and evaluated in a fresh or given Store. The log length
 * is noted before each call, so a false return becomes an exception that carries the error logged
 * after that point. Results are compared as complex matrices, with a scalar taken as 1x1.
 */
using System;
using System.IO;
using System.Numerics;
using MatlabCppMathLibrary;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMathStudio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MatlabCppMathLibrary.Tests
{
	/// <summary>Calls the plug-in as the host does, with arguments written as worksheet expressions.</summary>
	public static class Host
	{
		static Plugin plugin;

		public static Plugin Plugin
		{
			get
			{
				if (plugin == null)
				{
					plugin = new Plugin();
					// Initialize runs before the terms are listed and registered, in the same
					// order the host program uses.
					plugin.Initialize();
					Evaluator.Register(plugin, plugin.GetTermsHandled(new SessionProfile()));
				}
				return plugin;
			}
		}

		/// <summary>
		/// A null store gives a new, empty Store, so each argument sees no definitions from earlier
		/// calls.
		/// </summary>
		public static TNumber Value(string expression, Store store = null)
		{
			return Evaluator.NumericCalculation(Worksheet.Parse(expression), store ?? new Store());
		}

		/// <summary>Plugin.NumericEvaluation of name(args); a false return throws the error the plug-in logged.</summary>
		public static TNumber Numeric(string name, params string[] args)
		{
			// All arguments are evaluated before the call, so a bad expression throws here rather
			// than as a plug-in error.
			TNumber[] values = Array.ConvertAll(args, a => Value(a));
			TNumber result = null;
			long logged = LogLength();
			if (!Plugin.NumericEvaluation(new Term(name, TermType.Function, args.Length), values, ref result))
				throw new InvalidOperationException(Program.LoggedError(Plugin.LogFile, logged));
			return result;
		}

		/// <summary>Plugin.ExpressionEvaluation of name(args) in the store; the result terms evaluated there.</summary>
		public static TNumber Expression(Store store, string name, params string[] args)
		{
			// The arguments stay unevaluated terms, as low-level evaluation receives them.
			Term[][] terms = Array.ConvertAll(args, Worksheet.Parse);
			Term[] result = null;
			long logged = LogLength();
			// The store is passed by ref, so the result is evaluated in whatever store the plug-in
			// leaves there.
			if (!Plugin.ExpressionEvaluation(new Term(name, TermType.Function, args.Length), terms, ref store, ref result))
				throw new InvalidOperationException(Program.LoggedError(Plugin.LogFile, logged));
			return Evaluator.NumericCalculation(result, store);
		}

		static long LogLength()
		{
			return File.Exists(Plugin.LogFile) ? new FileInfo(Plugin.LogFile).Length : 0;
		}

		/// <summary>Same shape, and every element within the tolerance, relative to the larger of 1 and the expected element.</summary>
		public static void Equal(string expected, TNumber actual, double tolerance = 1e-4)
		{
			Complex[,] e = Elements(Value(expected)), a = Elements(actual);
			Assert.Equal(e.GetLength(0), a.GetLength(0));
			Assert.Equal(e.GetLength(1), a.GetLength(1));
			for (int r = 0; r < e.GetLength(0); r++)
				for (int c = 0; c < e.GetLength(1); c++)
					if (!(double.IsNaN(e[r, c].Real) && double.IsNaN(a[r, c].Real)))
						Assert.True(Complex.Abs(e[r, c] - a[r, c]) <= tolerance * Math.Max(1, Complex.Abs(e[r, c])),
							string.Format("element ({0}, {1}): expected {2}, actual {3}", r + 1, c + 1, e[r, c], a[r, c]));
		}

		public static Complex[,] Elements(TNumber value)
		{
			TMatrix m = value.obj as TMatrix;
			// A value that is not a matrix is taken as 1x1. A string value fails here, because
			// unboxing it as Complex throws InvalidCastException.
			if (m == null) return new Complex[,] { { (Complex)value.obj } };
			Complex[,] a = new Complex[m.unit.GetLength(0), m.unit.GetLength(1)];
			for (int r = 0; r < a.GetLength(0); r++)
				for (int c = 0; c < a.GetLength(1); c++)
					a[r, c] = (Complex)m.unit[r, c].obj;
			return a;
		}

		/// <summary>The message of the error that name(args) fails with.</summary>
		public static string Error(string name, params string[] args)
		{
			// Only an InvalidOperationException, which is what a false return throws in Numeric,
			// satisfies Assert.Throws. Any other exception fails the test.
			return Assert.Throws<InvalidOperationException>(() => Numeric(name, args)).Message;
		}
	}
}
