using System;
using System.Collections.Generic;
using SMath.Manager;
using SMath.Controls;
using SMath.Math.Symbolic;
using SMath.Math.Numeric;
using SMath.Math;
using Extension;
using System.Numerics;
namespace CppMathLibrary
{
    #region >>> List of functions <<<
    #region >>> mwode45
    /// <summary>
    /// Worksheet function mwode45. Its five arguments are the initial state, two matrices, a third
    /// matrix and the expression list D, in the order the description string gives them.
    /// </summary>
    public class mwode45: IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// The single entry 5 must match the five ArgumentInfo entries built in GetTermInfo. If one
        /// changes without the other, the advertised arity and the argument list disagree.
        /// </summary>
        public static int[] Arguments = new int[] { 5 };

        /// <summary>
        /// childCount goes straight into the Term. GetTermInfo does not check it against Arguments,
        /// so a term can describe itself with a count that is not listed there.
        /// </summary>
        public mwode45(int childCount)
        {
            info = new Term("mwode45", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve non-stiff differential equations, medium order method.";

            // The order of these sections has to follow the order in the description text, init,
            // x1, x2, intvls, D. The first slot takes a two-dimensional list and the last takes a
            // list, matrix or expression.
            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return false;
        }

        /// <summary>
        /// Nothing to release here. Subclasses override this method to free their own resources and
        /// should still be reached through Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Standard dispose pattern. The virtual Dispose(bool) is empty, so the only effect is to
        /// suppress finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion

    #region >>> mwode23
    /// <summary>
    /// Same shape as mwode45, with five arguments. Only the name and the description text differ.
    /// </summary>
    public class mwode23: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode23(int childCount)
        {
            info = new Term("mwode23", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve non-stiff differential equations, low order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return false;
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
    #endregion

    #region >>> mwode113
    /// <summary>
    /// Same five-argument shape as the other ode classes; the description calls it a variable order
    /// method.
    /// </summary>
    public class mwode113: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode113(int childCount)
        {
            info = new Term("mwode113", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve non-stiff differential equations, variable order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return false;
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
    #endregion

    #region >>> mwode15s
    /// <summary>
    /// The only ode entry whose description mentions DAEs. Its argument list is still identical to
    /// the non-stiff solvers.
    /// </summary>
    public class mwode15s: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode15s(int childCount)
        {
            info = new Term("mwode15s", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve stiff differential equations and DAEs, variable order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return false;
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
    #endregion

    #region >>> mwode23s
    /// <summary>
    /// Stiff solver entry. Its argument layout matches the other four ode classes, so a change to
    /// one list should be made in all five.
    /// </summary>
    public class mwode23s: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 5 };

        public mwode23s(int childCount)
        {
            info = new Term("mwode23s", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "(init, x1, x2, intvls, D) solve stiff differential equations, low order method.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.List2Dim),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.Matrix),
                new ArgumentInfo (ArgumentSections.ListMatrixExpression),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        // Evaluates numerically the function
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return false;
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
    #endregion

    #region >>> mwand
    /// <summary>
    /// Two-argument logical and. The description allows one operand to be a scalar while the other
    /// is a matrix, but nothing shown checks dimensions.
    /// </summary>
    public class mwand: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 2 };

        public mwand(int childCount)
        {
            info = new Term("mwand", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            // The text says that mismatched dimensions are only allowed when one side is scalar.
            // That rule is documentation only, since ExpressionEvaluation returns true without
            // inspecting args.
            string descr = "A & B is a matrix whose elements are 1's where both A and B have non-zero elements, and 0's where either has a zero element. A and B must have the same dimensions unless one is a scalar.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// Returns true and leaves result as passed in, so no term is produced from args.
        /// </summary>
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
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
    #endregion

    #region >>> mwnot
    /// <summary>
    /// One-argument logical not. The result described is 1 where A is zero and 0 elsewhere.
    /// </summary>
    public class mwnot: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwnot(int childCount)
        {
            info = new Term("mwnot", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "~A is a matrix whose elements are 1's where A has zero elements, and 0's where A has non-zero elements.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// Returns true with the terms of the result of NumericEvaluation in result.
        /// </summary>
        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], z => z == Complex.Zero ? 1 : 0);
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
    #endregion

    #region >>> mwacos
    /// <summary>
    /// One-argument inverse cosine. Like every inverse function class below, it registers a single
    /// Default argument.
    /// </summary>
    public class mwacos: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacos(int childCount)
        {
            info = new Term("mwacos", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse cosine.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], ElementFunctions.Acos);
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
    #endregion

    #region >>> mwacosh
    /// <summary>
    /// One-argument inverse hyperbolic cosine.
    /// </summary>
    public class mwacosh: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacosh(int childCount)
        {
            info = new Term("mwacosh", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse hyperbolic cosine.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], ElementFunctions.Acosh);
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
    #endregion

    #region >>> mwacot
    /// <summary>
    /// One-argument inverse cotangent.
    /// </summary>
    public class mwacot: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacot(int childCount)
        {
            info = new Term("mwacot", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse cotangent.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], z => ElementFunctions.Atan(ElementFunctions.Reciprocal(z)));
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
    #endregion

    #region >>> mwacoth
    /// <summary>
    /// One-argument inverse hyperbolic cotangent.
    /// </summary>
    public class mwacoth: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacoth(int childCount)
        {
            info = new Term("mwacoth", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse hyperbolic cotangent.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], z => ElementFunctions.Atanh(ElementFunctions.Reciprocal(z)));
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
    #endregion

    #region >>> mwacsc
    /// <summary>
    /// One-argument inverse cosecant.
    /// </summary>
    public class mwacsc: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacsc(int childCount)
        {
            info = new Term("mwacsc", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse cosecant.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], z => ElementFunctions.Asin(ElementFunctions.Reciprocal(z)));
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
    #endregion

    #region >>> mwacsch
    /// <summary>
    /// One-argument inverse hyperbolic cosecant.
    /// </summary>
    public class mwacsch: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwacsch(int childCount)
        {
            info = new Term("mwacsch", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "inverse hyperbolic cosecant.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], z => ElementFunctions.Asinh(ElementFunctions.Reciprocal(z)));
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
    #endregion

    #region >>> mwall
    /// <summary>
    /// all test for one or two children; the second child is DIM.
    /// </summary>
    public class mwall: IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Both one and two children are accepted. GetTermInfo must keep one branch per entry here,
        /// or a listed count would be described with the wrong argument list.
        /// </summary>
        public static int[] Arguments = new int[] { 1, 2 };

        public mwall(int childCount)
        {
            info = new Term("mwall", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            var args = new List<ArgumentInfo>();
            string descr;

            // Any child count other than 2 falls into this branch, so the one-argument description
            // and argument list are also what a term built with an unexpected count gets. The
            // branch is read from info, which the constructor fixed, so one instance always
            // describes the same signature.
            if (info.ChildCount != 2)
            {
                descr = "( A ) test to determine if all elements are nonzero.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }
            else
            {
                descr = "( A, DIM ) test to determine if all elements are nonzero.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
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
    #endregion

    #region >>> mwangle
    /// <summary>
    /// One-argument phase angle.
    /// </summary>
    public class mwangle: IFunction, IDisposable
    {
        private Term info;
        public static int[] Arguments = new int[] { 1 };

        public mwangle(int childCount)
        {
            info = new Term("mwangle", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            string descr = "phase angle.";

            ArgumentInfo[] args = new[] {
                new ArgumentInfo (ArgumentSections.Default ),
            };

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args);
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = Elementwise.Map(args[0], z => ElementFunctions.Real(z, x => Math.Atan2(0, x), c => c.Phase));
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
    #endregion

    #region >>> mwany
    /// <summary>
    /// any test for one or two children; the second child is DIM.
    /// </summary>
    public class mwany: IFunction, IDisposable
    {
        private Term info;
        /// <summary>
        /// Lists both accepted child counts, 1 and 2. Adding a count here needs a matching branch
        /// in GetTermInfo, or that count falls back to the one-argument description.
        /// </summary>
        public static int[] Arguments = new int[] { 1, 2 };

        public mwany(int childCount)
        {
            info = new Term("mwany", TermType.Function, childCount);
        }

        // returns description of the function
        public virtual TermInfo GetTermInfo(string lang)
        {
            var args = new List<ArgumentInfo>();
            string descr;

            // Any child count other than 2 is described as the one-argument form. The choice
            // depends on the count given to the constructor, so a mwany built for two children
            // always reports the ( A, DIM ) signature.
            if (info.ChildCount != 2)
            {
                descr = "( A ) for any nonzeros.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }
            else
            {
                descr = "( A, DIM ) test for any nonzeros.";
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
                args.Add(new ArgumentInfo(ArgumentSections.Default ));
            }

            return new TermInfo(info.Text, info.Type, descr, FunctionSections.None, true, args.ToArray());
        }

        // returns formula represintg function
        public virtual Term Info
        {
            get
            {
                return info;
            }
        }

        public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
        {
            return Evaluation.Expression(this, root, args, ref context, ref result);
        }

        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            return false;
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
    #endregion

    #endregion
}
