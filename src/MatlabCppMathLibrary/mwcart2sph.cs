using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwcart2sph : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwcart2sph(int childCount)
        {
            info = new Term("mwcart2sph", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // lang is not read, so this English text, including the angle conventions for TH and
            // PHI, is used for every language.
            string str = "(X,Y,Z) transforms corresponding elements of data stored in Cartesian coordinates X,Y,Z to spherical coordinates (azimuth TH, elevation PHI, and radius R).  The arrays X,Y, and Z must be the same size (or any of them can be scalar). TH and PHI are returned in radians. TH is the counterclockwise angle in the xy plane measured from the positive x axis.  PHI is the elevation angle from the xy plane";
            // All three positions use ArgumentSections.Any, so the same-size-or-scalar rule is
            // stated only in the help text.
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any), new ArgumentInfo(ArgumentSections.Any));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        static mwcart2sph()
        {
            // The single entry 3 matches the three ArgumentInfo objects above.
            Arguments = new int[] {
                3
            };
        }
    }
}
