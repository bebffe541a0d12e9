/*
 * Describes a five-argument function named mwode15s to the host. The constructor stores the name
 * and child count in a Term. GetTermInfo reports that Term with one Function slot, three Numeric
 * slots and one Out slot. NumericEvaluation reports success without computing anything, and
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
  public class mwode15s : IFunction, IDisposable

  {
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwode15s' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwode15s(int childCount)
    {
      info = new Term("mwode15s", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwode15s_info;
      // Only this help string separates the slot layout below from the other solver descriptors in
      // this library.
      mwode15s_info = "(init, x1, x2, intvls, D) solve stiff differential equations and DAEs, variable order method.";
      args = new ArgumentInfo[5];
      args[0] = new ArgumentInfo(ArgumentSections.Function);
      args[1] = new ArgumentInfo(ArgumentSections.Numeric);
      args[2] = new ArgumentInfo(ArgumentSections.Numeric);
      args[3] = new ArgumentInfo(ArgumentSections.Numeric);
      // The last slot, D, is the Out slot and carries the extra true flag; the four before it are
      // inputs.
      args[4] = new ArgumentInfo(ArgumentSections.Out, true);

      return new TermInfo(info.Text, info.Type, mwode15s_info, 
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
      // Returns true without assigning result, which stays as the caller passed it.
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

static mwode15s()
{
	// The single count, 5, equals the length of the args array built in GetTermInfo.
	Arguments = new int[]{5};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
