// Stand-in for SMath Studio's SDK (namespace SMath.Math.Format): a value as the worksheet shows it,
// to five significant digits: 3-4i, [1, 2; 5, 0], "text". A part smaller than 1e-12 of the largest
// finite magnitude in the value shows as 0, as the round-off of double arithmetic; infinite and NaN
// elements do not count toward the largest.
using System.Globalization;
using System.Numerics;
using System.Text;
using SMath.Math.Numeric;

namespace SMath.Math.Format
{
	public static class NumberFormat
	{
		public static string Format(TNumber value)
		{
			TMatrix m = value.obj as TMatrix;
			if (value.obj is string) return "\"" + value.obj + "\"";
			if (m == null) return Format((Complex)value.obj, Finite(Complex.Abs((Complex)value.obj)) * 1e-12);
			double largest = 0;
			foreach (TNumber element in m.unit)
				largest = System.Math.Max(largest, Finite(Complex.Abs((Complex)element.obj)));
			StringBuilder text = new StringBuilder("[");
			for (int r = 0; r < m.unit.GetLength(0); r++)
				for (int c = 0; c < m.unit.GetLength(1); c++)
					text.Append(c > 0 ? ", " : r > 0 ? "; " : "").Append(Format((Complex)m.unit[r, c].obj, largest * 1e-12));
			return text.Append("]").ToString();
		}

		static string Format(Complex z, double negligible)
		{
			z = new Complex(System.Math.Abs(z.Real) < negligible ? 0 : z.Real, System.Math.Abs(z.Imaginary) < negligible ? 0 : z.Imaginary);
			if (z.Imaginary == 0) return Real(z.Real);
			string im = System.Math.Abs(z.Imaginary) == 1 ? "i" : Real(System.Math.Abs(z.Imaginary)) + "i";
			if (z.Real == 0) return (z.Imaginary < 0 ? "-" : "") + im;
			return Real(z.Real) + (z.Imaginary < 0 ? "-" : "+") + im;
		}

		static double Finite(double magnitude)
		{
			return double.IsInfinity(magnitude) || double.IsNaN(magnitude) ? 0 : magnitude;
		}

		static string Real(double x)
		{
			return x == 0 ? "0" : x.ToString("G5", CultureInfo.InvariantCulture);
		}
	}
}
