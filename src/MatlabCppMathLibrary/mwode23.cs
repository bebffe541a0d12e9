/*
 * Describes a five-argument function named mwode23 to the host. The constructor stores the name
 * and child count in a Term. GetTermInfo reports that Term with a Function slot, three Numeric
 * slots and an Out slot. NumericEvaluation reports success without computing anything, and
 * Arguments sets the accepted count to 5.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;

namespace MatlabCppMathLibrary
{
  public class mwode23 : IFunction, IDisposable

  {
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwode23' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwode23(int childCount)
    {
      info = new Term("mwode23", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwode23_info;
      mwode23_info = "(init, x1, x2, intvls, D) solve non-stiff differential equations, low order method.";
      args = new ArgumentInfo[5];
      // The layout matches the other solvers in this library; only the help string differs.
      // Position 0, init, is the Function slot.
      args[0] = new ArgumentInfo(ArgumentSections.Function);
      args[1] = new ArgumentInfo(ArgumentSections.Numeric);
      args[2] = new ArgumentInfo(ArgumentSections.Numeric);
      args[3] = new ArgumentInfo(ArgumentSections.Numeric);
      // D comes last and is the Out slot, built with the extra true flag that no other slot has.
      args[4] = new ArgumentInfo(ArgumentSections.Out, true);

      return new TermInfo(info.Text, info.Type, mwode23_info, 
		FunctionSections.Main, true, args);
    }

    /// <summary>
    /// 
    /// This function performs numerical proxy expression evaluation.
    /// 
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
    {
      // Returns true without assigning result, so the caller's value passes through unchanged.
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

static mwode23()
{
	// The single entry, 5, must stay equal to the number of slots built in GetTermInfo.
	Arguments = new int[]{5};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
