using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using CppMathLibrary;

namespace Extension
{
	/// <summary>
	/// What the ode classes share: their expression path, the integration from x1 to x2 onto the
	/// output points, and the adaptive stepping with MATLAB's default tolerances.
	/// </summary>
	internal static class OdeSolvers
	{
		public const double RelTol = 1e-3, AbsTol = 1e-6, Threshold = AbsTol / RelTol, Eps = 2.220446049250313e-16;

		/// <summary>dy/dx at x and y.</summary>
		public delegate Vector<double> Rhs(double x, Vector<double> y);

		/// <summary>One step from t of size h: y at t + h, or null where the step fails; h becomes the next size to try.</summary>
		public delegate Vector<double> Step(double t, Vector<double> y, ref double h);

		/// <summary>
		/// init, x1, x2 and intvls are evaluated in the worksheet's store; D stays the call, which
		/// the solver evaluates at every point.
		/// </summary>
		public static bool Expression(IFunction function, Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			TNumber[] values = new TNumber[4];
			for (int i = 0; i < values.Length; i++)
				values[i] = Evaluator.NumericCalculation(args[i], context);
			SolveContext.Init(values[0].ToComplexArray().Length > 1, new Entry(args[4]), ref context);

			TNumber value = null;
			function.NumericEvaluation(root, values, ref value);
			result = value.ToTerms();
			return true;
		}

		/// <summary>
		/// The (intvls+1)-row matrix [x, y'] of the solver's y on the equally spaced points from x1
		/// to x2; false without a SolveContext. A backward span is integrated forward in -x.
		/// </summary>
		public static bool Solve(TNumber[] args, ref TNumber result, Func<Rhs, double[], Vector<double>, Vector<double>[]> solver)
		{
			Entry system = SolveContext.system;
			if (system == null) return false;
			bool isMatrix = SolveContext.isMatrix;
			// The worksheet's own values of the call's argument names, D(x, y), stay as they were.
			Store store = SolveContext.store.Clone();
			string x = system.Terms[0].Text, y = system.Terms[1].Text;
			double x1 = args[1].ToDouble(), x2 = args[2].ToDouble(), dir = x2 < x1 ? -1 : 1;
			int intvls = args[3].ToInt();
			Rhs f = (t, v) =>
			{
				store.AddVariable(x, new TNumber(dir * t));
				store.AddVariable(y, isMatrix ? Matrix<double>.Build.DenseOfColumnVectors(v).ToTNumber() : new TNumber(v[0]));
				TNumber d = Evaluator.NumericCalculation(system.Terms, store);
				return dir * Vector<double>.Build.DenseOfArray(d.ToRealMatrix().ToColumnMajorArray());
			};

			double[] xs = new double[intvls + 1];
			for (int i = 0; i <= intvls; i++)
				xs[i] = dir * (i == intvls ? x2 : x1 + (x2 - x1) * i / intvls);
			Vector<double> y0 = Vector<double>.Build.DenseOfArray(args[0].ToRealMatrix().ToColumnMajorArray());
			Vector<double>[] ys = x1 == x2 ? Enumerable.Repeat(y0, xs.Length).ToArray() : solver(f, xs, y0);

			Matrix<double> m = Matrix<double>.Build.Dense(xs.Length, y0.Count + 1);
			for (int i = 0; i < xs.Length; i++)
			{
				m[i, 0] = dir * xs[i];
				m.SetSubMatrix(i, 1, ys[i].ToRowMatrix());
			}
			result = m.ToTNumber();
			return true;
		}

		/// <summary>MATLAB's error measure: the largest |e| relative to |y|, |ynew| and the threshold.</summary>
		public static double Norm(Vector<double> e, Vector<double> y, Vector<double> ynew)
		{
			double norm = 0;
			for (int i = 0; i < e.Count; i++)
				norm = Math.Max(norm, Math.Abs(e[i]) / Math.Max(Math.Max(Math.Abs(y[i]), Math.Abs(ynew[i])), Threshold));
			return norm;
		}

		/// <summary>A first step of a method whose error goes as h^(1/pow).</summary>
		public static double InitialStep(Vector<double> y0, Vector<double> f0, double pow)
		{
			return 0.8 * Math.Pow(RelTol, pow) / Norm(f0, y0, y0);
		}

		/// <summary>The step control of the one-step methods: true where err passes.</summary>
		public static bool Accept(double err, double pow, double least, ref double h, ref bool failed)
		{
			if (!(err <= RelTol))
			{
				h = failed ? h / 2 : h * Math.Max(least, 0.8 * Math.Pow(RelTol / err, pow));
				failed = true;
				return false;
			}
			if (!failed) h = Math.Min(5 * h, h / (1.25 * Math.Pow(err / RelTol, pow)));
			failed = false;
			return true;
		}

		public static void CheckStep(double t, double h)
		{
			double hmin = 16 * Eps * Math.Abs(t);
			if (!(h > hmin))
				throw new Exception(string.Format("Failure at t={0:e6}.  Unable to meet integration tolerances without reducing the step size below the smallest value allowed ({1:e6}) at time t.", t, hmin));
		}

		/// <summary>
		/// Steps from xs[0] at most a tenth of the span at a time, landing on every point of xs
		/// (a step that falls short of a point by less than a tenth is stretched onto it).
		/// </summary>
		public static Vector<double>[] Integrate(double[] xs, Vector<double> y, double h, Step step)
		{
			Vector<double>[] ys = new Vector<double>[xs.Length];
			ys[0] = y;
			double t = xs[0], hmax = 0.1 * (xs[xs.Length - 1] - xs[0]);
			for (int i = 1; i < xs.Length; )
			{
				h = Math.Min(h, hmax);
				bool land = 1.1 * h >= xs[i] - t;
				double hs = land ? xs[i] - t : h;
				CheckStep(t, hs);
				h = hs;
				Vector<double> ynew = step(t, y, ref h);
				if (ynew == null) continue;
				t = land ? xs[i] : t + hs;
				y = ynew;
				if (land) ys[i++] = y;
			}
			return ys;
		}

		/// <summary>
		/// An embedded Runge-Kutta pair with the first same as last: the rows of a give each stage
		/// from the ones before it, its last row the solution; e gives the error of the stages.
		/// </summary>
		public static Vector<double>[] RungeKutta(Rhs f, double[] xs, Vector<double> y0, double[][] a, double[] e, double pow)
		{
			Vector<double>[] k = new Vector<double>[e.Length];
			k[0] = f(xs[0], y0);
			bool failed = false;
			return Integrate(xs, y0, InitialStep(y0, k[0], pow), (double t, Vector<double> y, ref double h) =>
			{
				Vector<double> ynew = y;
				for (int i = 1; i < k.Length; i++)
				{
					ynew = y;
					for (int j = 0; j < i; j++)
						ynew += h * a[i - 1][j] * k[j];
					k[i] = f(t + h * a[i - 1].Sum(), ynew);
				}
				Vector<double> err = e[0] * k[0];
				for (int j = 1; j < k.Length; j++)
					err += e[j] * k[j];
				if (!Accept(h * Norm(err, y, ynew), pow, 0.1, ref h, ref failed)) return null;
				k[0] = k[k.Length - 1];
				return ynew;
			});
		}

		/// <summary>df/dy by forward differences at (t, y), where f is fy.</summary>
		public static Matrix<double> Jacobian(Rhs f, double t, Vector<double> y, Vector<double> fy)
		{
			Matrix<double> J = Matrix<double>.Build.Dense(y.Count, y.Count);
			for (int j = 0; j < y.Count; j++)
			{
				Vector<double> yd = y.Clone();
				yd[j] += Math.Sqrt(Eps) * Math.Max(Math.Abs(y[j]), Threshold);
				J.SetColumn(j, (f(t, yd) - fy) / (yd[j] - y[j]));
			}
			return J;
		}
	}
}
