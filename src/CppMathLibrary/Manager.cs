/*
 * Manager finds, by reflection, every class in this assembly that implements IFunction and has a
 * public static Arguments int array, and creates one instance for each listed argument count. The
 * term descriptions of those instances are published in TermsHandled. ExpressionEvaluation and
 * NumericEvaluation hand a function term to the first instance whose Info equals it, and return
 * false when none does. Initialize must run before either evaluation method, because both iterate
 * the static functions list, which stays null until then. LogInfo and LogError append timestamped
 * lines to log.txt in the assembly's folder.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("CppMathLibrary")]
[assembly: AssemblyVersionAttribute("1.0.*")]

namespace CppMathLibrary
{
	public class Manager: IDisposable // Manages the library
	{
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// CodeBase is a file URI, so Uri.LocalPath is needed to turn it into an ordinary file
		/// system path.
		/// </summary>
		public static string AssemblyPath
		{
			get
			{
				Uri uri = new Uri(Assembly.GetExecutingAssembly().CodeBase);
				return uri.LocalPath;
			}
		}

		public static string LogFile
		{
			get
			{
				return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(AssemblyPath), "log.txt");
			}
		}

		public static void Initialize()
		{
			// Both collections are reset at the start, so calling Initialize again rebuilds them
			// instead of adding duplicates.
			functions = new System.Collections.Generic.List<IFunction>();
			// If the reflection below throws, TermsHandled is then an empty array rather than the
			// list from an earlier call.
			TermsHandled = new SMath.Manager.TermInfo[0];
			// Collects functions which are declared in this assembly
			Type[] types = System.Reflection.Assembly.GetExecutingAssembly().GetTypes();

			for (int i = 0; i < types.Length; i++)
			{
				Type type = types[i];
				if (type.IsClass && typeof(IFunction).IsAssignableFrom(type))
				{
					// Gets argument counts supported for the current function
					FieldInfo field = type.GetField("Arguments",
						System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.Static |
						System.Reflection.BindingFlags.GetField);

					// A class with no public static Arguments field is skipped. Each value in the
					// array is passed as the single constructor argument, so mwfft's { 1, 2 }
					// yields two instances, one built with 1 and one with 2.
					if (field != null)
					{
						// Creates objects for all supported argument counts
						foreach (int arg in (int[])field.GetValue(null))
							functions.Add(Activator.CreateInstance(type, arg) as IFunction);
					}
				}
			} // for

			System.Collections.Generic.List<SMath.Manager.TermInfo> infos =
				new System.Collections.Generic.List<SMath.Manager.TermInfo>();
			// TermsHandled is built in the same order as functions, one entry per instance.
			foreach (IFunction function in functions)
			{
				// Gets information about the function in the current language
				infos.Add(function.GetTermInfo(SMath.Manager.GlobalParams.CurLang3Letter));
			}
			TermsHandled = infos.ToArray();
		} // Initialize()

		public static void LogInfo(string format, params object[] args)
		{
			string message = String.Format(format, args);
			// "[INFO ]" is padded to the width of "[ERROR]" so that messages line up, e.g. "<date>
			// <time> [INFO ] text" followed by a newline.
			string info = String.Format("{0} {1} [INFO ] {2}{3}",
				DateTime.Now.ToShortDateString(),
				DateTime.Now.ToLongTimeString(),
				message, Environment.NewLine);
			// Each call opens the file, appends to it and closes it, creating the file if it does
			// not exist yet.
			System.IO.File.AppendAllText(LogFile, info, System.Text.Encoding.UTF8);
		}

		public static void LogError(string format, params object[] args)
		{
			string message = String.Format(format, args);
			string info = String.Format("{0} {1} [ERROR] {2}{3}",
				DateTime.Now.ToShortDateString(),
				DateTime.Now.ToLongTimeString(),
				message, Environment.NewLine);
			System.IO.File.AppendAllText(LogFile, info, System.Text.Encoding.UTF8);
		}

		public static bool ExpressionEvaluation(SMath.Manager.Term	 @value,
												SMath.Manager.Term[][] args, 
												ref SMath.Math.Store	 context,
												ref SMath.Manager.Term[] result)
		{
			// Handle only functions
			if (@value.Type != SMath.Manager.TermType.Function)
				return false;

			// The search is linear and the first instance whose Info equals the term wins; its
			// return value is passed back unchanged.
			foreach (IFunction function in functions)
				// Find handler
				if (function.Info.Equals(@value))
				{
					// Calculate
					return function.ExpressionEvaluation(@value, args, ref context, ref result);
				}
			return false;
		}

		public static bool NumericEvaluation(SMath.Manager.Term				   @value,
											 SMath.Math.Numeric.TNumber[] args,
											 ref SMath.Math.Numeric.TNumber	 result)
		{
			// Handle only functions
			if (@value.Type != SMath.Manager.TermType.Function)
				return false;

			foreach (IFunction function in functions)
				// Find handler
				if (function.Info.Equals(@value))
				{
					// Calculate
					return function.NumericEvaluation(@value, args, ref result);
				}
			return false;
		}

		/// <summary>
		/// Null until Initialize runs; filled only there.
		/// </summary>
		private static System.Collections.Generic.List<IFunction> functions;
		public static SMath.Manager.TermInfo[] TermsHandled;
	} // Manager
} // namespace CppMathLibrary
