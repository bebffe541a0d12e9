/*
 * Provides a one-argument worksheet function that reads the text of its argument as a binary
 * numeral and returns the number it stands for. The constructor builds the Term that names the
 * function, and GetTermInfo describes the single string argument for help. Symbolic work is handed
 * to Evaluation.Expression, and NumericEvaluation does the conversion.
 */
using System;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
/*
 * mwbin2dec is a MathCAD compatibility function.
 * It accepts exactly one argument - a string/unit
 */
{
    public class mwbin2dec : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwbin2dec(int childCount)
        {
            info = new Term("mwbin2dec", TermType.Function, childCount);
        }

        public virtual Term Info
        {
            get { return info; }
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            string helpText =
            "convert binary string to decimal integer.";

            ArgumentInfo[] args = new ArgumentInfo[]
            {
                new ArgumentInfo(ArgumentSections.String)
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
            // Digits are folded left to right, doubling the running value and adding each digit:
            // "1101" goes 1, 3, 6, 13. Spaces are skipped, so "11 01" also gives 13.
            double n = 0;
            foreach (char c in args[0].ToStr())
            {
                if (c == ' ') continue;
                // Any character other than 0, 1 or space aborts evaluation with an exception
                // rather than a false return.
                if (c != '0' && c != '1') throw new Exception("Binary string may consist only of characters 0 and 1");
                n = 2 * n + (c - '0');
            }
            result = n.ToTNumber();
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
