/*
 * Describes a five-argument function named mwode113 to the host. The constructor stores the name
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
  public class mwode113 : IFunction, IDisposable

  {
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwode113' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwode113(int childCount)
    {
      info = new Term("mwode113", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwode113_info;
      mwode113_info = "(init, x1, x2, intvls, D) solve non-stiff differential equations, variable order method.";
      args = new ArgumentInfo[5];
      // The first slot, init, takes a Function, and x1, x2 and intvls follow as Numeric slots in
      // help-text order.
      args[0] = new ArgumentInfo(ArgumentSections.Function);
      args[1] = new ArgumentInfo(ArgumentSections.Numeric);
      args[2] = new ArgumentInfo(ArgumentSections.Numeric);
      args[3] = new ArgumentInfo(ArgumentSections.Numeric);
      // D is the fifth slot and the only Out slot, passed with the extra true flag.
      args[4] = new ArgumentInfo(ArgumentSections.Out, true);

      return new TermInfo(info.Text, info.Type, mwode113_info, 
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
      // Returns true, yet result is never written, so it keeps the value the caller supplied.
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

static mwode113()
{
	// The one accepted count, 5, matches the five ArgumentInfo entries above.
	Arguments = new int[]{5};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
