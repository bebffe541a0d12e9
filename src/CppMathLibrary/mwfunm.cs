using System;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;
using SMath.Manager;
using Extension;

namespace CppMathLibrary {
	/// <summary>
	/// Registers the worksheet function "mwfunm". Each instance builds its Term once, from the
	/// argument count the host passes in.
	/// </summary>
	public class mwfunm : IFunction, IDisposable {
		
		public mwfunm(int childCount) {
			info = new Term("mwfunm", TermType.Function, childCount);
		}
		
		public static int[] Arguments = new int[] { 2 };
		private Term info;
		
	/// <summary>
	/// Returns Information about the mwfunm function.
	/// </summary>
		public virtual Term Info { 
			get {
				return info;
			}
		}
		
	/// <summary>
	/// Returns descriptive Information about the mwfunm function.
	/// </summary>
		public virtual TermInfo GetTermInfo(string lang) {
			string description = "(A,FUN) for a matrix argument A, evaluates the matrix version of the function FUN.";
			// Declares two arguments in order: the matrix A first, then FUN as a string. The lang
			// parameter is never read.
			return new TermInfo(info.Text, info.Type, description, FunctionSections.Unknown, true, new ArgumentInfo[] { new ArgumentInfo(ArgumentSections.Matrix), new ArgumentInfo(ArgumentSections.String) });
		}
		 
	/// <summary>
	/// The numeric evaluation of the mwfunm function.
	/// </summary>
		public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result) {
			// V FUN(D) V^-1 on the eigendecomposition A = V D V^-1; this library's one-argument
			// function "mw" + FUN gives FUN of the eigenvalues. Real for a real A where FUN(A) is.
			Matrix<Complex> a = args[0].ToMatrix();
			Evd<Complex> evd = a.Evd();
			string fun = args[1].ToStr();
			TNumber d = null;
			if (!Manager.NumericEvaluation(new Term("mw" + fun, TermType.Function, 1), new TNumber[] { evd.EigenValues.ToColumnMatrix().ToTNumber() }, ref d))
				throw new ArgumentException("Undefined function '" + fun + "'.");
			Matrix<Complex> f = evd.EigenVectors * Matrix<Complex>.Build.DenseOfDiagonalVector(d.ToMatrix().Column(0)) * evd.EigenVectors.Inverse();
			double norm = f.FrobeniusNorm();
			result = f.RealIf(a.IsReal() && f.ForAll(z => Math.Abs(z.Imaginary) <= 1e-12 * norm)).ToTNumber();
			return true;
		}

		public virtual bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			return Evaluation.Expression(this, root, args, ref context, ref result);
		}
	/// <summary>
	/// This method performs the dispose.
	/// </summary>		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing) {
		}
		
	/// <summary>
	/// This method invoke Dispose(true).
	/// </summary>
	  public void Dispose() {
		  // Dispose(true) runs before SuppressFinalize, so an override of Dispose(bool) can
		  // release its resources first.
		  Dispose(true);
		  GC.SuppressFinalize(this);
	  } //Dispose

	} //mwfunm
	
} //CppMathLibrary
