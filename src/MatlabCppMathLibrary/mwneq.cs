/*
 * Describes a two-argument function named mwneq to the host. The constructor stores the name and
 * child count in a Term. GetTermInfo turns that Term into help text with two Default argument
 * slots, and TryEvaluateExpression always declines to produce a value.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;

namespace MatlabCppMathLibrary
{

  public class mwneq : IFunction, IDisposable

  {
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwneq' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwneq(int childCount)
    {
      info = new Term("mwneq", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwneq_info;
      mwneq_info = "A ~= B.";
      args = new ArgumentInfo[2];
      args[0] = new ArgumentInfo(ArgumentSections.Default);
      args[1] = new ArgumentInfo(ArgumentSections.Default);

      // The lang parameter is never read, so every language gets the same text. Text and Type come
      // from the Term set in the constructor, so renaming it there changes the reported name too.
      return new TermInfo(info.Text, info.Type, mwneq_info, 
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
      // Always returns false and leaves result unwritten, so this object never supplies a value
      // itself.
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

static mwneq()
{
	// The array's single entry, 2, is the only accepted child count and matches the two slots
	// built in GetTermInfo.
	Arguments = new int[]{2};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
