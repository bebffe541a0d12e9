/*
 * Provides a one-argument worksheet function that returns the upper-triangular Cholesky factor R
 * of a square matrix X, with R'*R = X. NumericEvaluation converts the argument to a MathNet
 * complex matrix, rejects non-square input, factors it through MathNet's Cholesky, and maps a
 * failed factorisation to a worksheet error. Symbolic evaluation goes through
 * Evaluation.Expression.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;
using MathNet.Numerics.LinearAlgebra;

namespace CppMathLibrary
/*
 * mwchol is a Matlab compatibility function.
 * Matlab's CHOL() has exactly one argument.
 */
{
    public class mwchol : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwchol(int childCount)
        {
            info = new Term("mwchol", TermType.Function, childCount);
        }

        public virtual Term Info
        {
            get { return info; }
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string helpText =
            "(X) uses only the diagonal and upper triangle of X. The lower triangular is assumed to be the (complex conjugate) transpose of the upper.  If X is positive definite, then R = CHOL(X) produces an upper triangular R so that R'*R = X. If X is not positive definite, an error message is printed.";
            ArgumentInfo[] args = new ArgumentInfo[]
            {
                new ArgumentInfo(ArgumentSections.Scalar)
            };

            return new TermInfo(this.info.Text, this.info.Type, helpText, FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref SMath.Math.Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // MathNet factors the lower triangle: that of X' is the upper triangle of X, as MATLAB reads it.
            Matrix<Complex> a = args[0].ToMatrix();
            // Shape is checked before factoring, so a non-square matrix gets its own message
            // rather than the positive-definite one.
            if (a.RowCount != a.ColumnCount) throw new Exception("Matrix must be square.");
            try
            {
                // The factor L satisfies L*L' = X', and its conjugate transpose is R. For X = [4
                // 2; 2 5], R = [2 1; 0 2], since R'*R = [4 2; 2 5].
                result = a.ConjugateTranspose().Cholesky().Factor.ConjugateTranspose().RealIf(a.IsReal()).ToTNumber();
            }
            catch (ArgumentException)
            {
                // Only an ArgumentException from the chain above is renamed to this message; other
                // exception types propagate as they are.
                throw new Exception("Matrix must be positive definite.");
            }
            return true;
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
