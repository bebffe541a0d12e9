/*
 * Each class here exposes one numeric function to the SMath host: its name, its allowed argument
 * counts, a description and argument sections chosen by the child count, and a numeric evaluator.
 * ExpressionEvaluation hands the call to Evaluation.Expression, and NumericEvaluation does the
 * arithmetic on TNumber arguments and writes the value to result. Element-by-element functions go
 * through Elementwise.Map with ElementFunctions helpers. Column reductions go through
 * ArrayFunctions.Reduce, and matrix-shaped work goes through MatrixFunctions or plain loops over
 * Complex[,] arrays. The classes share no state with one another; each holds only the Term built
 * in its constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
using MathNet.Numerics;

namespace CppMathLibrary
{
    using Extension;

    /// <summary>
    /// Rotates a matrix by 90 degrees counterclockwise, or by a multiple of 90 degrees when a
    /// second argument gives the count.
    /// </summary>
    public class mwrot90 : IFunction, IDisposable
    {
        /// <summary>
        /// Built once in the constructor; GetTermInfo reads its ChildCount to decide which
        /// signature to describe.
        /// </summary>
        private Term info;
        /// <summary>
        /// Function usable with 1,2 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1, 2};
        /// <summary>
        /// Returns the term made in the constructor, so its name, type and child count stay fixed
        /// for the instance's lifetime.
        /// </summary>
        public virtual Term Info
        {
            get { return info; }
        }
        /// <summary>
        /// The child count passed here becomes the term's ChildCount, which selects the one- or
        /// two-argument description in GetTermInfo.
        /// </summary>
        public mwrot90(int childCount)
        {
            info = new Term("mwrot90", TermType.Function, childCount);
        }
        /// <summary>
        /// The lang parameter is not read; the description is the same in every language.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string descr;
            // Any child count other than 2, not only 1, falls into the single-argument
            // description.
            if (info.ChildCount != 2) {
                descr = "(A) is the 90 degree counterclockwise rotation of matrix A.";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
            }
            else {
                descr = "(A,K) is the K*90 degree rotation of A, K = +-1,+-2,...";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
                // The turn count is the second argument and uses the Short section, unlike the
                // matrix, which is ReadOnly.
                args.Add(new ArgumentInfo(ArgumentSections.Short));
            }
            // The name and type come from the term, so the description always matches the name
            // given in the constructor.
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }
        /// <summary>
        /// Evaluates the arguments in context, computes through NumericEvaluation and returns the
        /// value as terms in result. Every class in this file follows the same pattern.
        /// </summary>
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            // The return value is whatever Evaluation.Expression reports, so failure in the host
            // path surfaces here unchanged.
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// Rotates by repeating a single 90 degree counterclockwise turn k times, building a fresh
        /// array on each turn.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The input is unpacked into a complex 2D array; a then holds the latest rotation
            // after each pass.
            Complex[,] a = args[0].ToComplexArray();
            // (K % 4 + 4) % 4 maps any integer into 0..3, because C# % keeps the sign of the
            // dividend: K = -1 gives -1 % 4 = -1, then 3, then 3, so one clockwise turn becomes
            // three counterclockwise ones. K = 4 gives 0, and the input comes back unrotated. With
            // no second argument, k starts at 1.
            for (int k = args.Length > 1 ? (args[1].ToInt() % 4 + 4) % 4 : 1; k > 0; k--) {
                // The dimensions swap on every turn, so a 2-by-3 input yields a 3-by-2 array here.
                Complex[,] b = new Complex[a.GetLength(1), a.GetLength(0)];
                // Each output position is filled from the source, so every element of b is written
                // before a is replaced.
                for (int i = 0; i < b.GetLength(0); i++)
                    for (int j = 0; j < b.GetLength(1); j++)
                        b[i, j] = a[j, a.GetLength(1) - 1 - i];
                // The next turn must rotate the result of this one, so a takes b before the loop
                // counts down.
                a = b;
            }
            // The last array is converted back, and with zero turns this is just the converted
            // input.
            result = a.ToTNumber();
            // No path reports failure; bad input can only fail through an exception in the
            // conversions.
            return true;
        }
        /// <summary>
        /// Nothing is held that needs releasing, so both dispose paths do no work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// Follows the usual dispose pattern: call the virtual overload with true, then suppress
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Rounds each element of its single argument.
    /// </summary>
    public class mwround : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        /// <summary>
        /// Only one argument count is declared, so the child count does not change the description.
        /// </summary>
        public mwround(int childCount)
        {
            info = new Term("mwround", TermType.Function, childCount);
        }
        /// <summary>
        /// Always describes the one-argument form, whatever the child count.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="(X) rounds the elements of X to the nearest integers.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Midpoints go away from zero rather than to the even neighbour, which is the default
            // for Math.Round: 2.5 becomes 3 and -2.5 becomes -3, where the default would give 2
            // and -2. The double rounding is handed to ElementFunctions.Parts for each element
            // that Elementwise.Map visits.
            result = Elementwise.Map(args[0], z => ElementFunctions.Parts(z, x => Math.Round(x, MidpointRounding.AwayFromZero)));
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

    /// <summary>
    /// Secant of each element.
    /// </summary>
    public class mwsec : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsec(int childCount)
        {
            info = new Term("mwsec", TermType.Function, childCount);
        }
        /// <summary>
        /// A short description, with the same single ReadOnly argument section as the other
        /// one-argument functions.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="secant.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The Trig.Sec name fills both the real and the complex slot of ElementFunctions.Real,
            // and each slot binds to the double or Complex overload that matches it.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, Trig.Sec, Trig.Sec));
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

    /// <summary>
    /// Hyperbolic secant of each element.
    /// </summary>
    public class mwsech : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsech(int childCount)
        {
            info = new Term("mwsech", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="hyperbolic secant.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Like the secant case, the Trig.Sech overloads serve as both the real and the complex
            // function.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, Trig.Sech, Trig.Sech));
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

    /// <summary>
    /// Sine of each element.
    /// </summary>
    public class mwsin : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsin(int childCount)
        {
            info = new Term("mwsin", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="sine.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Math.Sin is the double path and Complex.Sin the complex path; ElementFunctions.Real
            // chooses between them for each element.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, Math.Sin, Complex.Sin));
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

    /// <summary>
    /// Hyperbolic sine of each element.
    /// </summary>
    public class mwsinh : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsinh(int childCount)
        {
            info = new Term("mwsinh", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="hyperbolic sine.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The same real and complex pairing as the sine, using the hyperbolic versions.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, Math.Sinh, Complex.Sinh));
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

    /// <summary>
    /// Reports the row and column counts of its argument.
    /// </summary>
    public class mwsize : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsize(int childCount)
        {
            info = new Term("mwsize", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="(X), for M-by-N matrix X, returns the two-element row vector D = [M, N] containing the number of rows and columns in the matrix.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// The value is always a 1-by-2 row vector, whatever the input holds.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The whole argument is converted only to read its two lengths; the element values are
            // never used.
            Complex[,] a = args[0].ToComplexArray();
            // Rows come first and columns second, so a 2-by-3 input gives [2, 3].
            result = new Complex[,] { { a.GetLength(0), a.GetLength(1) } }.ToTNumber();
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

    /// <summary>
    /// Standard deviation over vectors, with the normalisation chosen by the second argument.
    /// </summary>
    public class mwstd : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1,2,3 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1,2,3};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwstd(int childCount)
        {
            info = new Term("mwstd", TermType.Function, childCount);
        }
        /// <summary>
        /// Case order does not matter in a C# switch: the default placed before case 3 still
        /// catches only counts other than 2 and 3, such as 1.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string descr;
            switch (info.ChildCount) {
                case 2:
                    // The two-argument text covers the N versus N-1 choice selected by a flag in
                    // NumericEvaluation.
                    descr = "(X,1) normalizes by N and produces the square root of the second moment of the sample about its mean.  STD(X,0) is the same as STD(X).";
                    args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
                    args.Add(new ArgumentInfo(ArgumentSections.Short));
                    break;

                default:
                    descr = "For vectors, STD(X) returns the standard deviation. For matrices, STD(X) is a row vector containing the standard deviation of each column. STD(X) normalizes by (N-1) where N is the sequence length.";
                    args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
                    break;

                case 3:
                    // The three-argument form declares two Short arguments after the ReadOnly
                    // data.
                    descr = "(X,W) computes the weighted variance, where the vector W must have the same length as the dimension of X being operated on.";
                    args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
                    args.Add(new ArgumentInfo(ArgumentSections.Short));
                    args.Add(new ArgumentInfo(ArgumentSections.Short));
                    break;
            }
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// Computes a weighted mean and then the weighted sum of squared distances from it, and
        /// divides by a count chosen from w.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // W = 0 normalizes by N-1, W = 1 by N, a weight vector by its sum.
            double[] w = args.Length > 1 ? args[1].ToComplexArray().Cast<Complex>().Select(z => z.Real).ToArray() : new double[] { 0 };
            // Reduce gets all arguments and calls the lambda with one vector of complex values at
            // a time; the lambda returns a single deviation for that vector.
            result = ArrayFunctions.Reduce(args, 2, v =>
            {
                // A scalar w turns into unit weights, one per element. A vector w is used as given
                // and is indexed by the same k as v, so it needs an entry for every element.
                double[] weight = w.Length > 1 ? w : v.Select(z => 1.0).ToArray();
                // total is the weight sum: N for unit weights, or the sum of a weight vector.
                double total = weight.Sum(), squares = 0;
                Complex mean = 0;
                // The weighted mean is built up term by term, each divided by total: v = [1,2,3]
                // with unit weights gives 1/3 + 2/3 + 3/3 = 2.
                for (int k = 0; k < v.Length; k++)
                    mean += weight[k] * v[k] / total;
                // The squared modulus is used, so complex elements add real, nonnegative squares.
                // v = [1,2,3] about the mean 2 gives 1 + 0 + 1 = 2.
                for (int k = 0; k < v.Length; k++)
                    squares += weight[k] * Math.Pow(Complex.Abs(v[k] - mean), 2);
                // A weight vector or w = 1 divides by total. Any other scalar, including the
                // default 0, divides by total - 1, kept at least 1 so a single element gives 0
                // instead of dividing by zero. For v = [1,2,3], W = 0 gives sqrt(2/2) = 1 and W =
                // 1 gives sqrt(2/3) ≈ 0.816. Weights [1,1,2] give mean 2.25, squares 2.75, and
                // sqrt(2.75/4) ≈ 0.829.
                return Math.Sqrt(squares / (w.Length > 1 || w[0] == 1 ? total : Math.Max(total - 1, 1)));
            });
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

    /// <summary>
    /// Sums its argument's elements with ArrayFunctions.Reduce.
    /// </summary>
    public class mwsum : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1,2 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1, 2};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsum(int childCount)
        {
            info = new Term("mwsum", TermType.Function, childCount);
        }
        /// <summary>
        /// A child count of 2 adds the Short dimension argument; any other count is described as
        /// the one-argument form.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string descr;
            if (info.ChildCount != 2) {
                descr = "For vectors, SUM(X) is the sum of the elements of X. For matrices, SUM(X) is a row vector with the sum over each column.";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
            }
            else {
                descr = "(X,DIM) sums along the dimension DIM.";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
                args.Add(new ArgumentInfo(ArgumentSections.Short));
            }
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Aggregate starts from Complex.Zero, so an empty vector sums to 0. [1,2,3] gives 6,
            // and complex parts add separately.
            result = ArrayFunctions.Reduce(args, 1, v => v.Aggregate(Complex.Zero, Complex.Add));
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

    /// <summary>
    /// Square root of each element.
    /// </summary>
    public class mwsqrt : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsqrt(int childCount)
        {
            info = new Term("mwsqrt", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="(X) is the square root of the elements of X. Complex results are produced if X is not positive.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// The real and complex square roots are paired with a test on the real value.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The predicate x >= 0 marks inputs where Math.Sqrt gives a real answer. Math.Sqrt(-4)
            // is NaN, while Complex.Sqrt(-4) is 2i.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, x => x >= 0, Math.Sqrt, Complex.Sqrt));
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

    /// <summary>
    /// Principal square root of a whole matrix, not of each element.
    /// </summary>
    public class mwsqrtm : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwsqrtm(int childCount)
        {
            info = new Term("mwsqrtm", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="(A) is the principal square root of the matrix A, i.e. X*X = A. X is the unique square root for which every eigenvalue has nonnegative real part.  If A has any eigenvalues with negative real parts then a complex result is produced.  If A is singular then A may not have a square root.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// All matrix-level work happens in MatrixFunctions.Principal, which is given
        /// SqrtTriangular as the routine to apply.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = MatrixFunctions.Principal(args[0], MatrixFunctions.SqrtTriangular);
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

    /// <summary>
    /// Tangent of each element.
    /// </summary>
    public class mwtan : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwtan(int childCount)
        {
            info = new Term("mwtan", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="(X) is the tangent of the elements of X.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Math.Tan handles the double path and Complex.Tan the complex path.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, Math.Tan, Complex.Tan));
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

    /// <summary>
    /// Hyperbolic tangent of each element.
    /// </summary>
    public class mwtanh : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwtanh(int childCount)
        {
            info = new Term("mwtanh", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="(X) is the hyperbolic tangent of the elements of X.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // Same pairing as the tangent, using the hyperbolic versions.
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, Math.Tanh, Complex.Tanh));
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

    /// <summary>
    /// Sum of the main diagonal of its argument.
    /// </summary>
    public class mwtrace : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwtrace(int childCount)
        {
            info = new Term("mwtrace", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr ="(A) is the sum of the diagonal elements of A, which is also the sum of the eigenvalues of A.";
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, new ArgumentInfo[] {new ArgumentInfo(ArgumentSections.ReadOnly),});
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// The scalar trace is wrapped in a 1-by-1 array, because result must be a TNumber built
        /// from an array.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // [[1,2],[3,4]] gives 1 + 4 = 5.
            result = new Complex[,] { { args[0].ToMatrix().Trace() } }.ToTNumber();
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

    /// <summary>
    /// Lower triangular part of a matrix, with an optional diagonal offset.
    /// </summary>
    public class mwtril : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1,2 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1, 2};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwtril(int childCount)
        {
            info = new Term("mwtril", TermType.Function, childCount);
        }
        /// <summary>
        /// A child count of 2 describes the offset form; every other count gets the one-argument
        /// text.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string descr;
            if (info.ChildCount != 2) {
                descr = "(X) is the lower triangular part of X.";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
            }
            else {
                descr = "(X,K) is the elements on and below the K-th diagonal of X .  K = 0 is the main diagonal, K > 0 is above the main diagonal and K < 0 is below the main diagonal.";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
                args.Add(new ArgumentInfo(ArgumentSections.Short));
            }
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// The offset k and a position test go to MatrixFunctions.Triangle, which handles the
        /// matrix itself.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // With no second argument, the offset is the main diagonal, 0.
            int k = args.Length > 1 ? args[1].ToInt() : 0;
            // j - i is how far column j sits to the right of the diagonal in row i. With k = 0 the
            // test holds at (2,0), where 0 - 2 = -2, and fails at (0,1). With k = 1 the first
            // superdiagonal also passes.
            result = MatrixFunctions.Triangle(args[0], (i, j) => j - i <= k);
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

    /// <summary>
    /// Upper triangular part of a matrix, with an optional diagonal offset.
    /// </summary>
    public class mwtriu : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Function usable with 1,2 argument(s).
        /// </summary>
        public static int[] Arguments = new int[] {1, 2};
        public virtual Term Info
        {
            get { return info; }
        }
        public mwtriu(int childCount)
        {
            info = new Term("mwtriu", TermType.Function, childCount);
        }
        /// <summary>
        /// Mirrors the lower triangle: the same argument sections, with only the description text
        /// differing.
        /// </summary>
        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string descr;
            if (info.ChildCount != 2) {
                descr = "(X) is the upper triangular part of X.";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
            }
            else {
                descr = "(X,K) is the elements on and above the K-th diagonal of X.  K = 0 is the main diagonal, K > 0 is above the main diagonal and K < 0 is below the main diagonal.";
                args.Add(new ArgumentInfo(ArgumentSections.ReadOnly));
                args.Add(new ArgumentInfo(ArgumentSections.Short));
            }
            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        /// <summary>
        /// Uses the same Triangle call as the lower triangle, with the comparison reversed.
        /// </summary>
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The offset defaults to 0, the main diagonal, when only the matrix is passed.
            int k = args.Length > 1 ? args[1].ToInt() : 0;
            // The test holds on and above the k-th diagonal. With k = -1, position (1,0) passes
            // because 0 - 1 = -1, so the first subdiagonal is included.
            result = MatrixFunctions.Triangle(args[0], (i, j) => j - i >= k);
            return true;
        }
        protected virtual void Dispose(bool disposing)
        {
        }
        /// <summary>
        /// Same pattern as the other classes: run the empty virtual overload with true, then
        /// suppress finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
