/*
 * Describes a two-argument function named mwor to the host. The constructor fixes the name and
 * child count in a Term. GetTermInfo reports that Term with a help string and two Default slots,
 * and NumericEvaluation computes A | B element by element.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;
using Extension;

namespace CppMathLibrary
{

  public class mwor : IFunction, IDisposable

  {
    /// <summary>
    /// Set only in the constructor and read by Info and GetTermInfo for the name and type.
    /// </summary>
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwor' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwor(int childCount)
    {
      info = new Term("mwor", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwor_info;
      // This string is returned for every lang value.
      mwor_info = "A | B is a matrix whose elements are 1's where either A or B has a non-zero element, and 0's where both have zero elements. A and B must have the same dimensions unless one is a scalar.";
      args = new ArgumentInfo[2];
      // A and B both use Default slots, in the order the help text names them.
      args[0] = new ArgumentInfo(ArgumentSections.Default);
      args[1] = new ArgumentInfo(ArgumentSections.Default);

      return new TermInfo(info.Text, info.Type, mwor_info, 
		FunctionSections.Main, true, args);
    }

    /// <summary>
    /// 
    /// This function performs numerical proxy expression evaluation.
    /// 
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
    {
      // The arguments are evaluated in context and NumericEvaluation computes the result.
      return Evaluation.Expression(this, root, args, ref context, ref result);
    }

    public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
    {
      result = Elementwise.Map(args[0], args[1], (a, b) => a != 0 || b != 0 ? 1 : 0);
      return true;
    }

/// <summary>
 ///
 /// This releases the function. 
 /// 
 /// </summary> 
#region IDisposable Members 
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)]  bool disposing) 
	{
    }

    public void Dispose() 
	{
      Dispose(true);
      GC.SuppressFinalize(this);
    }
#endregion

static mwor()
{
	// The single count, 2, matches the two slots built in GetTermInfo.
	Arguments = new int[]{2};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
