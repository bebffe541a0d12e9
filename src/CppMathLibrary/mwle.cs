/*
 * Declares a two-argument comparison for the SMath engine. NumericEvaluation marks with 1 each
 * place where the first argument is at most the second, and with 0 every other place. The
 * constructor builds the Term that Info exposes and GetTermInfo reuses. The symbolic path is
 * passed unchanged to Evaluation.Expression.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using Extension;

namespace CppMathLibrary
{
    public class mwle : IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// The static constructor sets this to the single count 2, the same number of arguments
        /// that GetTermInfo describes.
        /// </summary>
        public static int[] Arguments;
        public virtual Term Info
        {
            get
            {
                return this.info;
            }
        }
        public mwle(int childCount)
        {
            this.info = new Term("mwle", TermType.Function, childCount);
        }
        public virtual TermInfo GetTermInfo(string lang)
        {
            return new TermInfo(this.info.Text, this.info.Type, "A <= B.", FunctionSections.Unknown, true, new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.Matrix),
				new ArgumentInfo(ArgumentSections.Matrix)
			});
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            // Passes this instance and the argument term lists to Evaluation.Expression and
            // reports its bool as is.
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            // The test is inclusive and compares only Real parts: 2 against 2 gives 1, 3 against 2
            // gives 0, and 2+5i against 2 gives 1 because the imaginary part is dropped.
            result = Elementwise.Map(args[0], args[1], (a, b) => a.Real <= b.Real ? 1 : 0);
            return true;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        static mwle()
        {
			mwle.Arguments = new int[] { 2 };
        }
    }
}
