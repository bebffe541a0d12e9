using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabCppMathLibrary
{
    public class mwcart2pol : IFunction, IDisposable
    {
        private Term info;

        public static int[] Arguments;


        public virtual Term Info
        {
            get { return info; }
        }

        public mwcart2pol(int childCount)
        {
            info = new Term("mwcart2pol", TermType.Function, childCount);
        }


        public virtual TermInfo GetTermInfo(string lang)
        {
            // Built as a list because the number of argument kinds depends on the branch taken
            // below.
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string  str;
            // Only a count of exactly 3 selects the cylindrical form. Every other count, including
            // 2, falls to the polar branch. For example, childCount 2 yields the X,Y text and two
            // ArgumentInfo entries, while childCount 3 yields the X,Y,Z text and three entries.
            if (info.ChildCount != 3)
            {
                str = "(X,Y) transforms corresponding elements of data stored in Cartesian coordinates X,Y to polar coordinates (angle TH and radius R).  The arrays X and Y must be the same size (or either can be scalar). TH is returned in radians.";
                list.Add(new ArgumentInfo(ArgumentSections.Any));
                list.Add(new ArgumentInfo(ArgumentSections.Any));
            }
            else
            {
                str = "(X,Y,Z) transforms corresponding elements of data stored in Cartesian coordinates X,Y,Z to cylindrical coordinates (angle TH, radius R, and height Z).  The arrays X,Y, and Z must be the same size (or any of them can be scalar).  TH is returned in radians.";
                list.Add(new ArgumentInfo(ArgumentSections.Any));
                list.Add(new ArgumentInfo(ArgumentSections.Any));
                list.Add(new ArgumentInfo(ArgumentSections.Any));
            }
            // The list is converted to an array so its length matches the chosen form.
            return new TermInfo(info.Text, info.Type, str, FunctionSections.None, true, list.ToArray());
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

        static mwcart2pol()
        {
            // Order is ascending, and each entry matches one branch of GetTermInfo.
            Arguments = new int[] {
                2,
                3
            };
        }
    }
}
