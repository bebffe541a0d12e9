// Stand-in for SMath Studio's SDK (namespace SMath.Manager): terms, their descriptions and the
// plug-in interfaces, with only the members the plug-in and the host stand-in use.
using System;
using SMath.Math;
using SMath.Math.Numeric;

namespace SMath.Manager
{
	public enum TermType { Operand, Operator, Function }

	[Flags]
	public enum ArgumentSections
	{
		Default = 0, Normal = 1, Scalar = 2, Matrix = 4, MatrixOnly = 8, ReadOnly = 16, Short = 32,
		String = 64, Numeric = 128, RealNumber = 256, MustBeAnInteger = 512, CanBeAnyTerm = 1024,
		List = 2048, List2Dim = 4096, ListMatrixExpression = 8192
	}

	public enum FunctionSections { None, Unknown, Main }

	/// <summary>One token of an expression in reverse Polish notation.</summary>
	public class Term
	{
		public string Text;
		public TermType Type;
		public int ChildCount;

		public Term(string text, TermType type, int childCount)
		{
			Text = text;
			Type = type;
			ChildCount = childCount;
		}

		public int ArgsCount { get { return ChildCount; } }

		public override bool Equals(object obj)
		{
			Term t = obj as Term;
			return t != null && t.Text == Text && t.Type == Type && t.ChildCount == ChildCount;
		}

		public override int GetHashCode() { return (Text ?? "").GetHashCode() ^ ChildCount; }

		public override string ToString() { return Text; }
	}

	public class ArgumentInfo
	{
		public ArgumentSections Section;

		public ArgumentInfo(ArgumentSections section) { Section = section; }
	}

	public class TermInfo
	{
		public string Text;
		public TermType Type;
		public string Description;
		public ArgumentInfo[] Arguments;

		public TermInfo(string text, TermType type, string description, FunctionSections section, bool canBeCompiled, ArgumentInfo[] arguments)
		{
			Text = text;
			Type = type;
			Description = description;
			Arguments = arguments;
		}

		public int ArgsCount { get { return Arguments.Length; } }
	}

	public static class GlobalParams
	{
		public static string CurLang3Letter = "ENG";
	}

	public class SessionProfile { }

	public class AssemblyInfo
	{
		public string Title;
		public Version Version;
		public Guid Guid;

		public AssemblyInfo(string title, Version version, Guid guid)
		{
			Title = title;
			Version = version;
			Guid = guid;
		}
	}

	/// <summary>A plug-in that offers terms: the host calls Initialize, lists the terms, and calls Dispose at the end.</summary>
	public interface IPluginHandleEvaluation : IDisposable
	{
		AssemblyInfo[] Dependences { get; }
		void Initialize();
		TermInfo[] GetTermsHandled(SessionProfile sessionProfile);
	}

	/// <summary>Evaluates a call from its unevaluated arguments; false hands it to numeric evaluation.</summary>
	public interface IPluginLowLevelEvaluation
	{
		bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result);
	}

	/// <summary>Evaluates a call from its evaluated arguments.</summary>
	public interface IPluginMathNumericEvaluation
	{
		bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result);
	}
}
