/*
 * Describes a one-argument function named mwacoth to the host. The constructor stores the name and
 * child count in a Term. GetTermInfo reports that Term with one Default slot and its help text,
 * and TryEvaluateExpression always declines.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;

namespace MatlabCppMathLibrary
{

  public class mwacoth : IFunction, IDisposable

  {
    /// <summary>
    /// Written only by the constructor and read by Info and GetTermInfo.
    /// </summary>
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwacoth' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwacoth(int childCount)
    {
      info = new Term("mwacoth", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwacoth_info;
      mwacoth_info = "inverse hyperbolic cotangent.";
      args = new ArgumentInfo[1];
      args[0] = new ArgumentInfo(ArgumentSections.Default);

      // The same string is returned whatever lang is passed.
      return new TermInfo(info.Text, info.Type, mwacoth_info, 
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
      // Always false, so result is never written by this method.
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
      // Stops finalization of this instance after Dispose(true) has run.
      GC.SuppressFinalize(this);
    }
#endregion

static mwacoth()
{
	// The single count, 1, matches the one slot built in GetTermInfo.
	Arguments = new int[]{1};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
