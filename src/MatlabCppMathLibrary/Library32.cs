/*
 * Describes worksheet functions to the SMath plugin host, with one class per function, and every
 * class implements IFunction and IDisposable in the same shape. A class's static constructor fills
 * its shared Arguments array with the argument counts it accepts. The instance constructor builds
 * a Term named after the class, using the argument count the caller supplies. GetTermInfo turns
 * that Term into a TermInfo with a fixed English summary and one ArgumentInfo per argument. Only
 * mwall and mwany change their description with the argument count, and in every class
 * TryEvaluateExpression returns false and Dispose has nothing to release.
 */
using System;
using System.Collections;
using System.Diagnostics.Contracts;
using System.Linq;
using SMath.Math;
using SMath.Math.Symbolic;
using SMath.Manager;

/// <summary>
/// 
/// C#.NET functions for the "MatlabCppMathLibrary" C++ Math Library
/// 
/// </summary>
namespace MatlabCppMathLibrary
{
	//ACSCH(X) - Inverse hyperbolic cosecant function.
	
	public class mwacsch : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    // Returns the Term built by the constructor; GetTermInfo reads the name, type and
		    // child count from the same info field.
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwacsch(int childCount) {
		    // The Term is named with the class name itself, and childCount is stored unchanged as
		    // the number of arguments this instance was created with; no range check is made here.
		    info = new Term("mwacsch", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Runs once per class, before the first instance is created or a static member is read, so
		/// Arguments is set before the host can look at it; every mwacsch instance shares this one
		/// array.
		/// </summary>
		static mwacsch() {
		    // A single entry of 1 means the only accepted form takes one argument.
		    Arguments = new int[] { 1 };
		}
		
		/// <summary>
		/// The lang parameter is not read, so the same English summary is returned whatever
		/// language is asked for.
		/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "inverse hyperbolic cosecant.";
		    ArgumentInfo[] arr;
		    // One ArgumentInfo per argument; its length agrees with the single count held in
		    // Arguments.
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    // info.Text and info.Type are passed through, so the description carries the same name
		    // and term type as the Term built in the constructor.
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}
		
		/// <summary>
		/// Returns false for every input and never assigns result, so this class contributes only
		/// its name and help text.
		/// </summary>
		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}
		
		/// <summary>
		/// Empty because the class holds no resources; it is virtual so a derived class could
		/// release its own and still be reached through Dispose().
		/// </summary>
		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    // Passes true to mark a call made through Dispose rather than from a finalizer.
		    Dispose(true);
		    // The class declares no finalizer; this call only tells the runtime not to run one for
		    // this object.
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		/// <summary>
		/// Public and static, so the accepted counts can be read without creating an instance and
		/// are shared by all of them.
		/// </summary>
		public static int[] Arguments;
	}


	// ALL(X) - Determine if all array elements are nonzero.

	public class mwall : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwall(int childCount) {
		    info = new Term("mwall", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Sets the two accepted forms before any instance can ask for its description.
		/// </summary>
		static mwall() {
		    // Two entries: the function may be written with one argument (A) or with two (A, DIM).
		    Arguments = new int[] { 1, 2 };
		}
		
		/// <summary>
		/// Builds the argument list at run time because its length depends on the argument count
		/// this instance was created with.
		/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
		    ArrayList list = new ArrayList();
		    string summary;
		    // Any count other than 2 takes this single-argument branch: 1, and also 0 or 3 if such
		    // a Term were built, since the constructor does not check the count.
		    if (info.ChildCount != 2) {
		        summary = "( A ) test to determine if all elements are nonzero.";
		        list.Add(new ArgumentInfo(ArgumentSections.Normal));
		    } else {
		        // Worked case: new mwall(2) reaches this branch and gets two Normal arguments with
		        // the "( A, DIM )" summary, while new mwall(1) gets one argument and the "( A )"
		        // summary.
		        summary = "( A, DIM ) test to determine if all elements are nonzero.";
		        list.Add(new ArgumentInfo(ArgumentSections.Normal));
		        list.Add(new ArgumentInfo(ArgumentSections.Normal));
		    }
		    // ArrayList.ToArray(Type) returns a plain Array, so the cast is needed to get
		    // ArgumentInfo[]; its length equals the number of Add calls above, either 1 or 2.
		    ArgumentInfo[] args = (ArgumentInfo[])list.ToArray(typeof(ArgumentInfo));
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, args);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		/// <summary>
		/// Holds {1, 2}, the two counts that the branches in GetTermInfo describe.
		/// </summary>
		public static int[] Arguments;
	}


	// ANGLE(Z) - phase angle.

	public class mwangle : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwangle(int childCount) {
		    // Same construction as the other classes; only the Term name differs.
		    info = new Term("mwangle", TermType.Function, childCount);
		}
		
		static mwangle() {
		    // One argument, the value Z whose phase angle is described.
		    Arguments = new int[] { 1 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    // A fixed summary with no argument list in the text, unlike the two-argument classes
		    // that name their arguments in parentheses.
		    string summary = "phase angle.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// ANY(X) - Determine if any array elements are nonzero.

	public class mwany : IFunction, System.IDisposable {
		/* Methods */

		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwany(int childCount) {
		    info = new Term("mwany", TermType.Function, childCount);
		}
		
		/// <summary>
		/// Same accepted counts as mwall, so the same two-way description follows.
		/// </summary>
		static mwany() {
		    Arguments = new int[] { 1, 2 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    ArrayList list = new ArrayList();
		    string summary;
		    // As in mwall, exactly 2 selects the DIM form and every other count falls through to
		    // the single-argument text.
		    if (info.ChildCount != 2) {
		        summary = "( A ) for any nonzeros.";
		        list.Add(new ArgumentInfo(ArgumentSections.Normal));
		    } else {
		        // With ChildCount 2 the result is the summary "( A, DIM ) test for any nonzeros."
		        // and two Normal arguments; the one-argument summary differs only in wording, not
		        // in layout.
		        summary = "( A, DIM ) test for any nonzeros.";
		        list.Add(new ArgumentInfo(ArgumentSections.Normal));
		        list.Add(new ArgumentInfo(ArgumentSections.Normal));
		    }
		    // The typed array comes from the ArrayList filled in whichever branch ran, so it holds
		    // one or two entries.
		    ArgumentInfo[] args = (ArgumentInfo[])list.ToArray(typeof(ArgumentInfo));
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, args);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}


	// ASEC(X) - inverse secant

	public class mwasec : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwasec(int childCount) {
		    info = new Term("mwasec", TermType.Function, childCount);
		}
		
		static mwasec() {
		    // A single accepted count, the same layout as mwacsch.
		    Arguments = new int[] { 1 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    // The summary names no arguments because there is only one.
		    string summary = "inverse secant.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// ASECH(X) - Inverse hyperbolic secant.

	public class mwasech : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwasech(int childCount) {
		    info = new Term("mwasech", TermType.Function, childCount);
		}
		
		static mwasech() {
		    // One argument accepted; the description below uses the same one-entry layout.
		    Arguments = new int[] { 1 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "inverse hyperbolic secant.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// ASIN(X) - inverse sine

	public class mwasin : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwasin(int childCount) {
		    // The Term name "mwasin" is the name the description reports through info.Text.
		    info = new Term("mwasin", TermType.Function, childCount);
		}
		
		static mwasin() {
		    // Accepts one argument only.
		    Arguments = new int[] { 1 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "inverse sine.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// ASINH(X) - Inverse hyperbolic sine.

	public class mwasinh : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwasinh(int childCount) {
		    info = new Term("mwasinh", TermType.Function, childCount);
		}
		
		static mwasinh() {
		    // Single-argument form, like the other inverse functions in this set.
		    Arguments = new int[] { 1 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "inverse hyperbolic sine.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// ATAN(X) - inverse tangent

	public class mwatan : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwatan(int childCount) {
		    info = new Term("mwatan", TermType.Function, childCount);
		}
		
		static mwatan() {
		    // One argument; the two-argument form is the separate class mwatan2.
		    Arguments = new int[] { 1 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "inverse tangent.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// ATANH(X) - Inverse hyperbolic tangent.

	public class mwatanh : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwatanh(int childCount) {
		    info = new Term("mwatanh", TermType.Function, childCount);
		}
		
		static mwatanh() {
		    // Accepts exactly one argument.
		    Arguments = new int[] { 1 };
		}

		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "inverse hyperbolic tangent.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		/// <summary>
		/// Declines evaluation for every input, like every other class in this set.
		/// </summary>
		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// ATAN2(Y,X) - four-quadrant inverse tangent

	public class mwatan2 : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwatan2(int childCount) {
		    info = new Term("mwatan2", TermType.Function, childCount);
		}

		static mwatan2() {
		    // One entry of 2: the only accepted form takes two arguments.
		    Arguments = new int[] { 2 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    // The summary names the arguments Y first and X second, matching the ATAN2(Y,X) order
		    // in the comment above the class.
		    string summary = "( Y, X ) four-quadrant inverse tangent.";
		    ArgumentInfo[] arr;
		    // Two Normal arguments in the order the summary names them; reordering this array
		    // without changing the summary would mislabel the help text.
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal), new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// BALANCE - diagonal scaling for improving accuracy of computed eigenvalues.

	public class mwbalance : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwbalance(int childCount) {
		    info = new Term("mwbalance", TermType.Function, childCount);
		}
		
		static mwbalance() {
		    // One argument, the matrix to be scaled.
		    Arguments = new int[] { 1 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    // A shorter wording than the comment above the class, but the same single-argument
		    // description.
		    string summary = "diagonal scaling to improve eigenvalue accuracy.";
		    ArgumentInfo[] arr;
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// BESSELI - modified Bessel function of the first kind

	public class mwbesseli : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwbesseli(int childCount) {
		    info = new Term("mwbesseli", TermType.Function, childCount);
		}
		
		static mwbesseli() {
		    // Two arguments, the order NU and the argument Z.
		    Arguments = new int[] { 2 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "(NU,Z) is the modified Bessel function of the first kind, I_nu(Z).  The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive";
		    ArgumentInfo[] arr;
		    // NU is marked with the Enum section and Z with Normal; the array order must stay in
		    // step with the (NU,Z) order written in the summary.
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Enum), new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// BESSELJ - Bessel function of the first kind

	public class mwbesselj : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwbesselj(int childCount) {
		    info = new Term("mwbesselj", TermType.Function, childCount);
		}
		
		static mwbesselj() {
		    // Same two-argument (NU,Z) shape as mwbesseli.
		    Arguments = new int[] { 2 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "(NU,Z) is the Bessel function of the first kind, J_nu(Z). The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive.";
		    ArgumentInfo[] arr;
		    // Same section layout as mwbesseli: Enum first for NU, Normal second for Z.
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Enum), new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}
	
	// BESSELH - Hankel function (Bessel function of the third kind)

	public class mwbesselh : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwbesselh(int childCount) {
		    info = new Term("mwbesselh", TermType.Function, childCount);
		}
		
		static mwbesselh() {
		    // The only class here that accepts three arguments.
		    Arguments = new int[] { 3 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    // K selects between the two Hankel functions, so the summary lists it between NU and
		    // Z.
		    string summary = "(NU,K,Z), for K = 1 or 2, computes the Hankel function H1_nu(Z) or H2_nu(Z) for each element of the complex array Z.";
		    ArgumentInfo[] arr;
		    // NU and K are both marked Enum and Z Normal, giving three entries to match the single
		    // count of 3 in Arguments.
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Enum), new ArgumentInfo(ArgumentSections.Enum), new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}

	// BESSELK - modified Bessel function of the second kind

	public class mwbesselk : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwbesselk(int childCount) {
		    info = new Term("mwbesselk", TermType.Function, childCount);
		}
		
		static mwbesselk() {
		    // Two arguments, NU and Z, as in the other (NU,Z) Bessel classes.
		    Arguments = new int[] { 2 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "(NU,Z) is the modified Bessel function of the second kind, K_nu(Z).  The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive.";
		    ArgumentInfo[] arr;
		    // Enum for the order NU, Normal for Z, in summary order.
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Enum), new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		public static int[] Arguments;
	}
	
	// BESSELY - Bessel function of the second kind

	public class mwbessely : IFunction, System.IDisposable {
		/* Methods */
		
		public virtual Term Info {
		    get {
		        return info;
		    }
		}
		
		
		/* Constructors */
		
		public mwbessely(int childCount) {
		    info = new Term("mwbessely", TermType.Function, childCount);
		}
		
		static mwbessely() {
		    // Two arguments, following the same pattern as the other second-kind and first-kind
		    // Bessel classes.
		    Arguments = new int[] { 2 };
		}
		
		public virtual TermInfo GetTermInfo(string lang) {
		    string summary = "(NU,Z) is the Bessel function of the second kind, Y_nu(Z). The order NU need not be an integer, but must be real. The argument Z can be complex.  The result is real where Z is positive";
		    ArgumentInfo[] arr;
		    // The last (NU,Z) description: Enum for NU, Normal for Z, matching the two-entry
		    // Arguments array.
		    arr = new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Enum), new ArgumentInfo(ArgumentSections.Normal) };
		    return new TermInfo(info.Text, info.Type, summary, FunctionSections.None, true, arr);
		}

		public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result) {
		    return false;
		}

		protected virtual void Dispose(bool all) {
		}

		public void Dispose() {
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/* Fields */
		
		private Term info;
		
		/// <summary>
		/// Set once by the static constructor to {2}, the only count this class describes.
		/// </summary>
		public static int[] Arguments;
	}
}
