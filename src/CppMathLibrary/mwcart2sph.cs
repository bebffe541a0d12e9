/*
 * Provides a three-argument worksheet function that converts Cartesian X, Y, Z into azimuth,
 * elevation and radius. GetTermInfo advertises three scalar slots, and symbolic evaluation goes
 * through Evaluation.Expression. NumericEvaluation hands BinaryFunctions.Columns three lambdas,
 * one per output column, each reading X, Y and Z as v[0], v[1] and v[2].
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;

using SMath;
using SMath.Math;
using SMath.Manager;
using Extension;
using SMath.Math.Numeric;

namespace CppMathLibrary
/*
 * mwcart2sph is a matlab compatibility function.
 * matlab count is three arguments.
 */
{
    public class mwcart2sph : IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 3 };

		public mwcart2sph(int childCount) 
		{
			info = new Term("mwcart2sph", TermType.Function, childCount);
		}

        public virtual Term Info
        {
            get { return info; }
        }

		public virtual TermInfo GetTermInfo(string lang)
        {
            string helpText =
            "(X,Y,Z) transforms corresponding elements of data stored in Cartesian coordinates X,Y,Z to spherical coordinates (azimuth TH, elevation PHI, and radius R).  The arrays X,Y, and Z must be the same size (or any of them can be scalar). TH and PHI are returned in radians. TH is the counterclockwise angle in the xy plane measured from the positive x axis.  PHI is the elevation angle from the xy plane";

			ArgumentInfo[] args = new ArgumentInfo[]
            {
                new ArgumentInfo(ArgumentSections.Scalar),
                new ArgumentInfo(ArgumentSections.Scalar),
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
            // Only real parts are used. Azimuth is atan2(Y, X), elevation is atan2(Z, sqrt(X² +
            // Y²)) and radius is sqrt(X² + Y² + Z²): X = 0, Y = 0, Z = 2 gives azimuth 0,
            // elevation π/2 and radius 2.
            result = BinaryFunctions.Columns(args,
                v => Math.Atan2(v[1].Real, v[0].Real),
                v => Math.Atan2(v[2].Real, new Complex(v[0].Real, v[1].Real).Magnitude),
                v => Math.Sqrt(v[0].Real * v[0].Real + v[1].Real * v[1].Real + v[2].Real * v[2].Real));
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
