using System;
using System.Numerics;
using SMath.Math.Numeric;

namespace Extension
{
	/// <summary>
	/// Helpers of the element-wise functions of several arguments.
	/// </summary>
	public static class BinaryFunctions
	{
		/// <summary>
		/// Several outputs, each an element-wise function of args (scalar expansion), side by side
		/// as the columns of one matrix, one row per element in column order.
		/// </summary>
		public static TNumber Columns(TNumber[] args, params Func<Complex[], Complex>[] outputs)
		{
			Complex[,] result = null;
			for (int k = 0; k < outputs.Length; k++)
			{
				Complex[,] a = Elementwise.Map(args, outputs[k]).ToComplexArray();
				if (result == null) result = new Complex[a.Length, outputs.Length];
				for (int e = 0; e < a.Length; e++)
					result[e, k] = a[e % a.GetLength(0), e / a.GetLength(0)];
			}
			return result.ToTNumber();
		}
	}
}
