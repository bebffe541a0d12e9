/*
 * Describes a five-argument function named mwode23s to the host. The constructor stores the name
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
  public class mwode23s : IFunction, IDisposable

  {
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwode23s' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwode23s(int childCount)
    {
      info = new Term("mwode23s", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwode23s_info;
      mwode23s_info = "(init, x1, x2, intvls, D) solve stiff differential equations, low order method.";
      args = new ArgumentInfo[5];
      // init is the Function slot, and x1, x2 and intvls are Numeric, in the order the help text
      // lists them.
      args[0] = new ArgumentInfo(ArgumentSections.Function);
      args[1] = new ArgumentInfo(ArgumentSections.Numeric);
      args[2] = new ArgumentInfo(ArgumentSections.Numeric);
      args[3] = new ArgumentInfo(ArgumentSections.Numeric);
      // The fifth slot, D, is the Out slot and the only one built with the extra true flag.
      args[4] = new ArgumentInfo(ArgumentSections.Out, true);

      return new TermInfo(info.Text, info.Type, mwode23s_info, 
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
      // Returns true, but result is left exactly as the caller passed it.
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

static mwode23s()
{
	// The one accepted count, 5, must match the number of slots in GetTermInfo.
	Arguments = new int[]{5};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
