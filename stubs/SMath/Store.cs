// Stand-in for SMath Studio's SDK (namespace SMath.Math): the worksheet's definitions, and an
// expression kept as terms.
using System.Collections.Generic;
using SMath.Manager;
using SMath.Math.Numeric;

namespace SMath.Math
{
	public class Store
	{
		Dictionary<string, TNumber> variables = new Dictionary<string, TNumber>();
		Dictionary<string, KeyValuePair<string[], Term[]>> functions = new Dictionary<string, KeyValuePair<string[], Term[]>>();

		public void AddVariable(string name, TNumber value) { variables[name] = value; }

		public bool TryGetVariable(string name, out TNumber value) { return variables.TryGetValue(name, out value); }

		public void AddFunction(string name, string[] parameters, Term[] body)
		{
			functions[name + "/" + parameters.Length] = new KeyValuePair<string[], Term[]>(parameters, body);
		}

		public bool TryGetFunction(string name, int argsCount, out string[] parameters, out Term[] body)
		{
			KeyValuePair<string[], Term[]> f;
			bool found = functions.TryGetValue(name + "/" + argsCount, out f);
			parameters = f.Key;
			body = f.Value;
			return found;
		}

		/// <summary>A copy whose definitions can change without touching this store.</summary>
		public Store Clone()
		{
			Store copy = new Store();
			copy.variables = new Dictionary<string, TNumber>(variables);
			copy.functions = new Dictionary<string, KeyValuePair<string[], Term[]>>(functions);
			return copy;
		}
	}

	public class Entry
	{
		public Term[] Terms;

		public Entry(Term[] terms) { Terms = terms; }
	}
}
