/*
 * Describes a one-argument function named mwnot to the host. The constructor fixes the name and
 * child count in a Term. GetTermInfo reports that Term with a help string and one Default slot,
 * and TryEvaluateExpression always returns false without a value.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;

namespace MatlabCppMathLibrary
{

  public class mwnot : IFunction, IDisposable

  {
    /// <summary>
    /// Written once by the constructor and read by Info and GetTermInfo.
    /// </summary>
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwnot' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwnot(int childCount)
    {
      info = new Term("mwnot", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwnot_info;
      // The same text is sent whatever lang is passed.
      mwnot_info = "~A is a matrix whose elements are 1's where A has zero elements, and 0's where A has non-zero elements.";
      args = new ArgumentInfo[1];
      args[0] = new ArgumentInfo(ArgumentSections.Default);

      return new TermInfo(info.Text, info.Type, mwnot_info, 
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
      // Always false, so result is never assigned here.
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
      GC.SuppressFinalize(this);
    }
#endregion

static mwnot()
{
	// The single entry, 1, matches the one ArgumentInfo slot.
	Arguments = new int[]{1};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
