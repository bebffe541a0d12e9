// Stand-in for SMath Studio, the host: loads the plug-ins in plugins/ as the host does (creates each
// IPluginHandleEvaluation, calls Initialize and lists its terms), evaluates the worksheet lines of a
// file or of standard input, and disposes the plug-ins at the end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using SMath.Manager;
using SMath.Math.Symbolic;

namespace SMathStudio
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string plugins = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "plugins");
			List<IPluginHandleEvaluation> loaded = new List<IPluginHandleEvaluation>();
			foreach (string file in Directory.GetFiles(plugins, "*.dll"))
				foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
					if (typeof(IPluginHandleEvaluation).IsAssignableFrom(type) && !type.IsAbstract)
					{
						IPluginHandleEvaluation plugin = (IPluginHandleEvaluation)Activator.CreateInstance(type);
						plugin.Initialize();
						TermInfo[] terms = plugin.GetTermsHandled(new SessionProfile());
						HashSet<string> names = new HashSet<string>();
						foreach (TermInfo term in terms)
						{
							Console.WriteLine("{0}({1}) - {2}", term.Text, term.ArgsCount, term.Description);
							names.Add(term.Text);
						}
						Console.WriteLine("{0}: {1} functions, {2} terms", type.FullName, names.Count, terms.Length);
						Evaluator.Register(plugin, terms);
						loaded.Add(plugin);
					}

			string log = Path.Combine(plugins, "log.txt");
			Worksheet worksheet = new Worksheet();
			int failures = 0;
			using (TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In)
			{
				string line;
				while ((line = input.ReadLine()) != null)
				{
					long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
					try
					{
						string shown = worksheet.Run(line);
						if (shown != null) Console.WriteLine(shown);
					}
					catch (Exception e)
					{
						failures++;
						Console.WriteLine("{0} error: {1}", line.Trim(), LoggedError(log, logged) ?? e.Message);
					}
				}
			}

			foreach (IPluginHandleEvaluation plugin in loaded)
				plugin.Dispose();
			return failures == 0 ? 0 : 1;
		}

		/// <summary>The message of the last error a plug-in logged after the given length of its log.</summary>
		public static string LoggedError(string log, long from)
		{
			if (!File.Exists(log)) return null;
			string message = null;
			using (FileStream stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				stream.Seek(from, SeekOrigin.Begin);
				foreach (string entry in new StreamReader(stream).ReadToEnd().Split('\n'))
				{
					Match m = Regex.Match(entry, @"\[ERROR\] \[[\w.()]+\] \w+\(\d+\) (.*)");
					if (m.Success) message = m.Groups[1].Value.Trim();
				}
			}
			return message;
		}
	}
}
