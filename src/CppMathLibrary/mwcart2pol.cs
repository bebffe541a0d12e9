/*
 * Provides a worksheet function that turns Cartesian X, Y into a polar angle and radius, or X, Y,
 * Z into a cylindrical angle, radius and height. GetTermInfo picks help text and slot count from
 * the Term's child count, while NumericEvaluation picks its branch from the number of values it
 * receives. Per-element results come from lambdas handed to BinaryFunctions.Columns, which read X,
 * Y and Z as v[0], v[1] and v[2].
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;
using Extension;

namespace CppMathLibrary
/*
 * mwcart2pol is a MathCAD compatibility function.
 * MathCAD CART2POL has exactly two arguments.
 * MathCAD CART2POL (3) has exactly three arguments.
 */
{
    public class mwcart2pol : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 2, 3 };

        public mwcart2pol(int childCount)
        {
            info = new Term("mwcart2pol", TermType.Function, childCount);
        }

        public virtual Term Info
        {
            get { return info; }
        }

        public virtual TermInfo GetTermInfo(string lang)
        {
            List<ArgumentInfo> args = new List<ArgumentInfo>();
            string helpText;

            // Any child count other than two falls to the three-argument help and slots.
            if (info.ChildCount == 2)
            {
                helpText =
                "(X,Y) transforms corresponding elements of data stored in Cartesian coordinates X,Y to polar coordinates (angle TH and radius R).  The arrays X and Y must be the same size (or either can be scalar). TH is returned in radians.";
                args.Add(new ArgumentInfo(ArgumentSections.Scalar));
                args.Add(new ArgumentInfo(ArgumentSections.Scalar));
            }
            else
            {
                helpText =
                "(X,Y,Z) transforms corresponding elements of data stored in Cartesian coordinates X,Y,Z to cylindrical coordinates (angle TH, radius R, and height Z).  The arrays X,Y, and Z must be the same size (or any of them can be scalar).  TH is returned in radians.";
                args.Add(new ArgumentInfo(ArgumentSections.Scalar));
                args.Add(new ArgumentInfo(ArgumentSections.Scalar));
                args.Add(new ArgumentInfo(ArgumentSections.Scalar));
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
            // TH is the phase and R the magnitude of X + iY; Z passes through.
            Func<Complex[], Complex> th = v => new Complex(v[0].Real, v[1].Real).Phase;
            // Only the real parts of X and Y are used. For X = 3, Y = 4 the radius is 5 and the
            // angle atan2(4, 3) is about 0.927 radians; Complex.Phase keeps the angle between -π
            // and π.
            Func<Complex[], Complex> r = v => new Complex(v[0].Real, v[1].Real).Magnitude;
            // The third lambda reads v[2], so it is only supplied when a third argument is
            // present.
            result = args.Length == 2 ? BinaryFunctions.Columns(args, th, r) : BinaryFunctions.Columns(args, th, r, v => v[2]);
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
