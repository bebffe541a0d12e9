/*
 * Bridges the host math program to a separately built library: at start-up it unpacks an embedded
 * zip archive next to this assembly, loads cppmathlib32.dll from bin\win32, calls its static
 * CppMathLibrary.Manager.Initialize and reads Manager's TermsHandled list. GetTermsHandled hands
 * that list to the host, and ExpressionEvaluation and NumericEvaluation forward matching function
 * calls to Manager's static methods of the same names by reflection. The loaded assembly is the
 * shared state: while it is null, both evaluation methods decline every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using SMath.Math;
using SMath.Math.Numeric;

using SMath.Manager;

namespace MatlabCppMathLibrary
{
	public class Plugin : IPluginLowLevelEvaluation, IPluginMathNumericEvaluation, IPluginHandleEvaluation
	{
		TermInfo[] terms;
		AssemblyInfo[] dependences;
		/// <summary>
		/// Set only when Initialize loads the library; while null, both evaluation methods return
		/// false.
		/// </summary>
		private Assembly assembly;

		/// <summary>
		/// Returns a new copy of terms and logs each entry; terms is null until Initialize runs, so
		/// Initialize must come first.
		/// </summary>
		public TermInfo[] GetTermsHandled(SessionProfile sessionProfile)
		{
			List<TermInfo> rs = new List<TermInfo>();

			foreach (TermInfo ti in terms)
			{
				rs.Add(ti);

				Utilities.Logger.LogInfo(string.Format("[Plugin.Initialize()] {0}({1}) - {2}", ti.Text, ti.ArgsCount, ti.Description));
			}

			return rs.ToArray();
		}

		/// <summary>
		/// Returns names (and attributes) of external assemblies used by this plug-in. Can be also null, if no external assemblies used.
		/// </summary>
		public AssemblyInfo[] Dependences
		{
			get { return dependences; }
		}

        public static string AssemblyDirectory
        {
            get
            {
                // CodeBase is a file URI; Uri.LocalPath turns it into a file system path whose
                // directory holds log.txt, the unpacked archive and bin\win32.
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
				string localPath = new System.Uri(codeBase).LocalPath;
				return Path.GetDirectoryName(localPath);
            }
        }

        public static string LogFile
        {
            get {
                return Path.Combine(AssemblyDirectory, "log.txt");
			}
        }

		public static string CppMathLibrary
		{
			get
			{
				return Path.Combine(AssemblyDirectory, @"bin\win32\cppmathlib32.dll");
			}
		}

		static bool Is64Bit
		{
			get
			{
				return Marshal.SizeOf(typeof(IntPtr)) == 8;
			}
		}

		static bool CanWrite(string path)
		{
            FileIOPermission permission = new FileIOPermission(FileIOPermissionAccess.Write, path);
            try
            {
                permission.Demand();
                return true;
            }
            catch { }
            return false;
		}
		
		#region Extracting Archive
		public static void Unzip(byte[] ByteArray, string DestPath)
        {
			// SharpZipLib is loaded from embedded bytes and driven through reflection, so no
			// compile-time reference to it is needed.
			Assembly SharpZipLibrary = Assembly.Load(Properties.Resources.SharpZipLib);

			Type SharpZipInStream = SharpZipLibrary.GetType("ICSharpCode.SharpZipLib.Zip.ZipInputStream");

			Type SharpZipEntry = SharpZipLibrary.GetType("ICSharpCode.SharpZipLib.Zip.ZipEntry");
			object SharpZipInStreamInstance = Activator.CreateInstance(SharpZipInStream, new object[] { new MemoryStream(ByteArray)});
			object SharpZipEntryInstance;

			int size;
			byte[] data;

			bool IsFile;
			bool IsDirectory;
			string name;

			// GetNextEntry returns null after the last entry. Existing directories and files are
			// skipped, so a later run writes only what is missing and never overwrites an unpacked
			// file.
			while ((SharpZipEntryInstance = SharpZipInStream.InvokeMember("GetNextEntry", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, SharpZipInStreamInstance, null)) != null)
			{
                IsFile = (bool)SharpZipEntry.GetProperty("IsFile").GetValue(SharpZipEntryInstance, null);
                IsDirectory = (bool)SharpZipEntry.GetProperty("IsDirectory").GetValue(SharpZipEntryInstance, null);
                name = (string)SharpZipEntry.GetProperty("Name").GetValue(SharpZipEntryInstance, null);

				if (String.IsNullOrEmpty(name)) continue;

				name = Path.Combine(DestPath, name);

                try
                {
					if (IsDirectory)
					{
						if (Directory.Exists(name)) continue;
						Directory.CreateDirectory(name);
					}
                    else if (IsFile && !File.Exists(name))
                    {
						size = 2048;
						data = new byte[2048];
						using (FileStream streamWriter = File.Create(name))
						{
							do
							{
								// Read returns up to 2048 bytes of the current entry and 0 at its
								// end; the final zero-length Write does nothing and the loop then
								// stops.
								size = (int)SharpZipInStream.InvokeMember("Read", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, SharpZipInStreamInstance, new object[] { data, 0, data.Length });
								streamWriter.Write(data, 0, size);
							} while (size > 0);
						}
					}
                }
                catch
                {
					// A part-written file is removed, so the next start unpacks it again; Initialize
					// logs the error.
					if (IsFile && File.Exists(name)) File.Delete(name);
					throw;
                }
			}

			SharpZipInStream.InvokeMember("Close", BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, SharpZipInStreamInstance, null);
        }
		#endregion

		public void Initialize()
		{
			// no terms
			terms = new TermInfo[0];

			String cwd = Directory.GetCurrentDirectory();
			
			dependences = new AssemblyInfo[]
			{
				new AssemblyInfo("SMath Studio", new Version(0, 98), new Guid("a37cba83-b69c-4c71-9992-55ff666763bd"))
			};

			try
			{
				int ver_build = Assembly.GetExecutingAssembly().GetName().Version.Build;
				int ver_revision = Assembly.GetExecutingAssembly().GetName().Version.Revision;

				// Build is added as days to the DateTime created here and Revision as two-second
				// steps, so a revision of 1800 adds 3600 seconds, one hour.
				DateTime builddate = new DateTime(2000, 1, 1);
				builddate = builddate.AddDays(ver_build);
				builddate = builddate.AddSeconds(2 * ver_revision);

				string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
				
				Utilities.Logger.LogInfo(string.Format("{0}, version {1} ({2} {3})", AssemblyTitle, ver, builddate.ToLongDateString(), builddate.ToLongTimeString()));
				Utilities.Logger.LogInfo("[Plugin.Initialize()] Is64Bit() = " + Is64Bit);

				// In a 64-bit process this exception reaches the catch below, which only logs it,
				// so the plug-in loads with no functions.
				if (Is64Bit) throw new Exception("64bit platform not supported.");

                Unzip(Properties.Resources.mgrtlwin32, AssemblyDirectory);

				// The archive may leave cppmathlib32.dll in the assembly directory itself; it is
				// then moved into bin\win32, where CppMathLibrary points.
				if (!File.Exists(CppMathLibrary))
				{
					if (File.Exists(Path.Combine(AssemblyDirectory, "cppmathlib32.dll")))
					{
						File.Move(Path.Combine(AssemblyDirectory, "cppmathlib32.dll"), CppMathLibrary);
					}
					else
					{
						throw new Exception(string.Format("{0} not found.", Path.Combine(AssemblyDirectory, "cppmathlib32.dll")));
					}
				}

				// Loading and Manager.Initialize run with bin\win32 as the working directory; cwd
				// is restored after the catch, whether or not loading succeeded.
				Directory.SetCurrentDirectory(Path.Combine(AssemblyDirectory, @"bin\win32"));
				
				assembly = Assembly.LoadFile(CppMathLibrary);

				Type type = assembly.GetType("CppMathLibrary.Manager");
				type.InvokeMember("Initialize", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, null);

				// Without a TermsHandled field, terms stays empty even though assembly is loaded.
				FieldInfo field = type.GetField("TermsHandled", BindingFlags.Static | BindingFlags.GetField | BindingFlags.Public);
				if (field != null)
					terms = (TermInfo[])field.GetValue(null);
			}
            catch (Exception e)
            {
                Utilities.Logger.LogError("[Plugin.Initialize()] " + e.Message);
            }
			
			Directory.SetCurrentDirectory(cwd);

			Utilities.Logger.LogInfo(string.Format("[Plugin.Initialize()] Successfully. {0} functions loaded.", this.terms.Length));
		}

		public void Dispose()
		{
			try
			{
				if (File.Exists(LogFile))
					File.Delete(LogFile);
			}
			catch { }
		}

		/// <summary>
		/// The term list is read from Manager on every call, and root matches an entry only when a
		/// Term built from its name and argument count equals it. The ref arguments travel in the
		/// object array, so the callee's result comes back in arg[3]; on an exception rs stays
		/// false, result keeps its passed value and the inner exception's message is logged.
		/// </summary>
		public bool ExpressionEvaluation(Term root, Term[][] args, ref Store context, ref Term[] result)
		{
			if (root.Type != TermType.Function) return false;
			if (assembly == null) return false;
			
			Type t = assembly.GetType("CppMathLibrary.Manager");
			TermInfo[] array = (TermInfo[])t.GetField("TermsHandled", BindingFlags.Static | BindingFlags.GetField | BindingFlags.Public).GetValue(null);
			Term term;
			object[] arg;
			bool rs;

			foreach (TermInfo ti in array)
			{
				term = new Term(ti.Text, TermType.Function, ti.ArgsCount);
				
				if (term.Equals(root))
				{
					arg = new object[4] { root, args, context, result };
					rs = false;
					
					try
					{
						rs = (bool)t.InvokeMember("ExpressionEvaluation", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, arg);
						result = (Term[])arg[3];
					}
					catch (Exception e)
					{
                        Utilities.Logger.LogError("[Plugin.ExpressionEvaluation()] " + string.Format("{0}({1}) {2}", root.Text, root.ArgsCount, (e.InnerException ?? e).Message));
					}

					return rs;
				}
			}

			return false;
		}

		public bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
			if (value.Type != TermType.Function) return false;
			if (assembly == null) return false;

			Type t = assembly.GetType("CppMathLibrary.Manager");
			TermInfo[] array = (TermInfo[])t.GetField("TermsHandled", BindingFlags.Static | BindingFlags.GetField | BindingFlags.Public).GetValue(null);
			Term term;
			object[] arg;
			bool rs;

			foreach (TermInfo ti in array)
			{
				term = new Term(ti.Text, TermType.Function, ti.ArgsCount);
				
				if (term.Equals(value))
				{
					arg = new object[3] { value, args, result };
					rs = false;

					// Numeric calls also run with bin\win32 as the working directory, restored
					// before returning even after an exception.
					string cwd = Directory.GetCurrentDirectory();
					Directory.SetCurrentDirectory(Path.Combine(AssemblyDirectory, @"bin\win32"));

					try
					{
						rs = (bool)t.InvokeMember("NumericEvaluation", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, arg);
						// The callee leaves a matrix in arg[2]; one with a single element
						// (unit.Length 1) is unwrapped to that element, so a 1×1 result becomes a
						// scalar, while larger matrices are returned whole.
						TMatrix ret = (TMatrix)((TNumber)arg[2]).obj;
						result = ret.unit.Length == 1 ? ret.unit[0, 0] : (TNumber)ret;
					}
					catch (Exception e)
					{
						Utilities.Logger.LogError("[Plugin.NumericEvaluation()] " + string.Format("{0}({1}) {2}", value.Text, value.ArgsCount, (e.InnerException ?? e).Message));
					}

					Directory.SetCurrentDirectory(cwd);
					return rs;
				}
			}

			return false;
		}

		public string AssemblyTitle
		{
			get
			{
				// Uses a non-empty AssemblyTitle attribute, otherwise the CodeBase file name
				// without its extension.
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0)
				{
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					if (titleAttribute.Title != "")
					{
						return titleAttribute.Title;
					}
				}
				return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}
	}
}
