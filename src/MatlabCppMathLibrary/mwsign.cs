/*
 * Describes a one-argument function named mwsign to the host. The constructor fixes the name, type
 * and child count in a Term. GetTermInfo reports that Term with one Default argument slot, and
 * TryEvaluateExpression always declines.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;

namespace MatlabCppMathLibrary
{

  public class mwsign : IFunction, IDisposable

  {
    /// <summary>
    /// Set only in the constructor; both the Info getter and GetTermInfo read it.
    /// </summary>
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwsign' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwsign(int childCount)
    {
      info = new Term("mwsign", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwsign_info;
      mwsign_info = "signum function.";
      args = new ArgumentInfo[1];
      args[0] = new ArgumentInfo(ArgumentSections.Default);

      return new TermInfo(info.Text, info.Type, mwsign_info, 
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
      // Returns false without touching result, so a caller gets no value from this method.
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
      // Runs after Dispose(true) and stops the runtime from finalizing this instance.
      GC.SuppressFinalize(this);
    }
#endregion

static mwsign()
{
	// The single entry, 1, matches the one ArgumentInfo built in GetTermInfo.
	Arguments = new int[]{1};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
