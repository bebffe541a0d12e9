/*
 * Tests mwfprintf and mwfscanf against real files. xUnit creates a new instance of the class for
 * each test, so each test gets its own random folder under the temporary path, created in the
 * constructor and deleted with its contents in Dispose.
 */
using System;
using System.IO;
using Xunit;

namespace MatlabCppMathLibrary.Tests
{
	/// <summary>mwfprintf and mwfscanf on files in a temporary folder (absolute names, as the plug-in changes the current directory).</summary>
	public class FileTests : IDisposable
	{
		readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public FileTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		string Name(string file)
		{
			// The quotes make the path a worksheet string literal; the worksheet parser keeps
			// everything up to the next quote unchanged.
			return "\"" + Path.Combine(folder, file) + "\"";
		}

		[Fact]
		public void WriteThenReadReusesTheFormatAndShapesBySize()
		{
			// The result is the number of characters written: "1 3.000000\n" twice makes 22. The
			// data is consumed column by column (1, 3, 2, 4), and the format is reused for each
			// pair.
			Host.Equal("22", Host.Numeric("mwfprintf", Name("t.txt"), "\"w\"", "\"%d %f\\n\"", "[1, 2; 3, 4]"));
			Assert.Equal("1 3.000000\n2 4.000000\n", File.ReadAllText(Path.Combine(folder, "t.txt")));
			Host.Equal("[1; 3; 2; 4]", Host.Numeric("mwfscanf", Name("t.txt"), "\"r\"", "\"%f\""));
			Host.Equal("[1; 3; 2]", Host.Numeric("mwfscanf", Name("t.txt"), "\"r\"", "\"%f\"", "3"));
			Host.Equal("[1, 2; 3, 4]", Host.Numeric("mwfscanf", Name("t.txt"), "\"r\"", "\"%f\"", "[2, 2]"));
			Host.Equal("[1, 2, 0; 3, 4, 0]", Host.Numeric("mwfscanf", Name("t.txt"), "\"r\"", "\"%f\"", "[2, 3]"));
			// With [3, Infinity] the four values fill three rows column by column: [1, 3, 2] and
			// then [4, 0, 0].
			Host.Equal("[1, 4; 3, 0; 2, 0]", Host.Numeric("mwfscanf", Name("t.txt"), "\"r\"", "\"%f\"", "[3, Infinity]"));
		}

		/// <summary>
		/// In these C# strings "\\n" is a backslash and an n, which the plug-in turns into a
		/// newline. A %d given 1.5 prints as %e. The case "%d, %d;" with three values stops at the
		/// first conversion left without data, giving "1, 2;3, ".
		/// </summary>
		[Theory]
		[InlineData("%e|%g|%g|%.3g\\n", "[1, 0.0001, 1234567, 3.14159]", "1.000000e+00|0.0001|1.23457e+06|3.14\n")]
		[InlineData("%x %#X %o %c%s", "[255, 255, 8, 72, 105]", "ff 0XFF 10 Hi")]
		[InlineData("[%5.1f|%-4d|%+d|%05d|%.3d]", "[3.14159, 7, 2, -42, 7]", "[  3.1|7   |+2|-0042|007]")]
		[InlineData("%d%%\\t\\\\%d\\n", "[50, 1.5]", "50%\t\\1.500000e+00\n")]
		[InlineData("%d, %d;", "[1, 2, 3]", "1, 2;3, ")]
		[InlineData("%d %f %g", "[Infinity, -Infinity, 0/0]", "Inf -Inf NaN")]
		public void WriteConvertsAsC(string format, string data, string text)
		{
			// The expected character count is compared as a number.
			Host.Equal(text.Length.ToString(), Host.Numeric("mwfprintf", Name("f.txt"), "\"w\"", "\"" + format + "\"", data));
			Assert.Equal(text, File.ReadAllText(Path.Combine(folder, "f.txt")));
		}

		[Theory]
		[InlineData("x=1;x=2.5e1;x=abc", "x=%f;", "[1; 25]")]
		[InlineData("12 ab\n3", "%d %s", "[12; 97; 98; 3]")]
		[InlineData("0x1F 017 -5 3.5", "%i", "[31; 15; -5; 3]")]
		public void ReadStopsAtTheFirstMismatch(string text, string format, string expected)
		{
			// The text has no conversions, so the data 0 is not printed and the file holds the
			// text as it is.
			Host.Numeric("mwfprintf", Name("r.txt"), "\"w\"", "\"" + text + "\"", "0");
			// Traced cases: "%s" reads "ab" as the codes 97 and 98. "%i" reads 0x1F as 31 and 017
			// as octal 15, and it reads 3.5 only as 3 before stopping.
			Host.Equal(expected, Host.Numeric("mwfscanf", Name("r.txt"), "\"r\"", "\"" + format + "\""));
		}

		[Fact]
		public void AppendWritesAtTheEnd()
		{
			// "wt" truncates the file, and "a" and "a+" both append.
			Host.Numeric("mwfprintf", Name("a.txt"), "\"wt\"", "\"%d\\n\"", "1");
			Host.Numeric("mwfprintf", Name("a.txt"), "\"a\"", "\"%d\\n\"", "2");
			Host.Numeric("mwfprintf", Name("a.txt"), "\"a+\"", "\"%d\\n\"", "3");
			Assert.Equal("1\n2\n3\n", File.ReadAllText(Path.Combine(folder, "a.txt")));
		}

		[Fact]
		public void NothingReadIsEmptyAndAMissingFileFails()
		{
			Host.Numeric("mwfprintf", Name("e.txt"), "\"w\"", "\"abc\"", "0");
			// A file with no number to read gives an empty matrix. A missing file and a missing
			// folder both fail with the same message.
			Assert.Empty(Host.Elements(Host.Numeric("mwfscanf", Name("e.txt"), "\"r\"", "\"%f\"")));
			Assert.Equal("Invalid file identifier.", Host.Error("mwfscanf", Name("missing.txt"), "\"r\"", "\"%f\""));
			Assert.Equal("Invalid file identifier.", Host.Error("mwfprintf", Name("no/t.txt"), "\"w\"", "\"%d\"", "1"));
		}
	}
}
