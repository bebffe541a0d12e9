using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
/*
 * mwcov is a matlab compatibility function.
 * matlab count is one or two arguments.
 * 
 * 1. mwcov(X), if X is a vector, returns the variance. 
 * For matrices, where each row is an observation, and 
 * each column a variable, mwcov(X) is the covariance matrix. 
 * mwcov(x) is the same as sum((x-mean(x)).^2)/(n-1), where n is 
 * the n is the number of elements in the vector x. 
 * mwcov(X) is the same as sum(sum((X-mean(mean(X))).^2))/(n-1).
 * 
 * 2. mwcov(X,Y), where X and Y are vectors of equal length, 
 * is equivalent to mwcov([X(:) Y(:)]).
 * 
 */
{
    /// <summary>
    /// Registers the variance or covariance function; a vector gives its variance, divided by n-1
    /// (for example, 1,2,3 gives 1).
    /// </summary>
    public class mwcov : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Two overloads are listed, so the host creates one instance for one argument and another
        /// for two.
        /// </summary>
        public static int[] Arguments = new int[] { 1, 2 };

        public mwcov(int childCount)
        {
            // childCount is kept in the term, and GetTermInfo reads it to choose which help text
            // and argument list to return.
            info = new Term("mwcov", TermType.Function, childCount);
        }

        public virtual Term Info
        {
            get { return info; }
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string helpText;

            // Any count other than two, including one, gets the single-argument help and one
            // matrix slot.
            if (info.ChildCount != 2)
            {
                helpText =
                "(X), if X is a vector, returns the variance.  For matrices, where each row is an observation, and each column a variable, COV(X) is the covariance matrix.";
	            args.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }
            else
            {
                helpText =
                "(X,Y), where X and Y are vectors of equal length, is equivalent to COV([X(:) Y(:)]).";
	            // The two-argument form takes two lists, which are meant to be of equal length.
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
            result = ArrayFunctions.Covariance(args).ToTNumber();
            return true;
        }
        
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Calls the virtual overload with true and then suppresses finalization, so a subclass can
		/// release its resources in one place.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
    }
}
