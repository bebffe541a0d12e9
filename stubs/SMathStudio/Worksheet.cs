// Stand-in for SMath Studio's worksheet: reads lines such as "f(x, y) := expr", "name := expr" and
// "expr =", turns expressions into terms in reverse Polish notation and evaluates them in a Store.
using System;
using System.Collections.Generic;
using System.Globalization;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Format;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace SMathStudio
{
	public class Worksheet
	{
		public Store Store = new Store();

		/// <summary>Runs one line; returns what the worksheet shows for it, or null for a definition or a blank line.</summary>
		public string Run(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) return null;
			int define = line.IndexOf(":=");
			if (define > 0)
			{
				Parser left = new Parser(line.Substring(0, define));
				string name = left.Name();
				Term[] body = Parse(line.Substring(define + 2));
				if (left.Peek('('))
					Store.AddFunction(name, left.Parameters(), body);
				else
					Store.AddVariable(name, Evaluator.NumericCalculation(body, Store));
				return null;
			}
			if (!line.EndsWith("=")) throw new FormatException("A line defines with := or evaluates with =.");
			return line + " " + NumberFormat.Format(Evaluate(line.Substring(0, line.Length - 1)));
		}

		public TNumber Evaluate(string expression)
		{
			return Evaluator.NumericCalculation(Parse(expression), Store);
		}

		public static Term[] Parse(string expression)
		{
			Parser parser = new Parser(expression);
			List<Term> terms = new List<Term>();
			parser.Expression(terms);
			parser.End();
			return terms.ToArray();
		}

		class Parser
		{
			string text;
			int pos;

			public Parser(string text) { this.text = text; }

			void Space() { while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++; }

			public bool Peek(char c) { Space(); return pos < text.Length && text[pos] == c; }

			bool Accept(char c)
			{
				if (!Peek(c)) return false;
				pos++;
				return true;
			}

			void Expect(char c)
			{
				if (!Accept(c)) throw new FormatException(string.Format("'{0}' expected at {1}.", c, pos + 1));
			}

			public void End()
			{
				Space();
				if (pos < text.Length) throw new FormatException(string.Format("Unexpected '{0}' at {1}.", text[pos], pos + 1));
			}

			public string Name()
			{
				Space();
				int start = pos;
				while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_') && (pos > start || !char.IsDigit(text[pos]))) pos++;
				if (pos == start) throw new FormatException(string.Format("A name expected at {0}.", pos + 1));
				return text.Substring(start, pos - start);
			}

			public string[] Parameters()
			{
				List<string> names = new List<string>();
				Expect('(');
				do names.Add(Name()); while (Accept(','));
				Expect(')');
				End();
				return names.ToArray();
			}

			public void Expression(List<Term> terms)
			{
				Product(terms);
				while (Peek('+') || Peek('-'))
				{
					string op = text[pos++].ToString();
					Product(terms);
					terms.Add(new Term(op, TermType.Operator, 2));
				}
			}

			void Product(List<Term> terms)
			{
				Unary(terms);
				while (Peek('*') || Peek('/'))
				{
					string op = text[pos++].ToString();
					Unary(terms);
					terms.Add(new Term(op, TermType.Operator, 2));
				}
			}

			void Unary(List<Term> terms)
			{
				if (Accept('-'))
				{
					Unary(terms);
					terms.Add(new Term("-", TermType.Operator, 1));
				}
				else
				{
					Postfix(terms);
					if (Accept('^'))
					{
						Unary(terms);
						terms.Add(new Term("^", TermType.Operator, 2));
					}
				}
			}

			void Postfix(List<Term> terms)
			{
				Primary(terms);
				while (Accept('['))
				{
					int count = List(terms, ']');
					terms.Add(new Term("el", TermType.Function, count + 1));
				}
			}

			int List(List<Term> terms, char close)
			{
				int count = 0;
				if (!Accept(close))
				{
					do { Expression(terms); count++; } while (Accept(','));
					Expect(close);
				}
				return count;
			}

			void Primary(List<Term> terms)
			{
				Space();
				if (pos >= text.Length) throw new FormatException("Unexpected end of the expression.");
				char c = text[pos];
				if (Accept('('))
				{
					Expression(terms);
					Expect(')');
				}
				else if (Accept('['))
					Matrix(terms);
				else if (c == '"')
				{
					int end = text.IndexOf('"', pos + 1);
					if (end < 0) throw new FormatException("Unterminated string.");
					terms.Add(new Term(text.Substring(pos, end - pos + 1), TermType.Operand, 0));
					pos = end + 1;
				}
				else if (char.IsDigit(c) || c == '.')
				{
					int start = pos;
					while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
					if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E'))
					{
						pos++;
						if (pos < text.Length && (text[pos] == '+' || text[pos] == '-')) pos++;
						while (pos < text.Length && char.IsDigit(text[pos])) pos++;
					}
					string number = text.Substring(start, pos - start);
					double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
					terms.Add(new Term(number, TermType.Operand, 0));
				}
				else
				{
					string name = Name();
					if (Accept('('))
						terms.Add(new Term(name, TermType.Function, List(terms, ')')));
					else
						terms.Add(new Term(name, TermType.Operand, 0));
				}
			}

			/// <summary>[a, b; c, d]: the elements row by row, then the numbers of rows and columns.</summary>
			void Matrix(List<Term> terms)
			{
				int rows = 0, cols = 0;
				if (!Accept(']'))
				{
					do
					{
						int count = 0;
						do { Expression(terms); count++; } while (Accept(','));
						if (rows > 0 && count != cols) throw new FormatException("Rows of a matrix differ in length.");
						cols = count;
						rows++;
					} while (Accept(';'));
					Expect(']');
				}
				terms.Add(new Term(rows.ToString(CultureInfo.InvariantCulture), TermType.Operand, 0));
				terms.Add(new Term(cols.ToString(CultureInfo.InvariantCulture), TermType.Operand, 0));
				terms.Add(new Term("mat", TermType.Function, rows * cols + 2));
			}
		}
	}
}
