/*
 * Describes a two-argument function named mwand to the host. The constructor fixes the name and
 * child count in a Term. GetTermInfo reports that Term with a help string and two Default slots,
 * and TryEvaluateExpression always returns false, so no value is computed here.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;

namespace MatlabCppMathLibrary
{

  public class mwand : IFunction, IDisposable

  {
    /// <summary>
    /// Written once by the constructor and read by both Info and GetTermInfo.
    /// </summary>
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwand' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwand(int childCount)
    {
      info = new Term("mwand", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwand_info;
      // The same string is returned whatever lang is passed.
      mwand_info = "A & B is a matrix whose elements are 1's where both A and B have non-zero elements, and 0's where either has a zero element. A and B must have the same dimensions unless one is a scalar.";
      args = new ArgumentInfo[2];
      // Both operands are Default slots, A first and then B, in the order of the help text.
      args[0] = new ArgumentInfo(ArgumentSections.Default);
      args[1] = new ArgumentInfo(ArgumentSections.Default);

      return new TermInfo(info.Text, info.Type, mwand_info, 
		FunctionSections.Main, true, args);
    }

    /// <summary>
    /// 
    /// This function performs numerical proxy expression evaluation.
    /// 
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
    {
      return false;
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
      // Prevents finalization once the Dispose(true) call above has run.
      GC.SuppressFinalize(this);
    }
#endregion

static mwand()
{
	// Only 2 is accepted, one count for each ArgumentInfo slot.
	Arguments = new int[]{2};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
