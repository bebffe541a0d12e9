/*
 * Describes a one-argument function named mwacsc to the host. The constructor stores the name and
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

  public class mwacsc : IFunction, IDisposable

  {
    /// <summary>
    /// Set only in the constructor; GetTermInfo takes its Text and Type from here.
    /// </summary>
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwacsc' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwacsc(int childCount)
    {
      info = new Term("mwacsc", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwacsc_info;
      mwacsc_info = "inverse cosecant.";
      args = new ArgumentInfo[1];
      args[0] = new ArgumentInfo(ArgumentSections.Default);

      // lang is never read, so all languages see this one text.
      return new TermInfo(info.Text, info.Type, mwacsc_info, 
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
      // Returns false and leaves result unwritten, so no value comes from here.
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

static mwacsc()
{
	// The one accepted count, 1, matches the single ArgumentInfo in GetTermInfo.
	Arguments = new int[]{1};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
