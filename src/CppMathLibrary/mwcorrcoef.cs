/*
 * Provides a worksheet function that turns a covariance matrix into correlation coefficients, for
 * one matrix of observations or for two vectors. ArrayFunctions.Covariance builds the covariance
 * matrix from all the arguments; mwcov makes the same call. NumericEvaluation then scales each
 * entry by the standard deviations of its row and column variables, and GetTermInfo chooses help
 * and slots from the Term's child count.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using MathNet.Numerics.LinearAlgebra;
using SMath.Math.Numeric;

namespace CppMathLibrary
/*
 * mwcorrcoef is a Matlab-compatibility function.
 * MathCAD CORRCOEF() has exactly 1 or 2 arguments.
 */
{
    public class mwcorrcoef : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1, 2 };

        public mwcorrcoef(int childCount)
        {
            info = new Term("mwcorrcoef", TermType.Function, childCount);
        }

        public virtual Term Info
        {
            get { return info; }
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string helpText;

            // Any child count other than two falls to the one-matrix help and slot.
            if (info.ChildCount != 2)
            {
                helpText =
                "(X) calculates a matrix R of correlation coefficients for an array X, in which each row is an observation and each column is a variable.";
                args.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }
            else
            {
                helpText =
                "(X,Y), where X and Y are column vectors, is the same as R=CORRCOEF([X Y]).";
                args.Add(new ArgumentInfo(ArgumentSections.List));
                args.Add(new ArgumentInfo(ArgumentSections.List));
            }

            return new TermInfo(this.info.Text, this.info.Type, helpText, FunctionSections.None, true, args.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref SMath.Math.Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            Matrix<Complex> c = ArrayFunctions.Covariance(args);
            // Entry (r, k) is divided by sqrt(C[r, r]) * sqrt(C[k, k]), using only the real parts
            // of the diagonal: C = [4 2; 2 9] gives [1 0.333; 0.333 1], since 2 / (2 * 3) = 0.333.
            result = c.MapIndexed((r, k, z) => z / (Math.Sqrt(c[r, r].Real) * Math.Sqrt(c[k, k].Real))).ToTNumber();
            return true;
        }
        
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Nothing is held, so disposing only suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
    }
}
