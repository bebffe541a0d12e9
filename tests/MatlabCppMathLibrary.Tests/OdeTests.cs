/*
 * Runs each ODE solver on a function defined in a worksheet and compares its table of points with
 * exact solutions, within a tolerance set per case. A second test clears a static field of the
 * library's SolveContext type through reflection and expects mwode45's NumericEvaluation to return
 * false.
 */
using System;
using System.Linq;
using System.Reflection;
using SMath.Manager;
using SMath.Math.Numeric;
using SMathStudio;
using Xunit;

namespace MatlabCppMathLibrary.Tests
{
	public class OdeTests
	{
		// y' = -y, y(0) = 1: exp(-x)
		const string Decay = "[0, 1; 0.25, 0.778801; 0.5, 0.606531; 0.75, 0.472367; 1, 0.367879]";
		// u'' = -u, u(0) = 0, u'(0) = 1: [sin(t), cos(t)]
		const string Oscillator = "[0, 0, 1; 1.570796325, 1, 0; 3.14159265, 0, -1]";
		// stiff, y(0) = 1: x^2 + exp(-1000 x)
		const string Stiff = "[0, 1; 0.25, 0.0625; 0.5, 0.25; 0.75, 0.5625; 1, 1]";

		/// <summary>
		/// Each case starts at 0 and splits the span to x2 into intvls steps, so intvls 4 over [0,
		/// 1] gives the five rows of Decay. An x2 of -1 integrates backward, and only the two stiff
		/// solvers get the stiff equation.
		/// </summary>
		[Theory]
		[InlineData("mwode45", "D(x, y) := -y", "1", "1", "4", Decay, 1e-4)]
		[InlineData("mwode23", "D(x, y) := -y", "1", "1", "4", Decay, 1e-4)]
		[InlineData("mwode113", "D(x, y) := -y", "1", "1", "4", Decay, 1e-4)]
		[InlineData("mwode15s", "D(x, y) := -y", "1", "1", "4", Decay, 1e-3)]
		[InlineData("mwode23s", "D(x, y) := -y", "1", "1", "4", Decay, 1e-3)]
		[InlineData("mwode45", "D(x, y) := -y", "1", "-1", "1", "[0, 1; -1, 2.718282]", 1e-4)]
		[InlineData("mwode45", "F(t, u) := [u[2]; -u[1]]", "[0; 1]", "3.14159265", "2", Oscillator, 1e-4)]
		[InlineData("mwode23", "F(t, u) := [u[2]; -u[1]]", "[0; 1]", "3.14159265", "2", Oscillator, 5e-3)]
		[InlineData("mwode113", "F(t, u) := [u[2]; -u[1]]", "[0; 1]", "3.14159265", "2", Oscillator, 1e-4)]
		[InlineData("mwode15s", "F(t, u) := [u[2]; -u[1]]", "[0; 1]", "3.14159265", "2", Oscillator, 5e-3)]
		[InlineData("mwode23s", "F(t, u) := [u[2]; -u[1]]", "[0; 1]", "3.14159265", "2", Oscillator, 5e-3)]
		[InlineData("mwode15s", "S(x, y) := -1000*(y - x^2) + 2*x", "1", "1", "4", Stiff, 1e-3)]
		[InlineData("mwode23s", "S(x, y) := -1000*(y - x^2) + 2*x", "1", "1", "4", Stiff, 1e-3)]
		public void SolvesOnTheWorksheetFunction(string name, string definition, string init, string x2, string intvls, string expected, double tolerance)
		{
			Worksheet worksheet = new Worksheet();
			worksheet.Run(definition);
			// x is bound before the solve so that the final check can show the solver leaves the
			// worksheet's own x at 5.
			worksheet.Run("x := 5");
			// Takes the head of the definition, such as "D(x, y)", to pass as the function
			// argument of the solver call.
			string call = definition.Substring(0, definition.IndexOf(" :="));
			Host.Equal(expected, Host.Expression(worksheet.Store, name, init, "0", x2, intvls, call), tolerance);
			Host.Equal("5", worksheet.Evaluate("x"));
		}

		[Fact]
		public void NumericEvaluationWithoutSolveContextFails()
		{
			Assert.NotNull(Host.Plugin);
			Assembly library = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetType("CppMathLibrary.SolveContext") != null);
			// SetValue with a null target reaches a static field, so the null applies to every
			// user of that type.
			library.GetType("CppMathLibrary.SolveContext").GetField("system").SetValue(null, null);
			// Builds the solver for 5 arguments and calls NumericEvaluation directly with five
			// numbers, bypassing the worksheet.
			object ode45 = Activator.CreateInstance(library.GetType("CppMathLibrary.mwode45"), 5);
			TNumber[] args = Array.ConvertAll(new[] { "1", "0", "1", "4", "0" }, a => Host.Value(a));
			object[] call = { new Term("mwode45", TermType.Function, 5), args, null };
			Assert.False((bool)ode45.GetType().GetMethod("NumericEvaluation").Invoke(ode45, call));
		}
	}
}
