/*
 * Two static holders keep the values last passed to their Init methods, so other code can reach
 * the store and related terms without passing them along. Each Init overwrites every field. The
 * store parameter is read once, so a later reassignment of the caller's variable is not seen here.
 */
using SMath.Manager;
using SMath.Math;

namespace CppMathLibrary
{
	/// <summary>
	/// Access to math-package context
	/// </summary>
	public class SolveContext
	{
		public static bool isMatrix;
		public static Store store;
		public static Entry system;

		public static void Init(bool isMatrix, Entry system, 
								ref Store store)
		{
			SolveContext.isMatrix = isMatrix;
			SolveContext.system   = system;
			SolveContext.store    = store;
		}
	}

	/// <summary>
	/// Access to fun-math-package context
	/// </summary>
	public class FunmContext
	{
		public static Store store;
		public static Term[] func;
		public static Term x;

		public static void Init(Term x, Term[] func,
								ref Store store)
		{
			FunmContext.x     = x;
			FunmContext.func  = func;
			FunmContext.store = store;
		}
	}
} // CppMathLibrary
