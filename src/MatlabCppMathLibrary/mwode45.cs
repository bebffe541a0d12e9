/*
 * Describes a five-argument function named mwode45 to the host. The constructor stores the name
 * and child count in a Term. GetTermInfo reports that Term with one Function slot, three Numeric
 * slots and one Out slot. NumericEvaluation reports success without computing anything, and the
 * static Arguments array sets the accepted count to 5.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;

namespace MatlabCppMathLibrary
{
  public class mwode45 : IFunction, IDisposable

  {
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwode45' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwode45(int childCount)
    {
      info = new Term("mwode45", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      ArgumentInfo[] args;
      string mwode45_info;
      mwode45_info = "(init, x1, x2, intvls, D) solve non-stiff differential equations, medium order method.";
      args = new ArgumentInfo[5];
      // Slots follow the order of the help text: init is a Function slot, and x1, x2 and intvls
      // are Numeric.
      args[0] = new ArgumentInfo(ArgumentSections.Function);
      args[1] = new ArgumentInfo(ArgumentSections.Numeric);
      args[2] = new ArgumentInfo(ArgumentSections.Numeric);
      args[3] = new ArgumentInfo(ArgumentSections.Numeric);
      // The fifth slot, D, is marked Out and is the only one built with the extra true flag.
      args[4] = new ArgumentInfo(ArgumentSections.Out, true);

      return new TermInfo(info.Text, info.Type, mwode45_info, 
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
      // Returns true while result stays exactly as the caller passed it.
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

static mwode45()
{
	// The single count, 5, equals the length of the args array in GetTermInfo.
	Arguments = new int[]{5};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

}
