/*
 * Describes a one-argument function named mwacot to the host. The constructor stores the name and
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

  public class mwacot : IFunction, IDisposable

  {
    /// <summary>
    /// Set only in the constructor; both Info and GetTermInfo read it.
    /// </summary>
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwacot' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwacot(int childCount)
    {
      info = new Term("mwacot", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwacot_info;
      mwacot_info = "inverse cotangent.";
      args = new ArgumentInfo[1];
      args[0] = new ArgumentInfo(ArgumentSections.Default);

      // lang is ignored, so the text is identical for every language.
      return new TermInfo(info.Text, info.Type, mwacot_info, 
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
      // Returns false without assigning result, so no value is produced here.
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

static mwacot()
{
	// The only accepted count, 1, matches the single ArgumentInfo.
	Arguments = new int[]{1};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
