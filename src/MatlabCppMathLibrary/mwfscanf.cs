/*
 * Describes a function named mwfscanf to the host and also holds two static context classes.
 * GetTermInfo chooses a three- or four-argument layout from the child count stored in the
 * constructor. NumericEvaluation reports success without producing a value. SolveContext and
 * FunmContext keep a Store and an Entry in static fields set by their Init methods, so every
 * reader in the process shares them and each Init replaces the last values.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Manager;
using System.Collections.Generic;

namespace MatlabCppMathLibrary
{

  public class mwfscanf : IFunction, IDisposable

  {
    private Term info;

    public virtual Term Info
    {
      get { return info; }
    }

    /// <summary>
    ///
    /// This is the constructor. The function name is 'mwfscanf' and 
    /// it contains childCount child terms.
    ///
    /// </summary>
    public mwfscanf(int childCount)
    {
      info = new Term("mwfscanf", TermType.Function, childCount);
    }

    /// <summary>
    /// 
    /// This function provides static information about the function.
    /// 
    /// </summary>
    public virtual TermInfo GetTermInfo(string lang)
    {
      List<ArgumentInfo> args = new List<ArgumentInfo>();
      string mwfscanf_info;
      // Only a child count of exactly 4 gets the size slot; any other count takes this branch. For
      // example, childCount 3 yields three Symbolic slots and the shorter help text.
      if (info.ChildCount != 4)
      {
        mwfscanf_info = "( file, permission, format ) - read formatted data from file.";
        args.Add(new ArgumentInfo(ArgumentSections.Symbolic));
        args.Add(new ArgumentInfo(ArgumentSections.Symbolic));
        args.Add(new ArgumentInfo(ArgumentSections.Symbolic));
      }
      else
      {
        mwfscanf_info = "( file, permission, format, size ) - read formatted data from file.";
        args.Add(new ArgumentInfo(ArgumentSections.Symbolic));
        args.Add(new ArgumentInfo(ArgumentSections.Symbolic));
        args.Add(new ArgumentInfo(ArgumentSections.Symbolic));
        // The fourth argument, size, is a Default slot, unlike the three Symbolic ones before it.
        args.Add(new ArgumentInfo(ArgumentSections.Default));
      }

      return new TermInfo(info.Text, info.Type, mwfscanf_info, 
		FunctionSections.Main, true, args.ToArray());
    }

    /// <summary>
    /// 
    /// This function performs numerical proxy expression evaluation.
    /// 
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
    {
      // Returns true but never assigns result, so result keeps whatever the caller passed in.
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

static mwfscanf()
{
	// The two accepted counts, 3 and 4, are the same two cases that GetTermInfo distinguishes.
	Arguments = new int[]{3,4};
}

    /// <summary>
    /// SDK Documentation : Symbolic proxy function argument information
    /// </summary>
public	static int[] Arguments;
  }

  public class SolveContext
  {
  public static bool isMatrix;
  public static Store store;
  public static Entry system;
  public SolveContext() {}
  public static void Init([MarshalAs(UnmanagedType.U1)]  bool isMatrix,
                        Entry system, ref Store store) 
      {
      // All three fields are overwritten on every call, so a later Init replaces the flag, system
      // and store seen by all readers.
      SolveContext.isMatrix = isMatrix; 
      SolveContext.system = system; 
      SolveContext.store = store;
      }
  }

  public class FunmContext
  {
  public static Store store;
  public static Entry func;
  public static Term x;
  public FunmContext() {}
  public static void Init(Term x, Entry func,Store store) 
      {
      FunmContext.x = x; 
      FunmContext.func = func; 
      FunmContext.store = store;
      }
  }
}
