/*
 * Registers spreadsheet functions for SMath: five ODE solvers and a set of elementwise logical,
 * trigonometric and reducing functions. Every class follows one pattern. The constructor builds a
 * Term holding the function name and argument count. GetTermInfo describes the arguments,
 * ExpressionEvaluation hands the call to a shared helper with the instance itself, and
 * NumericEvaluation computes the value. Every ODE class sends its numeric call to OdeSolvers.Solve
 * with its own step method: either a Runge-Kutta table bound in a lambda, or the Adams, Ndf or
 * Rosenbrock methods below. Adams and Rosenbrock run as callbacks of OdeSolvers.Integrate that
 * return null after shrinking h and return the new state otherwise, while Ndf runs its own loop
 * and fills every output point itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using SMath.Manager;
using SMath.Controls;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
using SMath.Math;
using Extension;
using MathNet.Numerics.Integration;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;
namespace CppMathLibrary
{
    #region >>> List of functions <<<
    #region >>> mwode45
    /// <summary>
    /// Solver function backed by the Dormand-Prince 5(4) table below; all of its numeric work
    /// happens in OdeSolvers.
    /// </summary>
    public class mwode45: IFunction, IDisposable
    {
        /// <summary>
        /// Name, TermType.Function and child count of this call; Info returns it and GetTermInfo
        /// reads its text and type.
        /// </summary>
        private Term info;
        /// <summary>
        /// The only accepted argument count is 5.
        /// </summary>
        public static int[] Arguments = new int[] { 5 };

        public mwode45(int childCount)
        {
            // childCount is kept in the term, but GetTermInfo here lists five arguments whatever
            // it is.
            info = new Term("mwode45", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            // The lang argument is not used, so the description is always this English text.
            string descr = "(init, x1, x2, intvls, D) solve non-stiff differential equations, medium order method.";

            // One entry per argument in call order: init as a two-dimensional list, x1, x2 and
            // intvls as matrices, and D as a list, matrix or expression.
            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Dormand-Prince 5(4): the stages, the last one the solution, and the error of each stage
        static readonly double[][] A = {
            new[] { 1.0 / 5 },
            new[] { 3.0 / 40, 9.0 / 40 },
            new[] { 44.0 / 45, -56.0 / 15, 32.0 / 9 },
            new[] { 19372.0 / 6561, -25360.0 / 2187, 64448.0 / 6561, -212.0 / 729 },
            new[] { 9017.0 / 3168, -355.0 / 33, 46732.0 / 5247, 49.0 / 176, -5103.0 / 18656 },
            new[] { 35.0 / 384, 0, 500.0 / 1113, 125.0 / 192, -2187.0 / 6784, 11.0 / 84 } };
        /// <summary>
        /// E has seven entries against the six rows of A. Its second entry is zero, like the second
        /// weight of the solution row, so the second stage adds nothing to the error.
        /// </summary>
        static readonly double[] E = { 71.0 / 57600, 0, -71.0 / 16695, 71.0 / 1920, -17253.0 / 339200, 22.0 / 525, -1.0 / 40 };

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The lambda fits RungeKutta to the (f, xs, y0) step-method shape that Solve expects
            // by binding this class's A, E and constant.
            return OdeSolvers.Solve(args, ref result, (f, xs, y0) => OdeSolvers.RungeKutta(f, xs, y0, A, E, 1.0 / 5));
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            // Symbolic evaluation goes through the shared OdeSolvers.Expression helper with this
            // instance, the same as in the other four solver classes.
            return OdeSolvers.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// Empty because the class holds no resources; it is virtual, so a derived class can
        /// release its own here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the runtime from running a finalizer for an object that has already been
            // disposed.
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwode23
    /// <summary>
    /// Same shape as mwode45, with five arguments. Only the name, the description text and the method differ.
    /// </summary>
    public class mwode23: IFunction, IDisposable
    {
        /// <summary>
        /// Same role as in mwode45: the name and child count of this call.
        /// </summary>
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode23(int childCount)
        {
            // The term name "mwode23" is the name the function is called by.
            info = new Term("mwode23", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            // Only this text and the name set mwode23 apart from mwode45 in GetTermInfo.
            string descr = "(init, x1, x2, intvls, D) solve non-stiff differential equations, low order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Bogacki-Shampine 3(2): the stages, the last one the solution, and the error of each stage
        static readonly double[][] A = {
            new[] { 1.0 / 2 },
            new[] { 0, 3.0 / 4 },
            new[] { 2.0 / 9, 1.0 / 3, 4.0 / 9 } };
        /// <summary>
        /// Four error weights against three rows in A; the error estimate uses one entry more than
        /// there are rows.
        /// </summary>
        static readonly double[] E = { -5.0 / 72, 1.0 / 12, 1.0 / 9, -1.0 / 8 };

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Same adapter as in mwode45, with the Bogacki-Shampine tables and 1.0 / 3 as the last
            // argument.
            return OdeSolvers.Solve(args, ref result, (f, xs, y0) => OdeSolvers.RungeKutta(f, xs, y0, A, E, 1.0 / 3));
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return OdeSolvers.Expression(this, root, args, ref context, ref result);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwode113
    /// <summary>
    /// Solver function whose step method is the variable-order Adams scheme in this class.
    /// </summary>
    public class mwode113: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode113(int childCount)
        {
            info = new Term("mwode113", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve non-stiff differential equations, variable order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Adams already has the (f, xs, y0) shape, so it is passed directly with no lambda.
            return OdeSolvers.Solve(args, ref result, Adams);
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return OdeSolvers.Expression(this, root, args, ref context, ref result);
        }

        // Variable-order (1-12) Adams-Bashforth-Moulton PECE on the f values of the last points:
        // at order k the predictor takes the last k of them, the corrector also f at the
        // prediction, and the corrector of one order less gives the error estimate.
        static Vector<double>[] Adams(OdeSolvers.Rhs f, double[] xs, Vector<double> y0)
        {
            // Times of accepted points, newest first because each new point goes to index 0; it
            // starts with the initial x.
            List<double> T = new List<double> { xs[0] };
            // f at the times in T, index for index, so T[j] and F[j] always describe the same
            // point.
            List<Vector<double>> F = new List<Vector<double>> { f(xs[0], y0) };
            // k is the current order, starting at 1. fails counts rejections in a row and picks
            // between the two shrink rules.
            int k = 1, fails = 0;
            // The callback receives the current t and y and the step h by reference; changing h
            // sets the next step to try, both after a rejection and after an acceptance.
            return OdeSolvers.Integrate(xs, y0, OdeSolvers.InitialStep(y0, F[0], 0.5), (double t, Vector<double> y, ref double h) =>
            {
                // A ref parameter cannot be captured by the inner lambdas, so the step being tried
                // is copied into hs.
                double hs = h;
                // y + the integral over the step of the polynomial through f at the last m points
                // and, where given, fnew at t + h
                Func<int, Vector<double>, Vector<double>> adams = (m, fnew) =>
                {
                    // Past times in units of the step from t. For T = {1.0, 0.9}, t = 1.0 and hs =
                    // 0.1, s = {0, -1}; uneven past steps simply give non-integer nodes.
                    List<double> s = T.Take(m).Select(tj => (tj - t) / hs).ToList();
                    List<Vector<double>> v = F.Take(m).ToList();
                    // With a value at t + hs the node 1 joins the polynomial, which turns the
                    // predictor into a corrector. With m = 1 this gives s = {0, 1}, both basis
                    // integrals are 1/2, and the trapezoid rule results.
                    if (fnew != null) { s.Add(1); v.Add(fnew); }
                    // Without fnew and with m = 1 the single basis polynomial is 1, so the sum is
                    // y + hs F[0], a forward Euler step.
                    Vector<double> sum = y;
                    // Adds hs times the integral over [0, 1] of each Lagrange basis polynomial,
                    // times its f value.
                    for (int j = 0; j < s.Count; j++)
                        sum += hs * GaussLegendreRule.Integrate(x =>
                        {
                            double l = 1;
                            for (int i = 0; i < s.Count; i++)
                                if (i != j) l *= (x - s[i]) / (s[j] - s[i]);
                            return l;
                        }, 0, 1, 7) * v[j];
                    return sum;
                };
                // Predict with k past points, evaluate f at the prediction, then correct with the
                // same k points plus that new f.
                Vector<double> p = adams(k, null), fp = f(t + hs, p), c = adams(k, fp);
                // ratio(q) compares correctors of order q and q - 1, measured by Norm against y
                // and c. A value of 1 or more means the error is within RelTol, and the value is
                // the factor by which the step could grow. For q = 1, adams(0, fp) uses only node
                // 1, which is backward Euler.
                Func<int, double> ratio = q => Math.Pow(OdeSolvers.RelTol / OdeSolvers.Norm(adams(q, fp) - adams(q - 1, fp), y, c), 1.0 / (q + 1));
                double best = ratio(k);
                // Written as !(best >= 1) so that a NaN estimate is rejected as well.
                if (!(best >= 1))
                {
                    // After the first failure the step shrinks in proportion to the estimate,
                    // never below a tenth: best = 0.5 gives 0.4 hs. Every later failure in a row
                    // halves it.
                    h = fails++ == 0 ? hs * Math.Max(0.1, 0.8 * best) : hs / 2;
                    // From the second failure in a row the order also drops by one, but not below
                    // 1.
                    if (fails > 1) k = Math.Max(1, k - 1);
                    // Rejected: T and F are untouched, so the retry starts from the same history
                    // with the new h.
                    return null;
                }
                // The step is accepted, so the next failure again uses the proportional shrink.
                fails = 0;
                // of the orders k - 1, k and k + 1 the one that allows the longest next step
                int order = k;
                if (k > 1 && ratio(k - 1) > best) { best = ratio(k - 1); order = k - 1; }
                // Order k + 1 needs k + 1 past points, which the T.Count > k test ensures, and the
                // order is capped at 12.
                if (k < 12 && T.Count > k && ratio(k + 1) > best) { best = ratio(k + 1); order = k + 1; }
                k = order;
                // Next step is 0.9 times the chosen factor, kept between half and twice the
                // current step: best = 3 gives 2.7, which is capped to 2 hs.
                h = hs * Math.Min(2, Math.Max(0.5, 0.9 * best));
                T.Insert(0, t + hs);
                // The stored f is taken at the corrected value c, not at the prediction p, so the
                // next steps interpolate the accepted solution.
                F.Insert(0, f(t + hs, c));
                // Keeps 13 entries, enough for ratio(k + 1) at the top order 12.
                if (T.Count > 13) { T.RemoveAt(13); F.RemoveAt(13); }
                return c;
            });
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwode15s
    /// <summary>
    /// Solver function for stiff problems whose step method is Ndf below.
    /// </summary>
    public class mwode15s: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode15s(int childCount)
        {
            info = new Term("mwode15s", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve stiff differential equations and DAEs, variable order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Ndf returns the values at all output points itself, and it is passed to Solve in the
            // same shape as the other step methods.
            return OdeSolvers.Solve(args, ref result, Ndf);
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return OdeSolvers.Expression(this, root, args, ref context, ref result);
        }

        // The NDF's kappa of the orders 1 to 5
        static readonly double[] Kappa = { 0, -0.1850, -1.0 / 9, -0.0823, -0.0415, 0 };

        // Variable-order (1-5) numerical differentiation formulas, solved by simplified Newton
        // iteration, on the backward differences of y at a quasi-constant step; they are
        // interpolated where the step changes and give y at the output points.
        static Vector<double>[] Ndf(OdeSolvers.Rhs f, double[] xs, Vector<double> y)
        {
            // Local copy of the relative tolerance used by every error and convergence test below.
            double rtol = OdeSolvers.RelTol;
            double[] gamma = new double[7];
            // Harmonic sums, with gamma[0] = 0, gamma[1] = 1, gamma[2] = 1.5 and so on, up to the
            // six orders needed.
            for (int j = 1; j < gamma.Length; j++) gamma[j] = gamma[j - 1] + 1.0 / j;
            // Error constant of order q: erconst(1) = -0.185 * 1 + 1/2 = 0.315.
            Func<int, double> erconst = q => Kappa[q] * gamma[q] + 1.0 / (q + 1);
            // i is the next output index to fill, k the current order, and steps the number of
            // accepted steps since the last change of step size.
            int last = xs.Length - 1, i = 1, k = 1, steps = 0;
            // No step may exceed a tenth of the whole span. A rate of -1 means no convergence rate
            // has been measured yet.
            double t = xs[0], hmax = 0.1 * (xs[last] - t), rate = -1;
            Vector<double>[] ys = new Vector<double>[xs.Length];
            ys[0] = y;
            Vector<double> fy = f(t, y);
            Matrix<double> J = OdeSolvers.Jacobian(f, t, y, fy), I = Matrix<double>.Build.DenseIdentity(y.Count);
            // True while J was computed at the current y. It turns false after every accepted
            // step, so a Newton failure first tries a fresh Jacobian before shrinking the step.
            bool current = true;
            double h = Math.Min(hmax, OdeSolvers.InitialStep(y, fy, 0.5));
            // Seven zero vectors the size of y, one slot per backward difference up to order k + 1
            // = 6. The first difference starts as h times the initial slope.
            Vector<double>[] dif = Enumerable.Repeat(fy * 0, 7).ToArray();
            dif[0] = h * fy;
            // W is the LU factorisation of I - h/alpha J; null means it must be rebuilt before the
            // next Newton solve.
            LU<double> W = null;
            // Every change of h goes through here. It rescales the differences to the new spacing,
            // drops W because W depends on h, and restarts the count of steps at one size.
            void Resize(double hn)
            {
                Rescale(dif, k, hn / h);
                h = hn;
                W = null;
                steps = 0;
            }

            // Each pass makes one accepted step and fills every output point it passes.
            while (i <= last)
            {
                double hn = Math.Min(hmax, h);
                // If the rest of the span is at most 10% longer than the step, the step is
                // stretched to reach the end exactly, so no tiny last step remains.
                if (1.1 * hn >= xs[last] - t) hn = xs[last] - t;
                if (hn != h) Resize(hn);
                Vector<double> ynew, d;
                double err;
                // Retries the same step with a new Jacobian, a shorter h or a lower order until
                // the error test passes.
                for (int failures = 0; ; )
                {
                    // CheckStep is called before every attempt, including each retry with a
                    // shorter step.
                    OdeSolvers.CheckStep(t, h);
                    double alpha = (1 - Kappa[k]) * gamma[k];
                    // pred extrapolates y from the differences, and psi collects the history term
                    // of the formula, both summed over the first k differences.
                    Vector<double> pred = y, psi = y * 0;
                    for (int j = 0; j < k; j++)
                    {
                        pred += dif[j];
                        psi += gamma[j + 1] / alpha * dif[j];
                    }
                    if (W == null) W = (I - h / alpha * J).LU();
                    d = psi * 0;
                    ynew = pred;
                    bool converged = false;
                    // A Newton correction below 100 eps times the size of y counts as converged at
                    // once.
                    double old = 0, minnrm = 100 * OdeSolvers.Eps * OdeSolvers.Norm(y, y, y);
                    // At most four simplified Newton iterations, all with the one factorised W.
                    for (int it = 0; it < 4 && !converged; it++)
                    {
                        // Newton correction of d, the total change from the prediction, against
                        // the residual of the formula at the current iterate.
                        Vector<double> del = W.Solve(h / alpha * f(t + h, ynew) - psi - d);
                        double nrm = OdeSolvers.Norm(del, y, ynew);
                        d += del;
                        ynew = pred + d;
                        // The rate needs two correction norms, so it is estimated only from the
                        // second iteration on. Keeping 0.9 of the old rate stops one lucky
                        // iteration from hiding slow convergence.
                        if (it > 0) rate = Math.Max(0.9 * rate, nrm / old);
                        // Converged when the correction is negligible, or when the rate is known,
                        // below 0.9, and predicts that the rest of the iterations would change
                        // ynew by at most 5% of rtol.
                        converged = nrm <= minnrm || rate >= 0 && rate < 0.9 && nrm * rate / (1 - rate) <= 0.05 * rtol;
                        // A rate of 0.9 or more means the iteration is diverging or too slow, so
                        // it stops early.
                        if (it > 0 && rate >= 0.9) break;
                        old = nrm;
                    }
                    if (!converged)
                    {
                        // a fresh Jacobian first, then a shorter step
                        rate = -1;
                        // If J is already fresh, the step shrinks to 0.3 h. Otherwise J is rebuilt
                        // at (t, y) and the same step is tried again.
                        if (current) Resize(0.3 * h);
                        else
                        {
                            J = OdeSolvers.Jacobian(f, t, y, f(t, y));
                            current = true;
                            W = null;
                        }
                        continue;
                    }
                    // The local error is the size of the Newton correction d times the error
                    // constant of the order.
                    err = OdeSolvers.Norm(d, y, ynew) * erconst(k);
                    if (err <= rtol) break;
                    // First failure: the step is scaled by 0.833 (rtol/err)^(1/(k+1)), but not
                    // below a tenth. Every later failure of the same step halves it.
                    double hr = failures++ == 0 ? h * Math.Max(0.1, 0.833 * Math.Pow(rtol / err, 1.0 / (k + 1))) : h / 2;
                    // On a first failure, the order drops if order k - 1 would allow a longer
                    // step, but the step never exceeds the current h.
                    if (failures == 1 && k > 1)
                    {
                        double h1 = h * Math.Max(0.1, 0.769 * Math.Pow(rtol / (OdeSolvers.Norm(dif[k - 1] + d, y, ynew) * erconst(k - 1)), 1.0 / k));
                        if (h1 > hr)
                        {
                            hr = Math.Min(h, h1);
                            k--;
                        }
                    }
                    Resize(hr);
                }

                steps++;
                // After acceptance, d is the new difference of order k, and its difference from
                // the old one gives order k + 1.
                dif[k + 1] = d - dif[k];
                dif[k] = d;
                // Adding each higher difference into the one below brings all of them up to date
                // at the new point.
                for (int j = k - 1; j >= 0; j--) dif[j] += dif[j + 1];
                // The last step lands exactly on xs[last] instead of t + h, so rounding cannot
                // leave the final output unfilled.
                double tnew = h == xs[last] - t ? xs[last] : t + h;
                // Every output point passed by this step is interpolated backwards from tnew: s =
                // (xs[i] - tnew)/h lies in [-1, 0].
                for (; i <= last && xs[i] <= tnew; i++) ys[i] = ynew + Poly(dif, k, (xs[i] - tnew) / h);

                // after k + 1 steps of one size and order, the order of k - 1, k and k + 1 that
                // allows the longest step, where that is longer
                if (steps >= k + 1)
                {
                    // Compare orders k - 1, k and k + 1 using the errors of their differences. The
                    // safety factors 1.3, 1.2 and 1.4 are used only for this choice, and the 0.1
                    // floor caps any growth at ten times.
                    int kopt = k;
                    double hopt = h / Math.Max(0.1, 1.2 * Math.Pow(err / rtol, 1.0 / (k + 1)));
                    if (k > 1)
                    {
                        double h1 = h / Math.Max(0.1, 1.3 * Math.Pow(OdeSolvers.Norm(dif[k - 1], y, ynew) * erconst(k - 1) / rtol, 1.0 / k));
                        if (h1 > hopt) { hopt = h1; kopt = k - 1; }
                    }
                    if (k < 5)
                    {
                        double h1 = h / Math.Max(0.1, 1.4 * Math.Pow(OdeSolvers.Norm(dif[k + 1], y, ynew) * erconst(k + 1) / rtol, 1.0 / (k + 2)));
                        if (h1 > hopt) { hopt = h1; kopt = k + 1; }
                    }
                    // The order and step change only when the best choice is longer than the
                    // current step.
                    if (hopt > h)
                    {
                        k = kopt;
                        Resize(hopt);
                    }
                }
                t = tnew;
                y = ynew;
                // J now belongs to the previous point, so a later Newton failure will first
                // refresh it.
                current = false;
            }
            return ys;
        }

        // y(t + s h) - y(t) on the backward differences of order 1 to k
        static Vector<double> Poly(Vector<double>[] dif, int k, double s)
        {
            // Builds a vector of zeros the size of the differences to sum into.
            Vector<double> p = dif[0] * 0;
            double c = 1;
            for (int j = 1; j <= k; j++)
            {
                // Coefficient of difference j is s(s+1)...(s+j-1)/j!. For s = -1 only the first
                // coefficient is nonzero, so the result is -dif[0], that is y(t-h) - y(t).
                c *= (s + j - 1) / j;
                p += c * dif[j - 1];
            }
            return p;
        }

        // The backward differences of order 1 to k for the step h rho instead of h
        static void Rescale(Vector<double>[] dif, int k, double rho)
        {
            // v[m] is y at m new steps back minus y now, taken from the old differences.
            Vector<double>[] v = new Vector<double>[k + 1];
            for (int m = 0; m <= k; m++) v[m] = Poly(dif, k, -m * rho);
            for (int j = 1; j <= k; j++)
            {
                // Differencing the v values j times gives the backward difference of order j on
                // the new spacing. With rho = 1 the first pass gives y(t) - y(t-h), which is the
                // old dif[0] again.
                for (int m = 0; m <= k - j; m++) v[m] -= v[m + 1];
                dif[j - 1] = v[0];
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwode23s
    /// <summary>
    /// Solver function for stiff problems whose step method is the Rosenbrock scheme below.
    /// </summary>
    public class mwode23s: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode23s(int childCount)
        {
            info = new Term("mwode23s", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve stiff differential equations, low order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Rosenbrock already has the step-method shape Solve expects.
            return OdeSolvers.Solve(args, ref result, Rosenbrock);
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return OdeSolvers.Expression(this, root, args, ref context, ref result);
        }

        // Modified Rosenbrock 2(3) on W = I - h d J, with J and df/dx by finite differences at the
        // start of each step
        static Vector<double>[] Rosenbrock(OdeSolvers.Rhs f, double[] xs, Vector<double> y0)
        {
            // d is the diagonal coefficient of the method and e32 the weight of the third stage.
            double d = 1 / (2 + Math.Sqrt(2)), e32 = 6 + Math.Sqrt(2);
            // f0 is f at the start of the step. T is the time derivative of f, filled together
            // with J.
            Vector<double> f0 = f(xs[0], y0), T = null;
            Matrix<double> J = null;
            // Rejection state kept across calls and passed by reference to Accept.
            bool failed = false;
            return OdeSolvers.Integrate(xs, y0, OdeSolvers.InitialStep(y0, f0, 1.0 / 3), (double t, Vector<double> y, ref double h) =>
            {
                // J and T are computed only when a step starts. A rejected step keeps them and
                // retries with a smaller h.
                if (J == null)
                {
                    J = OdeSolvers.Jacobian(f, t, y, f0);
                    // The time increment is sqrt(eps) times the larger of |t| and h, so it scales
                    // with both the time and the step.
                    double dt = Math.Sqrt(OdeSolvers.Eps) * Math.Max(Math.Abs(t), h);
                    T = (f(t + dt, y) - f0) / dt;
                }
                // W depends on h, so it is factorised again on every attempt, retries included.
                LU<double> W = (Matrix<double>.Build.DenseIdentity(y.Count) - h * d * J).LU();
                Vector<double> k1 = W.Solve(f0 + h * d * T);
                Vector<double> f1 = f(t + h / 2, y + h / 2 * k1);
                // Second stage, taken at the midpoint of the step and corrected by k1.
                Vector<double> k2 = W.Solve(f1 - k1) + k1;
                // The second-order solution; f at it feeds the third stage and becomes the next
                // f0.
                Vector<double> ynew = y + h * k2, f2 = f(t + h, ynew);
                Vector<double> k3 = W.Solve(f2 - e32 * (k2 - f1) - 2 * (k1 - f0) + h * d * T);
                // The error estimate is h/6 times the norm of k1 - 2 k2 + k3. On failure, Accept
                // has already set the new h.
                if (!OdeSolvers.Accept(h / 6 * OdeSolvers.Norm(k1 - 2 * k2 + k3, y, ynew), 1.0 / 3, 0.5, ref h, ref failed))
                    return null;
                // f at the new point is reused as the next f0, which saves one evaluation per
                // step.
                f0 = f2;
                // The next step rebuilds J and T at the new point.
                J = null;
                return ynew;
            });
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwand
    /// <summary>
    /// Two-argument logical and. The description allows one operand to be a scalar while the other
    /// is a matrix; other sizes fail with "Matrix dimensions must agree.".
    /// </summary>
    public class mwand: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 2 };

        public mwand(int childCount)
        {
            info = new Term("mwand", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            // The text says that mismatched dimensions are only allowed when one side is scalar.
            // NumericEvaluation enforces that rule through Elementwise.Map.
            string descr = "A & B is a matrix whose elements are 1's where both A and B have non-zero elements, and 0's where either has a zero element. A and B must have the same dimensions unless one is a scalar.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// Evaluates args in context and returns the value of NumericEvaluation as terms.
        /// </summary>
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // An element is 1 only when both operands are nonzero: [1 0] and [2 3] give [1 0].
            // Elementwise.Map pairs the two arguments.
            result = Elementwise.Map(args[0], args[1], (a, b) => a != 0 && b != 0 ? 1 : 0);
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwnot
    public class mwnot: IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// One argument only.
        /// </summary>
        public static int[] Arguments = new int[] { 1 };

        public mwnot(int childCount)
        {
            info = new Term("mwnot", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "~A is a matrix whose elements are 1's where A has zero elements, and 0's where A has non-zero elements.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// Returns true with the terms of the result of NumericEvaluation in result.
        /// </summary>
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Elements are compared with Complex.Zero, so a complex element with only an imaginary
            // part counts as nonzero: [0 2] gives [1 0].
            result = Elementwise.Map(args[0], z => z == Complex.Zero ? 1 : 0);
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwacos
    /// <summary>
    /// Inverse cosine applied to each element by Elementwise.Map.
    /// </summary>
    public class mwacos: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacos(int childCount)
        {
            info = new Term("mwacos", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse cosine.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // ElementFunctions.Acos is passed as the element function.
            result = Elementwise.Map(args[0], ElementFunctions.Acos);
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwacosh
    public class mwacosh: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacosh(int childCount)
        {
            info = new Term("mwacosh", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse hyperbolic cosine.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // ElementFunctions.Acosh is applied to each element.
            result = Elementwise.Map(args[0], ElementFunctions.Acosh);
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwacot
    public class mwacot: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacot(int childCount)
        {
            info = new Term("mwacot", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse cotangent.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Uses acot(z) = atan(1/z), built from the reciprocal.
            result = Elementwise.Map(args[0], z => ElementFunctions.Atan(ElementFunctions.Reciprocal(z)));
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwacoth
    public class mwacoth: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacoth(int childCount)
        {
            info = new Term("mwacoth", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse hyperbolic cotangent.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Uses acoth(z) = atanh(1/z).
            result = Elementwise.Map(args[0], z => ElementFunctions.Atanh(ElementFunctions.Reciprocal(z)));
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwacsc
    public class mwacsc: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacsc(int childCount)
        {
            info = new Term("mwacsc", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse cosecant.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Uses acsc(z) = asin(1/z).
            result = Elementwise.Map(args[0], z => ElementFunctions.Asin(ElementFunctions.Reciprocal(z)));
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwacsch
    public class mwacsch: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacsch(int childCount)
        {
            info = new Term("mwacsch", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse hyperbolic cosecant.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Uses acsch(z) = asinh(1/z).
            result = Elementwise.Map(args[0], z => ElementFunctions.Asinh(ElementFunctions.Reciprocal(z)));
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwall
    public class mwall: IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Accepts either one argument or two; the second is DIM.
        /// </summary>
        public static int[] Arguments = new int[] { 1, 2 };

        public mwall(int childCount)
        {
            info = new Term("mwall", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            var args = new List<ArgumentInfo>();
            string descr;

            // The description and argument list follow the child count of this call, so any count
            // other than 2 is described as the one-argument form.
            if (info.ChildCount != 2)
            {
                descr = "( A ) test to determine if all elements are nonzero.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }
            else
            {
                descr = "( A, DIM ) test to determine if all elements are nonzero.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Each vector that Reduce passes in gives 1 only if no element is zero. LINQ All is
            // true on an empty sequence, so an empty vector gives 1.
            result = ArrayFunctions.Reduce(args, 1, v => v.All(z => z != Complex.Zero) ? 1 : 0);
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwangle
    public class mwangle: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwangle(int childCount)
        {
            info = new Term("mwangle", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "phase angle.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // For a real x, Atan2(0, x) gives 0 when x is positive and pi when x is negative. A
            // complex value uses its Phase.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, x => Math.Atan2(0, x), c => c.Phase));
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwany
    public class mwany: IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// One or two arguments, as in mwall.
        /// </summary>
        public static int[] Arguments = new int[] { 1, 2 };

        public mwany(int childCount)
        {
            info = new Term("mwany", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            var args = new List<ArgumentInfo>();
            string descr;

            // The same branch on the child count as in mwall chooses the description.
            if (info.ChildCount != 2)
            {
                descr = "( A ) for any nonzeros.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }
            else
            {
                descr = "( A, DIM ) test for any nonzeros.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Each vector gives 1 as soon as one element is nonzero. LINQ Any is false on an empty
            // sequence, so an empty vector gives 0, the opposite of mwall.
            result = ArrayFunctions.Reduce(args, 1, v => v.Any(z => z != Complex.Zero) ? 1 : 0);
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #endregion
}
