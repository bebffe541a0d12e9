using System;
using System.IO;
using System.Text;

namespace Extension
{
	/// <summary>
	/// What mwfprintf and mwfscanf share: a file opened with a MATLAB fopen permission, and the
	/// backslash escapes of a format.
	/// </summary>
	public static class FormattedFiles
	{
		/// <summary>
		/// The file opened for "r", "w", "a", "r+", "w+" or "a+", with an optional "t" or "b"; "a+"
		/// opens at the start, the writer moves to the end.
		/// </summary>
		public static FileStream Open(string file, string permission)
		{
			FileMode mode;
			FileAccess access;
			switch (permission.Replace("t", "").Replace("b", ""))
			{
				case "r": mode = FileMode.Open; access = FileAccess.Read; break;
				case "w": mode = FileMode.Create; access = FileAccess.Write; break;
				case "a": mode = FileMode.Append; access = FileAccess.Write; break;
				case "r+": mode = FileMode.Open; access = FileAccess.ReadWrite; break;
				case "w+": mode = FileMode.Create; access = FileAccess.ReadWrite; break;
				case "a+": mode = FileMode.OpenOrCreate; access = FileAccess.ReadWrite; break;
				default: throw new Exception("Invalid file identifier.");
			}
			try
			{
				return new FileStream(file, mode, access);
			}
			catch (Exception)
			{
				throw new Exception("Invalid file identifier.");
			}
		}

		/// <summary>The format with \a \b \f \n \r \t \v and \\ replaced by the characters they stand for.</summary>
		public static string Unescape(string format)
		{
			StringBuilder text = new StringBuilder();
			for (int k = 0; k < format.Length; k++)
			{
				int e = format[k] == '\\' && k + 1 < format.Length ? "abfnrtv\\".IndexOf(format[k + 1]) : -1;
				if (e < 0)
					text.Append(format[k]);
				else
				{
					text.Append("\a\b\f\n\r\t\v\\"[e]);
					k++;
				}
			}
			return text.ToString();
		}
	}
}
