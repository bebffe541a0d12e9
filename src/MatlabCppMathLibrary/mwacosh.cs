/*
 * Describes a one-argument function named mwacosh to the host. The constructor stores the name and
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

  public class mwacosh : IFunction, IDisposable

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
    /// This is the constructor. The function name is 'mwacosh' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwacosh(int childCount)
    {
      info = new Term("mwacosh", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwacosh_info;
      mwacosh_info = "inverse hyperbolic cosine.";
      args = new ArgumentInfo[1];
      args[0] = new ArgumentInfo(ArgumentSections.Default);

      // The same text and slot are returned for every lang value.
      return new TermInfo(info.Text, info.Type, mwacosh_info, 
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
      // Always false, leaving result as the caller passed it.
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
      // Runs after Dispose(true) so the runtime skips finalizing this instance.
      GC.SuppressFinalize(this);
    }
#endregion

static mwacosh()
{
	// The single count, 1, equals the slot count in GetTermInfo.
	Arguments = new int[]{1};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
